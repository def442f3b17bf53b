using UnityEngine;

public class beeEnemy : MonoBehaviour {
	
	// if we're animating a vertical facing texture, we'd use (0, 1) and change
	// the texture name to _MainTex.
	public Vector2 uvAnimationRate = new Vector2( 1.0f,  0.0f );
	public string textureName      = "_MainTex";
	
	Vector2 uvOffset = Vector2.zero;
	
	void Start(){
	}
	// Update is called once per frame
	void Update () {
		
		// Scrolls the texture at a constant rate per second regardless of frame rate.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		renderer.material.SetTextureOffset( textureName, uvOffset );
		
		// Removes the bee once it falls below y -30.
		if(transform.position.y < -30){
			Destroy (gameObject);
		}
	}
}
