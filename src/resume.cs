using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Closes the tutorial and unpauses.
/// </summary>
public class resume : MonoBehaviour {
	public GameObject tutorials;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Time.timeScale 1 restores normal time after a pause.
	/// </summary>
	public void Click(){
		tutorials.SetActive(false);
		Time.timeScale = 1;
	}
}
