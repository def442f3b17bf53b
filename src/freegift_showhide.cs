/*
 * Applies a six-minute cooldown to a free-gift button, measured from a DateTime.ToBinary string
 * stored under checkpointgiftday. refresh disables and greys the button while under six minutes.
 * Update re-enables it afterwards, disables it while gift_btnmanager.isgetgift is set, and shows
 * the time left in a child TextMesh. Update calls refresh once, the first time it sees isgetgift.
 */
using UnityEngine;

public class freegift_showhide : MonoBehaviour
{
		BoxCollider mycolliderbox;
		SpriteRenderer myspriterender;
		System.DateTime dayvalue, currentime;
		/// <summary>
		/// Minus one minute stands for no stored timestamp.
		/// </summary>
		System.TimeSpan countdowntime = new System.TimeSpan (0, -1, 0);
		bool isread=false;
		void refresh ()
		{
				mycolliderbox = gameObject.GetComponent<BoxCollider> ();
				myspriterender = GetComponent<SpriteRenderer> ();
				currentime = System.DateTime.Now;
				if (PlayerPrefs.HasKey ("checkpointgiftday")) {
						long temp = System.Convert.ToInt64 (PlayerPrefs.GetString ("checkpointgiftday")); 
			
						dayvalue = System.DateTime.FromBinary (temp);
			
						countdowntime = currentime.Subtract (dayvalue);


				}
				if (countdowntime.TotalMinutes < 6 && countdowntime.TotalMinutes != -1) {
						mycolliderbox.enabled = false;
						myspriterender.color = new Color (0.5f, 0.5f, 0.45f);
				}
		}

		// Use this for initialization
		void Start ()
		{
	
				refresh ();
		
		}
	
		// Update is called once per frame
		void Update ()
		{

				if (countdowntime.TotalMinutes >= 6 && !mycolliderbox.enabled) {
						mycolliderbox.enabled = true;
						myspriterender.color = new Color (1f, 1f, 1f);
				}
				if (gift_btnmanager.isgetgift) {
						mycolliderbox.enabled = false;
						myspriterender.color = new Color (0.5f, 0.5f, 0.45f);
				}
				if (countdowntime.TotalMinutes < 6) {
						currentime = System.DateTime.Now;
						countdowntime = currentime.Subtract (dayvalue);
				
						// Example: 125 seconds elapsed gives Minutes 2 and Seconds 5, shown as
						// 3:54.
						transform.GetChild (0).GetComponent<TextMesh> ().text = (5 - countdowntime.Minutes) + ":" + (59 - countdowntime.Seconds);
			
				} else
						transform.GetChild (0).GetComponent<TextMesh> ().text = string.Empty;
				
				
				// isread limits this re-read to a single call, however long isgetgift stays set.
				if (gift_btnmanager.isgetgift && !isread) {
						refresh();
						isread=true;
				}
			
		}
	

		
}
