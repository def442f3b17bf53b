using UnityEngine;

/// <summary>
/// Enables the hero and controller, then starts scrolling on the first tap or space.
/// </summary>
public class player0 : MonoBehaviour {
	public GameObject spiderman;
	public GameObject gamecontroller;

	// Use this for initialization
	void Start () {
		spiderman.SetActive(true);
		gamecontroller.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0)){
			scoreDisplayer.inthealth = true;
			// Negative y makes the ground scroll downwards at config.speedY.
			staticSpeed.scrollingSpeed = new Vector3(0,-config.speedY,0);
		}
	}
}
