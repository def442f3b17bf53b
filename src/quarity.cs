using UnityEngine;

/// <summary>
/// Shows the current quality level, refreshed every frame.
/// </summary>
public class quarity : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = QualitySettings.GetQualityLevel().ToString();
	}
}
