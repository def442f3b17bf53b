using UnityEngine;

/// <summary>
/// Holds no state; Start and Update are both empty.
/// </summary>
public class addbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
