using UnityEngine;

/// <summary>
/// Homes the shield onto the object named player at 100 units per second.
/// </summary>
public class runshield : MonoBehaviour {
	GameObject playerpos;
	// Use this for initialization
	void Start () {
		// Find runs once, so the player object must already exist when this starts.
		playerpos = GameObject.Find("player");
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,playerpos.transform.position,Time.deltaTime*100);
	}
}
