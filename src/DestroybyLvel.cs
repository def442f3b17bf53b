using UnityEngine;

public class DestroybyLvel : MonoBehaviour {
    public int score;
	// Use this for initialization
	void Start () {
       // Removed on start unless the current score has reached this object's threshold.
       if(scoreDisplayer.score < score)
        {
            Destroy(gameObject);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
