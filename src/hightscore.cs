using UnityEngine;

/// <summary>
/// Hides the new-high-score banner unless score strictly beats bestScore; a tie keeps it hidden.
/// </summary>
public class hightscore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log("new hight score");
		Debug.Log(PlayerPrefs.GetFloat("bestScore"));
		Debug.Log(PlayerPrefs.GetFloat("score"));
		if(PlayerPrefs.GetFloat("bestScore") >= PlayerPrefs.GetFloat("score")){
			gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
