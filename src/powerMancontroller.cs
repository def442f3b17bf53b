using UnityEngine;

/// <summary>
/// Plays the attack once, timed from scroll speed.
/// </summary>
public class powerMancontroller : MonoBehaviour {
	private SkeletonAnimation poweranimation;
	// Use this for initialization
	void Start () {
		poweranimation = GetComponent<SkeletonAnimation>();
		// Delay is 40 divided by max(speed.y, 20), at most 2s; a negative y gives the 20 floor.
		Invoke("attack",40f/((staticSpeed.scrollingSpeed.y>20f)?staticSpeed.scrollingSpeed.y:20f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void attack(){
		Debug.Log("power attack!");
		poweranimation.state.SetAnimation (0, "animation", false);
	}
}
