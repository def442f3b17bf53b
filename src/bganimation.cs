/*
 * Scrolls a background sprite, chosen by newBoundGenerator.indexbg, leftward at speed units per
 * second and stops it once player.health falls to 0 or below.
 */
using UnityEngine;
using Spine;
public class bganimation : MonoBehaviour
{
	
		SpriteRenderer myspriteRenderer;
		public float speed = 0.1f; 
		public Sprite[] bg;
	// Use this for initialization
		void Start ()
		{
				myspriteRenderer = GetComponent<SpriteRenderer> ();
				myspriteRenderer.sprite = bg [newBoundGenerator.indexbg];
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Clears the save-me flag whenever the player is still alive.
				if (saveme_btn.savemefreepressed && player.health > 0) {
						saveme_btn.savemefreepressed=false;
				}
				transform.Translate (new Vector3 (-speed * Time.deltaTime, 0, 0));
				// Height wraps by 180 units to stay within -90 to 90; for example, a y of -95
				// becomes 85.
				if (transform.position.y < -90) {
						transform.position = new Vector3 (transform.position.x, transform.position.y + 180, transform.position.z);
			
				} else if (transform.position.y > 90) {
						transform.position = new Vector3 (transform.position.x, transform.position.y - 180, transform.position.z);
				}

				if (player.health <= 0)
						speed = 0;
		
		
		}
}
