using UnityEngine;

/// <summary>
/// Holds the player and target transforms but does nothing with them yet.
/// </summary>
public class electricline : MonoBehaviour {
	public Transform playerpos;
	public Transform electrictarget;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
