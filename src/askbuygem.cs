/*
 * Button handlers for a gem-purchase prompt that signal other scripts through static flags and
 * PlayerPrefs. The yes handler opens the shop, hides the main camera and background music, and
 * raises iscallshopyes, which back_btnshop.Update consumes. The no handler only raises
 * iscallshopno, which is also consumed there.
 */
using UnityEngine;

public class askbuygem : MonoBehaviour
{
		public GameObject maincam_obj;
		public GameObject[] shop_obj;
		public GoogleAnalyticsV3 googleAnalytics;
		public AudioClip buttonitem2;
		public GameObject bgmusic;
		public static bool iscallshopyes=false;
		public static bool iscallshopno;

		public static bool gotonexttab;
		public static bool closedtab;
		public void clickyesshop ()
		{
	
				iscallshopyes = true;
				Debug.Log ("click yesn");
				PlayerPrefs.SetInt ("hidecanvas", 1);
				// addbtn is stored as 3 when this object is named Ui_btncontroller and as 2
				// otherwise.
				if (this.gameObject.name == "Ui_btncontroller") {
						PlayerPrefs.SetInt ("addbtn", 3);
						
				} else {
						PlayerPrefs.SetInt ("addbtn", 2);
				}
				shop_obj [0].SetActive (true);
				shop_obj [1].SetActive (true);
				bgmusic.SetActive (false);
				player.enableshop = true;
				player.iscloseshop = false;
				maincam_obj.SetActive (false);
				// GetInt returns 0 for a missing key, so the click sound stays silent until
				// isturnOnSound is stored as nonzero.
				if (PlayerPrefs.GetInt ("isturnOnSound") != 0)
						AudioSource.PlayClipAtPoint (buttonitem2, new Vector3 (0, 0, -30), 1f);

		}

		public void Clicknoshop ()
		{

				iscallshopno = true;
		
		}
		public void ClickYesOnshop(){
				// Both on-shop handlers deactivate this object's grandparent before raising their
				// flag.
				transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
				gotonexttab=true;
		}
		public void ClickNoOnshop(){
				transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
				closedtab=true;
		}
}
