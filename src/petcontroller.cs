/*
 * Makes a pet trail the player's x position in bursts and forward its collisions to the player.
 * skipjumppet cycles between waiting and chasing. While the hero is in the bigMonster state, the
 * pet instead heads for bigmonster.pos and skips everything else. Enemy and coin triggers are
 * handed to the player component on targepos, and effPowerEnable and effPowerDisable toggle a
 * tinted power sprite.
 */
using UnityEngine;

public class petcontroller : MonoBehaviour {
	public float petspeed = 70;
	public Transform targepos;
	private player main;
	public float timeskip;
	float skipjumppet;
	public float width;
	public GameObject effPower;
	Vector3 pos1;
	Vector3	pos2; 

	// Use this for initialization
	void Start () {
		main =  targepos.GetComponent<player>();
		// The timer starts full, so the pet waits timeskip seconds before its first chase.
		skipjumppet = timeskip;
		transform.position = new Vector3(targepos.transform.position.x,transform.position.y,-9);
		pos2 =new Vector3(-10f,-10f,-9f);
	}
	
	// Update is called once per frame
	void Update () {

		if(player.stateHero == player.StateHero.bigMonster){
			// While above the monster, the pet first slides left to x -20 at 50 units/s, then
			// moves straight to the monster's position.
			if(transform.position.y > bigmonster.pos.y){
				transform.position = Vector3.MoveTowards(transform.position,new Vector3(-20f,transform.position.y,transform.position.z),Time.deltaTime*50f);
			}else{
				transform.position = Vector3.MoveTowards(transform.position, bigmonster.pos,Time.deltaTime*50f);
			}
			return;
		}
		if(skipjumppet >0){
		      skipjumppet  = skipjumppet  - Time.deltaTime;
		}
		if(skipjumppet <0){
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(targepos.transform.position.x,transform.position.y,-9),petspeed*Time.deltaTime);
		}
		// Timer cycle: arriving on the target's x sets 0, the next frame reloads timeskip, and the
		// countdown almost never lands exactly on 0. For example, with timeskip 1 it ends slightly
		// negative after about 1 s, and the chase runs until arrival.
		if(skipjumppet == 0){
			skipjumppet = timeskip;
		}
		// Exact float equality works because MoveTowards returns the target itself once it is
		// within one step.
		if(transform.position.x ==  targepos.transform.position.x){
			skipjumppet =0;
		}
		// When the player drops below y -10, the pet is held width units under the player.
		if(player.positionPlayer.y <-10){
			transform.position = new Vector3(transform.position.x,(player.positionPlayer.y - width),-9);
		}
		// When both are left of x -14, the pet creeps toward the player at a tenth of petspeed,
		// whatever the timer says.
		if(player.positionPlayer.x < -14 & transform.position.x <-14){
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(targepos.transform.position.x,transform.position.y,-9),Time.deltaTime * petspeed/10);
		}
	}

	void OnTriggerEnter(Collider c){
		// While PetAttack is enabled, enemy contacts are not passed on to the player. Otherwise
		// the player may absorb the contact through RemoveSuport, and only if that returns false
		// does OnContact run.
		if(!gameObject.GetComponent<PetAttack>().enabled){
		if(c.tag == "enemy1"|| c.tag == "enemy2" || c.tag == "enemy3"){ 
			if(!main.RemoveSuport(gameObject,c.tag))
				main.OnContact(c);
			}
		}
		if(c.tag == "coins"){
				main.addcoin(c); }
		// enemy3 objects are destroyed whether or not PetAttack is enabled, after any forwarding
		// above.
		if(c.tag == "enemy3"){
			main.createEffectContact(c.name,c.transform.position);
			Destroy(c.gameObject);
		}
		}

	/// <summary>
	/// Tints the power effect by pet number; numbers other than 2 to 6 show it with its previous colour.
	/// </summary>
	public void effPowerEnable(int petNumber){
		effPower.SetActive(true);
		switch(petNumber){
			case 6:
				effPower.GetComponent<SpriteRenderer>().color = new Color32(10,145,186,255);
				break;
			case 2:
				effPower.GetComponent<SpriteRenderer>().color = new Color32(107,84,83,255);
				break;
			case 3:
				effPower.GetComponent<SpriteRenderer>().color = new Color32(179,13,1,255);
				break;
			case 4:
				effPower.GetComponent<SpriteRenderer>().color = new Color32(186,132,83,255);
				break;
			case 5:
				effPower.GetComponent<SpriteRenderer>().color = new Color32(65,142,92,255);
				break;
		}
	}
	public void effPowerDisable(){
		effPower.SetActive(false);
	}
}
