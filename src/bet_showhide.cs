using UnityEngine;

public class bet_showhide : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
				// Hides itself unless keysu is positive; an unset key reads as 0.
				if (PlayerPrefs.GetInt ("keysu") <= 0) {
						gameObject.SetActive (false);
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
