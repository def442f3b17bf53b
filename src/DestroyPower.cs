using UnityEngine;

public class DestroyPower : MonoBehaviour {
    Transform thisTransform;
   
	// Use this for initialization
	void Start () {
        thisTransform = transform;
       
    }
	
	// Update is called once per frame
	void Update () {
        // Moves with the scrolling world each frame and is removed once below y -30.
        thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime);
        if (transform.position.y < -30) {
            Destroy(gameObject);
        }
    }
}
