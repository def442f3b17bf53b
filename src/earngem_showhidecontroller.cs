/*
 * Gates an earn-gems button behind a three-minute cooldown measured from a DateTime.ToBinary
 * string stored under checkpointEarGemday. refresh reads that time and disables and greys the
 * button while under three minutes. Update re-enables it afterwards, disables it whenever player
 * flags forbid earning, and shows the time left in a child TextMesh. A click raises
 * player.eargempressed and re-reads the stored time.
 */
using UnityEngine;

public class earngem_showhidecontroller : MonoBehaviour
{
	
	
		BoxCollider mycolliderbox;
		SpriteRenderer myspriterender;
		System.DateTime dayvalue, currentime;
		bool firsttime;
		/// <summary>
		/// Minus one minute marks that no stored time has been read yet.
		/// </summary>
		System.TimeSpan countdowntime = new System.TimeSpan (0, -1, 0);

		void refresh ()
		{
				mycolliderbox = gameObject.GetComponent<BoxCollider> ();
				myspriterender = GetComponent<SpriteRenderer> ();
				currentime = System.DateTime.Now;
				if (PlayerPrefs.HasKey ("checkpointEarGemday")) {
						long temp = System.Convert.ToInt64 (PlayerPrefs.GetString ("checkpointEarGemday")); 
			
						dayvalue = System.DateTime.FromBinary (temp);
			
						countdowntime = currentime.Subtract (dayvalue);
						firsttime = false;

						Debug.Log ("waited gem time : " + countdowntime.Minutes);
				} else {
						firsttime = true;
				}
				// The button is locked only when a stored time exists and less than three minutes
				// have passed since it.
				if (countdowntime.TotalMinutes < 3 && countdowntime.TotalMinutes != -1 && !firsttime) {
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

				if (countdowntime.TotalMinutes >= 3 && !mycolliderbox.enabled) {
						mycolliderbox.enabled = true;
						myspriterender.color = new Color (1f, 1f, 1f);
				}
				if (player.isEarnedGems || !player.isreadytoeargem) {

						mycolliderbox.enabled = false;
						myspriterender.color = new Color (0.5f, 0.5f, 0.45f);
				}
				
				if (countdowntime.TotalMinutes <3 && !firsttime) {
						currentime = System.DateTime.Now;
						countdowntime = currentime.Subtract (dayvalue);
				
						// Example: 70 seconds elapsed gives Minutes 1 and Seconds 10, shown as
						// 1:49. Seconds are not zero-padded.
						transform.GetChild (0).GetComponent<TextMesh> ().text = (2 - countdowntime.Minutes) + ":" + (59 - countdowntime.Seconds);
				} else
						transform.GetChild (0).GetComponent<TextMesh> ().text = string.Empty;
				
		}

		void OnMouseUp ()
		{
				player.eargempressed = true;
				refresh ();
		}
		
}
