/*
 * Flies an explosion toward one of two points at y = 35, chosen by the static
 * shurikenEnemy.exlosionnum read at Start, and destroys the enemy colliders it touches. OnDestroy
 * resets that shared counter to 0.
 */
using UnityEngine;

public class explosioncountercontroller : MonoBehaviour {
	GameObject targetpos;

	int target;
	void Start () {
	 this.target=shurikenEnemy.exlosionnum;
		
	}

	void OnBecameInvisible(){
		Destroy(this.gameObject);
	}
	void OnDestroy(){
	 shurikenEnemy.exlosionnum=0;
		
	}
	
	// Update is called once per frame
	void Update () {
		 if(this.target==1){
		 	transform.position=Vector3.MoveTowards(transform.position,new Vector3(1,35,-0.7024077f),25*Time.deltaTime);
		 }
		 else if(this.target==2){
		  	transform.position=Vector3.MoveTowards(transform.position,new Vector3(-11,35,-0.7024077f),25*Time.deltaTime);
		  if (transform.position.x==-11){
		  	shurikenEnemy.exlosionnum=0;
		  }
		 }
	  // MoveTowards returns the exact target once within reach, so this equality is met on
	  // arrival.
	  if(this.transform.position.y==35){
		 Destroy(this.gameObject);
		 }
		}
			
	void OnTriggerEnter(Collider a){
	
		if(a.tag=="enemy"&&a.name!="ninjaShuriken(Clone)"){
		Destroy (a.gameObject);
		}
	}
}
