using UnityEngine;

/// <summary>
/// Moves along the iTween path named pat over 5 seconds with sine easing.
/// </summary>
public class patControll : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("pat"), "time", 5, "easetype", iTween.EaseType.easeInOutSine));
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
