/*
 * Deletes the object once it falls below y -50. Once it passes x 20, it is clamped there, gravity
 * and velocity are stopped, treeTranslate takes over movement, and this script disables itself.
 */
using UnityEngine;

public class hulkproject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(this.transform.position.y <-50){
			Destroy(this.gameObject);
		}
		if(this.transform.position.x > 20){
			this.transform.position = new Vector3(20f,this.transform.position.y,this.transform.position.z);
			GetComponent<treeTranslate>().enabled = true;
			GetComponent<Rigidbody>().useGravity = false;
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			GetComponent<hulkproject>().enabled = false;
		}
	}
}
