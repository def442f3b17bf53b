/*
 * Raises a skeleton-animated monster from (21,-60,-10) to y -10 each time it is enabled, and
 * publishes its position in static pos every frame. Once in place, it plays a Hit animation on any
 * frame where a fixed line cast finds something on the Enemy layer. Trigger contacts go to
 * player.OnContact.
 */
using UnityEngine;
using Spine;

public class bigmonster : MonoBehaviour
{
		private Vector3 sta1, sta2, end1, end2;
		private bool hit, kick;
		public static Vector3 pos;
		public player main;
		public float speed = 200f;
		private SkeletonAnimation skeletonAnimation; 

		void Awake ()
		{
				skeletonAnimation = GetComponent<SkeletonAnimation> (); 
				sta1 = new Vector3 (-15, 10, 0);
				end1 = new Vector3 (-15, 20, 0);
		}

		void OnEnable ()
		{

				gameObject.transform.position = new Vector3 (21, -60, -10);
		}

		
		
		void Update ()
		{
				pos = this.transform.position;
				// MoveTowards returns the target exactly once within reach, so this float equality
				// does turn false on arrival.
				if (gameObject.transform.position.y != -10) {
						gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, new Vector3 (21, -10, -10), Time.deltaTime * speed);


				} else {
						// The cast line runs from (-15,10,0) to (-15,20,0) in world space, set in
						// Awake, and does not follow the monster.
						hit = Physics.Linecast (sta1, end1, 1 << LayerMask.NameToLayer ("Enemy"));
			
			
						if (hit) {
								skeletonAnimation.state.SetAnimation (1, "Hit", false);
						}
			
			
	
			

				}
		
		}

		void OnTriggerEnter (Collider coll)
		{
				main.OnContact (coll);
		}

}
