using UnityEngine;

/// <summary>
/// Shows btn1 only while the unlockChar_noel key exists, rechecked every frame.
/// </summary>
public class item5controller : MonoBehaviour {
	public GameObject btn1;
	int charIndex;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("unlockChar_noel")){
			Debug.Log("unlockchar_noel!!!");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.HasKey("unlockChar_noel")){
			btn1.SetActive(true);
		}else{
			btn1.SetActive(false);
		}
	}
}
