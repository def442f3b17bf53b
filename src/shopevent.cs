/*
 * Opens the shop when the mouse is released on this object, unless shop_obj[2] is active. It shows
 * shop_obj 0 and 1, hides the music and main camera, sets the player's shop flags, and plays the
 * click sound.
 */
using UnityEngine;
public class shopevent : MonoBehaviour {
	public GameObject maincam_obj;
	public GameObject[] shop_obj;
	public GoogleAnalyticsV3 googleAnalytics;
	public AudioClip buttonitem2;
	public GameObject bgmusic;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUp(){

		if(shop_obj[2].activeSelf){
			return;
		}
		PlayerPrefs.SetInt("hidecanvas",1);
		// Only the object named UPGRADE blocks save-me.
		if(gameObject.name =="UPGRADE"){player.blocksaveme = true;}
		shop_obj[0].SetActive(true);
		shop_obj[1].SetActive(true);
		bgmusic.SetActive(false);
		player.enableshop = true;
		player.iscloseshop = false;
		maincam_obj.SetActive(false);
		// GetInt returns 0 for a missing key, so the click stays silent until sound has been
		// switched on once.
		if (PlayerPrefs.GetInt("isturnOnSound")!=0){
			AudioSource.PlayClipAtPoint (buttonitem2, new Vector3 (0,0,-30), 1);
		}
	}
}
