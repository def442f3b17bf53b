/*
 * Scrolls an enemy by staticSpeed.scrollingSpeed each frame, throws one shuriken after a delay,
 * and destroys the enemy below y = -50.
 */
using UnityEngine;

public class climbingEnemy : MonoBehaviour {
	private Transform thisTransform;
	public GameObject Shuriken;
	Vector3 target;
	// Use this for initialization
	void Start () {
		thisTransform = transform;
		// With a scrolling y speed of -20, the delay is -40 / -20 = 2 seconds.
		Invoke( "trowShuriken" , -40/staticSpeed.scrollingSpeed.y);//trow shuriken
		Debug.Log(40/staticSpeed.scrollingSpeed.y + "time fire");
	}
	void trowShuriken(){
		Instantiate(Shuriken,new Vector3(thisTransform.position.x+1,thisTransform.position.y-1,thisTransform.position.z),Quaternion.identity);
	}
	// Update is called once per frame
	void Update () {
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime);
		if(transform.position.y < -50){
			Destroy (gameObject);
		}
	}
}
