using UnityEngine;

public class colliderscript : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		/// <summary>
		/// Logs on entry into both 2D and 3D triggers, without checking which collider.
		/// </summary>
		void OnTriggerEnter2D ()
		{
		Debug.Log ("contact");
		
		}

		void OnTriggerEnter ()
		{
				Debug.Log ("contact");
	
		}
}
