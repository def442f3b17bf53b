using UnityEngine;

public class DestroyProject : MonoBehaviour {
 public GameObject destroy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

       // Removes off-screen projectiles. The bounds differ: the right edge is at 18 and the left
       // edge at -20.
       if(gameObject.transform.position.x >= 18|| gameObject.transform.position.x <= -20)
        {
            Destroy(gameObject);
        }       
	}
}
