using UnityEngine;

public class dodao : MonoBehaviour
{
	
		int i = 1;
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	 
				// Adds i, always 1, to dempause once, because the object is destroyed right away.
				if (this.transform.position.y < 0) {
						player.dempause = player.dempause + i;
						Destroy (this.gameObject);
				}
		}
}
