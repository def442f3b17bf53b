/*
 * Runs a timed gift-box opening and grants a random reward. When Update sees the static openbox
 * flag, the reading latch lets the sequence start once. Invoke then chains the steps: OpenGift
 * records the time, callopen shows the opening object, getgift removes it and schedules the
 * firework, light and reward steps, and getgift(int) draws one of ten outcomes. Rewards go
 * straight to PlayerPrefs: coins are added to the "keysu" balance, and three outcomes unlock a
 * character the first time and give coins after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class gift_btnmanager : MonoBehaviour {
	public GameObject[] gift_objArray;
	/// <summary>
	/// Set only by openned, about six seconds after the box contents appear; nothing in this class
	/// clears it.
	/// </summary>
	public static bool isgetgift;
	/// <summary>
	/// Raised by openbox.OnMouseDown and cleared here in the same frame it is consumed.
	/// </summary>
	public static bool openbox;
	public GameObject[] herolist;
	public Text showtext;
	public AudioSource[] soundArray;
	/// <summary>
	/// Never reset, so each instance runs the opening sequence at most once, even if openbox is
	/// raised again.
	/// </summary>
	bool reading = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(openbox && !reading){
			reading=true;
			openbox =false;
			Destroy(gift_objArray[0]);
			Invoke("destroystopgift",0);
			OpenGift();
		}
	}
	void destroystopgift(){
		Destroy(gift_objArray[3]);
	}
	public void OpenGift(){
		// DateTime.ToBinary gives a long, stored as text, so reading it back needs long.Parse
		// followed by DateTime.FromBinary.
		PlayerPrefs.SetString("checkpointgiftday", System.DateTime.Now.ToBinary().ToString());
		callopen();
	}
	void callopen(){
		gift_objArray[1].SetActive(true);
		// Timeline from here: at 2 s getgift removes the opening object and lights the firework,
		// at 3.5 s the yellow light shows, at 4.5 s the reward is drawn, and at 8 s isgetgift is
		// set.
		Invoke("getgift",2f);
	}
	/// <summary>
	/// The parameterless overload is the timer step; the int overload below applies the reward.
	/// </summary>
	void getgift(){
		Destroy(gift_objArray[1]);
		Invoke("firework",0);
		Invoke("openned",6f);
	}
	void firework(){
		Invoke("calllightyellow",1.5f);
		herolist[5].SetActive(true);
		soundArray[2].Play();
	}
	void calllightyellow(){
		Invoke("showgift",1f);//show gift
		herolist[6].SetActive(true);
	}
	void showgift(){
		// Random.Range with ints excludes the upper bound, so value is 0 to 9 and always matches
		// one case below.
		getgift(Random.Range(0,10));
	}
	void openned(){
		isgetgift=true;
	}
	/// <summary>
	/// The balance is read once before the switch, and each case writes back that snapshot plus a
	/// fixed amount.
	/// </summary>
	void getgift(int value){
		int coins = PlayerPrefs.GetInt("keysu");
		// The raw number is only a placeholder; every case from 0 to 9 overwrites it.
		showtext.text = value+"";
		switch(value){
			
			case 0:
				Debug.Log("get item 0");
				soundArray[0].Play();
				// Range(0,2) returns 0 or 1 with equal odds, so a draw of 1 gives 400 coins and a
				// draw of 0 gives 650.
				if(UnityEngine.Random.Range(0,2) ==1){
					gift_objArray[2].SetActive(true);
					showtext.text = "400 COIN";
					PlayerPrefs.SetInt("keysu", coins+400);
				}else{
					gift_objArray[2].SetActive(true);
					showtext.text = "650 COIN";
					PlayerPrefs.SetInt("keysu", coins+650);
				}
				break;
			case 1:
				Debug.Log("get item 1");
				// HasKey only tests that the key exists, so once the unlock flag is written, any
				// later draw of 1 pays coins instead.
				if(PlayerPrefs.HasKey("unlockchar2"))
				{
					soundArray[0].Play();
					if(UnityEngine.Random.Range(0,2) ==1){
						gift_objArray[2].SetActive(true);
						Debug.Log("400 coin because item 2 unlocked");
						showtext.text = "300 COIN";
						PlayerPrefs.SetInt("keysu", coins+300);
					}else{
						gift_objArray[2].SetActive(true);
						Debug.Log("200 coin because item 2 unlocked");
						showtext.text = "300 COIN";
						PlayerPrefs.SetInt("keysu", coins+300);
					}
				}else{
				// Moves the text to a fixed world position for the character reveal; this class
				// never moves it back.
				showtext.transform.position = new Vector3(1595.6f,1570,1776.7f);
				soundArray[1].Play();
					showtext.text = "NEW CHARACTER";
					herolist[0].SetActive(true);
					// The unlock flag and the selected character index are written together, so
					// the new character is also made the current one.
					PlayerPrefs.SetInt("unlockchar2", 1);
				PlayerPrefs.SetInt("CHAR_INDEX", 2);
				}
				break;
			case 2:
				Debug.Log("get item 2");
				if(PlayerPrefs.HasKey("unlockchar3"))
				{
					soundArray[0].Play();
					if(UnityEngine.Random.Range(0,2) ==1){
						gift_objArray[2].SetActive(true);
						Debug.Log("300 coin because item 2 unlocked");
						showtext.text = "300 COIN";
						PlayerPrefs.SetInt("keysu", coins+300);
					}else{
						gift_objArray[2].SetActive(true);
						Debug.Log("5 gems because item 2 unlocked");
						PlayerPrefs.SetInt("keysu", coins+400);
						showtext.text = "400 COIN";
					}
				}else{
				showtext.transform.position = new Vector3(1595.6f,1570,1776.7f);
				soundArray[1].Play();
					showtext.text = " NEW CHARACTER";
					herolist[1].SetActive(true);
					PlayerPrefs.SetInt("unlockchar3", 1);
				PlayerPrefs.SetInt("CHAR_INDEX", 3);
				}
				break;
			case 3:
				Debug.Log("get item 3");
				if(PlayerPrefs.HasKey("unlockchar4"))
				{
					soundArray[0].Play();
					if(UnityEngine.Random.Range(0,2) ==1){
						gift_objArray[2].SetActive(true);
						Debug.Log("450 coin because item 3 unlocked");
						showtext.text = "450 COIN";
						PlayerPrefs.SetInt("keysu", coins+450);
					}else{
						gift_objArray[2].SetActive(true);
						showtext.text = "600 COIN";
						PlayerPrefs.SetInt("keysu", coins+600);
					}
				}else{
				showtext.transform.position = new Vector3(1595.6f,1570,1776.7f);
				soundArray[3].Play();
					showtext.text = "NEW CHARACTER";
					herolist[2].SetActive(true);
					PlayerPrefs.SetInt("unlockchar4", 1);
				PlayerPrefs.SetInt("CHAR_INDEX", 4);
				}
				break;
			case 4:
				Debug.Log("get item 4");
				soundArray[0].Play();
				if(UnityEngine.Random.Range(0,2) ==1){
					gift_objArray[2].SetActive(true);
					showtext.text = "500 COIN";
					PlayerPrefs.SetInt("keysu", coins+500);
				}else{
					Debug.Log("100 coin because item 3 unlocked");
					gift_objArray[2].SetActive(true);
					showtext.text = "600 COIN";
					PlayerPrefs.SetInt("keysu", coins+600);
				}
				break;
			// Cases 5 to 9 have no random branch and each pays one fixed amount.
			case 5:
				Debug.Log("get item 5");
				soundArray[0].Play();
					gift_objArray[2].SetActive(true);
				showtext.text = "200 COIN";
					PlayerPrefs.SetInt("keysu", coins+200);
				break;
			case 6:
				Debug.Log("get item 6");
				soundArray[0].Play();
					gift_objArray[2].SetActive(true);
				showtext.text = "700 COIN";
					PlayerPrefs.SetInt("keysu", coins+700);
				break;
			case 7:
				Debug.Log("get item 7");
				soundArray[0].Play();
					gift_objArray[2].SetActive(true);
				showtext.text = "600 COIN";
					PlayerPrefs.SetInt("keysu", coins+600);
				break;
			case 8:
				Debug.Log("get item 8");
				soundArray[0].Play();
					gift_objArray[2].SetActive(true);
				showtext.text = "300 COIN";
					PlayerPrefs.SetInt("keysu", coins+300);
				break;
			case 9:
				Debug.Log("get item 9");
				soundArray[0].Play();
					gift_objArray[2].SetActive(true);
				showtext.text = "450 COIN";
					PlayerPrefs.SetInt("keysu", coins+450);
				break;
			
		}
	}
}
