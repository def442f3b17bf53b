/*
 * Destroys its object once no camera renders it; Start and fire do nothing.
 */
using UnityEngine;

public class firebullet : MonoBehaviour {

	public GameObject fireball;
	public float timeattack =0.6f;
	void Start () {
	
	}

	void fire () {
	
	}

	void OnBecameInvisible ()
	{
		
			Destroy (this.gameObject);
	}

		

}
