using UnityEngine;

/// <summary>
/// Holds a static flag and a reference; no behaviour of its own.
/// </summary>
public class shielddisplay : MonoBehaviour {
	public static bool checkdisplayshield = false;
	public GameObject animaFind;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
