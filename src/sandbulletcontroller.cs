using UnityEngine;

/// <summary>
/// Shows the bullet 1.5s after start.
/// </summary>
public class sandbulletcontroller : MonoBehaviour {
	public GameObject bullet;
	// Use this for initialization
	void Start () {
			Invoke("fire",1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void fire(){
		bullet.SetActive(true);
	}
}
