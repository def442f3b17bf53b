/*
 * Quit-prompt buttons: yes quits the application, and no re-enables the pause canvas and
 * deactivates this button's grandparent object.
 */
using UnityEngine;

public class askquit : MonoBehaviour
{
		public GameObject pause_obj;
		public void ClickExitYes ()
		{ 
				SoundController.createSoundButton();
				Application.Quit ();
		}

		public void ClickNo ()
		{
				SoundController.createSoundButton();

				pause_obj.GetComponent<Canvas> ().enabled = true;

				transform.parent.gameObject.transform.parent.gameObject.SetActive (false);
		}
}
