using UnityEngine;

public class debug : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		// Logs the height every frame, then forces the size to 100 by 100.
		Debug.Log (GetComponent<RectTransform> ().rect.height);
		GetComponent<RectTransform> ().sizeDelta = new Vector2 (100f, 100f);
	}
}
