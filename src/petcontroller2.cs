/*
 * Snaps the pet to x -16 or x 16 to match player.isLeft at three points: at start, one second
 * after a jump input while player.myAnimation is playing, and 0.1 s after spineboy.playerjump goes
 * false.
 */
using UnityEngine;

public class petcontroller2 : MonoBehaviour {
	float delay= 0;
	private bool isjumpleft;
	// Use this for initialization
	void Start () {
	
		if(player.isLeft){
			transform.position = new Vector3(-16,transform.position.y,transform.position.z);	
		}else{
			transform.position = new Vector3(16,transform.position.y,transform.position.z);	
		}
	}
	void calljump(){
		if(player.isLeft){
			transform.position = new Vector3(-16,transform.position.y,transform.position.z);	
		}else{
			transform.position = new Vector3(16,transform.position.y,transform.position.z);	
		}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Space)|| Input.GetKeyDown(KeyCode.Mouse0)){
			if(player.myAnimation.isPlaying){
				Invoke("calljump",1f);
			}
		}
		if(spineboy.playerjump){
			Debug.Log("call jump pet2");
			// Re-armed every frame while playerjump stays true, so the 0.1 s only starts counting
			// once the flag clears.
			delay = 0.1f;
		}
		if(delay >0){
			delay=delay - Time.deltaTime;
			Debug.Log("isdelay>0");
			if(delay<0){
				Debug.Log("isdelay<0");
				if(player.isLeft){
					// The two-argument Vector3 puts z at 0, whereas calljump keeps the current z.
					transform.position = new Vector3(-16,transform.position.y);	
					delay = 0;
				}else{
					transform.position = new Vector3(16,transform.position.y);	
					delay = 0;
				}
			}
		}
	}
	void getPosition(){
		
	}
}
