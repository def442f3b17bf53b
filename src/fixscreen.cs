using UnityEngine;

public class fixscreen : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
				transform.position = new Vector3 (transform.position.x, transform.position.y * ((float)Screen.height / Screen.width), transform.position.z);
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}
