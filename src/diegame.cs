using UnityEngine;

public class diegame : MonoBehaviour
{
	
		// Use this for initialization
		public float speed;
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Moves left by speed units per second; a negative speed moves it right.
				this.transform.position = new Vector3 (this.transform.position.x - Time.deltaTime*speed, this.transform.position.y, this.transform.position.z);
		}
}
