/*
 * Button handlers that play the button sound and raise one of three static flags for other code to
 * poll; nothing in this class clears them.
 */
using UnityEngine;

public class saveme_btn : MonoBehaviour {
	public static bool savemepressed = false;
	public static bool savemefreepressed= false;
	public static bool isskipsaveme = false;
	public void savemepress(){
		SoundController.createSoundButton();
		savemepressed = true;
	}
	public void savemefreepress(){
		SoundController.createSoundButton();
		savemefreepressed = true;
	}
	public void skipsaveme(){
		SoundController.createSoundButton();
		isskipsaveme = true;
	}
}
