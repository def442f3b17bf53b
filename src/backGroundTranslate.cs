/*
 * Every 0.1 seconds, moves the object along y by speed*player.health/3, and destroys it once
 * off-screen.
 */
using UnityEngine;

public class backGroundTranslate : MonoBehaviour {

	private Transform thisTransform;
	public float speed;
	void Start () {
		thisTransform = transform;
		InvokeRepeating("Updates",0f,0.1f);
	}
	void OnBecameInvisible(){
		Destroy(this.gameObject);
	}
	void Updates(){
		thisTransform.Translate(0f, speed*player.health/3, 0f);
	}
	
}
