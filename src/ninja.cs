/*
 * Makes the object leap across the lane to the player's side. A countdown of 20/speed seconds runs
 * only while the player is on the opposite side of x 0, and resets otherwise. At zero the sprite
 * flips and a marker value picks the leap: -1 moves it to x 20, -2 moves it to x -18. On arrival
 * the countdown restarts.
 */
using UnityEngine;

public class ninja : MonoBehaviour {
	float jump;
	float speed;
	// Use this for initialization
	void Start () {
		speed = -staticSpeed.scrollingSpeed.y;
		// For example, a scrolling speed of y -40 gives speed 40 and a 0.5 s wait before leaping.
		jump = 20/speed;
	}
	
	// Update is called once per frame
	void Update () {
		if (jump >0){
			if(player.positionPlayer.x>0){
				if(transform.position.x <0){
					jump = jump -Time.deltaTime;
				}else{jump = 20/speed;}
			}else {
				if(player.positionPlayer.x<0){
					if(transform.position.x >0){
						jump = jump -Time.deltaTime;
					}else{jump = 20/speed;}
				}else{jump = 20/speed;}
			}
		}
		if(jump <=0 && jump>-1){
			if(transform.position.x <0){

				jump = -1;
				transform.localScale = new Vector3(-transform.localScale.x,transform.localScale.y,transform.localScale.z);
			}else if (transform.position.x >0 && jump <=0 && jump>-1){
				jump=-2;
				transform.localScale = new Vector3(-transform.localScale.x,transform.localScale.y,transform.localScale.z);
			}
		} 


		if(jump ==-1 ){
			jumpdown();
		}
		
		if(jump == -2){
			jumpup();
		}

	}
	void jumpup(){
		transform.position = Vector3.MoveTowards(transform.position,new Vector3(-18,transform.position.y),Time.deltaTime*200);
		if(transform.position.x <=-18){
			jump = 20/speed;
		}
	}
	void jumpdown(){
		transform.position = Vector3.MoveTowards(transform.position,new Vector3(20,transform.position.y),Time.deltaTime*200);
		if(transform.position.x >=20){
			jump = 20/speed;
		}
	}
}
