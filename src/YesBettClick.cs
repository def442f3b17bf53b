using UnityEngine;

public class YesBettClick : MonoBehaviour {
	public GoogleAnalyticsV3 googleAnalytics;
	public GameObject[] listbtn;
	public static bool yesBettClickCheck=false;
	public static bool noBettClickCheck;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each handler plays the button sound and raises a static flag; nothing here clears it.
	/// </summary>
	public void Clickyes(){
		SoundController.createSoundButton();
		yesBettClickCheck=true;
		
	}
	public void Clickno(){
		SoundController.createSoundButton();
		noBettClickCheck=true;
	}
}
