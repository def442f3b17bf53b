using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty; the component does nothing.
/// </summary>
public class gamecentercontroller : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
