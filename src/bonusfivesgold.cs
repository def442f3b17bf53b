/*
 * Flies a bonus object toward (-0.4, 18.53, 0) at 40 units per second when timeScale is 1 and 20
 * otherwise. It is destroyed on the frame after it lands, since MoveTowards snaps exactly onto the
 * target.
 */
using UnityEngine;

public class bonusfivesgold : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (this.transform.position.y == 18.53f)
						Destroy (this.gameObject);
				if (Time.timeScale == 1)
						this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (-0.4f, 18.53f, 0), 40 * Time.deltaTime);
				else
						this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (-0.4f, 18.53f, 0), 20 * Time.deltaTime);
		}
}
