/*
 * Destroys the object once it falls below y -50. If it passes x 18.5, it is pinned there, its
 * gravity and velocity are cleared, its treeTranslate speed is set to 1, and this script disables
 * itself.
 */
using UnityEngine;

public class boom : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
				if (this.transform.position.y < -50)
				Destroy (this.gameObject);
				if (this.transform.position.x > 18.5f) {
						this.transform.position = new Vector3 (18.5f, this.transform.position.y, this.transform.position.z);
						this.GetComponent<treeTranslate> ().speed = 1;
						this.GetComponent<Rigidbody> ().useGravity = false;
						this.GetComponent<Rigidbody> ().velocity = Vector3.zero;
						this.GetComponent<boom> ().enabled = false;
				}
		}
}
