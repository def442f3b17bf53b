using UnityEngine;

/// <summary>
/// Only logs particle hits, for checking particle collision setup.
/// </summary>
public class particlecollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void  OnParticleCollision ( GameObject  other  ){
		Debug.Log("particle collider: "+other.name);
	}
}
