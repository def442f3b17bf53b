using UnityEngine;

public class destroySaveme : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Hidden at start when isloadsavescore is 1; any other value leaves it shown.
		if (PlayerPrefs.GetInt ("isloadsavescore") == 1) {
			this.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
