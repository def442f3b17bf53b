/*
 * Launches a coin with random leftward and upward velocity and enables its box collider after 0.2
 * seconds. From 0.4 seconds on, it pins the coin at x 16 and stops its motion and gravity the
 * first time it passes that point.
 */
using UnityEngine;

public class coinenemy : MonoBehaviour
{
	   
		private Vector3 velocity;
		private bool clampArmed;
		// Use this for initialization
		void Start ()
		{		

				// The int overload of Random.Range is used, so both velocity components are whole
				// numbers.
				velocity = new Vector3 (Random.Range (-60, -80), Random.Range (20, 50), 0);
				gameObject.rigidbody.velocity = velocity;
		
			
				Invoke ("armClamp", 0.4f);
		
	
		
				Invoke ("enableCollider", 0.2f);
		}
	
		// Update is called once per frame
		void Update ()
		{
			
				// clampArmed is cleared after one clamp, so later passes beyond x 16 are not
				// stopped again.
				if (this.transform.position.x > 16 && clampArmed) {
						this.transform.position = new Vector3 (16, this.transform.position.y, this.transform.position.z);
						clampArmed = false;
						gameObject.rigidbody.useGravity = false;
						gameObject.rigidbody.velocity = Vector3.zero;
				}
		}

		void armClamp ()
		{
				clampArmed = true;
		}

		void enableCollider ()
		{

				GetComponent<BoxCollider> ().enabled = true;
		}
}
