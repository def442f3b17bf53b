using UnityEngine;

public class coinrotation : MonoBehaviour
{
		public float speed = 0.5f; 
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Turns 100 × speed degrees per second about z, so the default 0.5 gives 50.
				transform.Rotate (0, 0, 100 * speed * Time.deltaTime);
		}
}
