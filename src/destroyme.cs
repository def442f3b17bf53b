using UnityEngine;

public class destroyme : MonoBehaviour
{
		public float time = 1;
		// Use this for initialization
		void Start ()
		{
	
				// The lifetime is read once here; later changes to time have no effect.
				Invoke ("destroy", this.time);
		
		
		}
		// Update is called once per frame
		void Update ()
		{
		
		}

		void destroy ()
		{
				Destroy (this.gameObject);
		
		

		}
}
