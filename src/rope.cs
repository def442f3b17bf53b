using UnityEngine;

/// <summary>
/// Places the rope next to its parent pet, or parks it off-screen.
/// </summary>
public class rope : MonoBehaviour {
	Transform pet;
	// Use this for initialization
	void Start () {
		pet = transform.parent;
	}
	
	// Update is called once per frame
	void Update () {
		// Hidden when the pet is far left or above y -10.
		if(pet.position.x < -18 || pet.position.y > -10){
			transform.position = new Vector3(-40,-20);
		}else if(pet.position.x < -14){
			transform.position = new Vector3(pet.position.x-8,pet.position.y-2,pet.position.z-1);
		}else{
			// Mirrors the pet's x, e.g. pet at x -10 gives rope at -30.
			transform.position = new Vector3(-40-pet.position.x,pet.position.y-2,pet.position.z-1);
			}
	}
}
