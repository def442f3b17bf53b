using UnityEngine;

/// <summary>
/// On the gameplay scene's start menu. Opens the shop once when callshop is raised (the start
/// screen's changhero button or the store returning), and the setting form when settingpressed is
/// raised. The form's buttons turn sound and music off and on.
/// </summary>
public class startmanager : MonoBehaviour {
	// changehero: the shop opened from here is up (taps don't start the run); back_btnshop clears
	// it with ischeckedtouch and callshop.
	public static bool changehero, callshop, settingpressed, ischeckedtouch;
	public GameObject maincam_obj;
	public GameObject[] shop_obj;
	public GameObject bgmusic;
	public AudioClip buttonitem2;
	public GameObject setting_form;
	public AudioSource bgsound;

	void Start () {
		// A new level starts with no shop or form open; the flags are static and outlive a reload.
		changehero = false;
		callshop = false;
		settingpressed = false;
		ischeckedtouch = false;
	}

	void Update () {
		if (callshop && !changehero) {
			changehero = true;
			ischeckedtouch = true;
			openshop();
		}
		if (settingpressed && !setting_form.activeSelf) {
			// changehero also keeps the form's taps from starting the run.
			changehero = true;
			setting_form.SetActive(true);
		}
	}

	// The same steps as shopevent.
	void openshop () {
		PlayerPrefs.SetInt("hidecanvas", 1);
		shop_obj[0].SetActive(true);
		shop_obj[1].SetActive(true);
		bgmusic.SetActive(false);
		player.enableshop = true;
		player.iscloseshop = false;
		maincam_obj.SetActive(false);
		if (PlayerPrefs.GetInt("isturnOnSound") != 0) {
			AudioSource.PlayClipAtPoint(buttonitem2, new Vector3(0, 0, -30), 1);
		}
	}

	// Setting form: sound off and on (every SoundController sound checks the key).
	public void turnsound () {
		if (PlayerPrefs.GetInt("isturnOnSound") != 0) {
			PlayerPrefs.SetInt("isturnOnSound", 0);
		} else {
			PlayerPrefs.SetInt("isturnOnSound", 1);
			SoundController.createSoundButton();
		}
	}

	// Setting form: music off and on; player plays the music at the next start only when it is 1.
	public void turnmusic () {
		SoundController.createSoundButton();
		if (PlayerPrefs.GetInt("isturnOnMusic") == 1) {
			PlayerPrefs.SetInt("isturnOnMusic", 0);
			bgsound.Stop();
		} else {
			PlayerPrefs.SetInt("isturnOnMusic", 1);
		}
	}

	// Setting form's close button; player shows the start menu again once the form is gone.
	public void closesetting () {
		SoundController.createSoundButton();
		setting_form.SetActive(false);
		settingpressed = false;
		changehero = false;
	}
}
