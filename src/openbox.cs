using UnityEngine;

/// <summary>
/// Clicking this collider tells gift_btnmanager to open the gift box on its next Update.
/// </summary>
public class openbox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		gift_btnmanager.openbox = true;
	}
}
