/*
 * Closes the shop and restores the menu, either from its own button or when Update sees a flag
 * raised elsewhere. Each frame it turns askbuygem.iscallshopyes into backbtnpressed, which
 * checkactiveaskbuygem consumes. Click and OnClick do the same work, except that Click also shows
 * menubg; both set player.iscloseshop to true.
 */
using UnityEngine;

public class back_btnshop : MonoBehaviour
{
		public GameObject[] ShopGUI;
		public GameObject menubg;
		public static bool backbtnpressed=false;


		void Update(){
				if (askbuygem.iscallshopyes) {
						backbtnpressed=true;
						askbuygem.iscallshopyes=false;
				}



				// While the shop is open (iscloseshop false), a paused time scale is forced back
				// to 1 on every frame.
				if (player.iscloseshop == false && Time.timeScale == 0) {

						Time.timeScale = 1;
				}
		
				// Both trigger flags are cleared before Click runs, so each raise closes the shop
				// once.
				if (Buyhero.playgame || askbuygem.iscallshopno) {
						askbuygem.iscallshopno=false;
						Buyhero.playgame=false;
						this.Click ();
				}

		}

		public void Click ()
		{ 
				menubg.SetActive (true);
				if (startmanager.changehero) {
						startmanager.changehero=false;
						startmanager.ischeckedtouch=false;
						startmanager.callshop=false;
				}
				SoundController.createSoundButton();
				PlayerPrefs.SetInt ("hidecanvas", 0);
				// Both branches switch the same three ShopGUI entries; outside scene index 0, the
				// game-end menu is also told to show ads and the player's shop flag is cleared.
				if (Application.loadedLevel == 0) {
						ShopGUI [0].SetActive (false);
						ShopGUI [1].SetActive (false);
						ShopGUI [2].SetActive (true);
				} else {
						gameEndMenu.isshowads=true;
						ShopGUI [0].SetActive (false);
						ShopGUI [1].SetActive (false);
						ShopGUI [2].SetActive (true);
						player.enableshop = false;
				}
				player.iscloseshop=true;

		}

		void OnClick ()
		{

				if (startmanager.changehero) {
						startmanager.changehero=false;
						startmanager.ischeckedtouch=false;
						startmanager.callshop=false;
				}
				SoundController.createSoundButton ();
				PlayerPrefs.SetInt ("hidecanvas", 0);
				if (Application.loadedLevel == 0) {
						ShopGUI [0].SetActive (false);
						ShopGUI [1].SetActive (false);
						ShopGUI [2].SetActive (true);
				} else {
						gameEndMenu.isshowads=true;
						ShopGUI [0].SetActive (false);
						ShopGUI [1].SetActive (false);
						ShopGUI [2].SetActive (true);
						player.enableshop = false;
				}
				player.iscloseshop = true;

		}
}
