using UnityEngine;

public class destroypause : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Strictly below zero: health of exactly 0 keeps this object.
				if (player.health < 0) {
						Destroy (this.gameObject);
				}
		}
}
