using UnityEngine;

/// <summary>
/// No behaviour; kept as an attachable component.
/// </summary>
public class particlesController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
