/*
 * Keeps companion object color2 active only while this object is enabled, and gives it this
 * sprite's colour with alpha set to 0.2.
 */
using UnityEngine;

public class doublecolor : MonoBehaviour
{
		public GameObject color2;
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		void OnEnable ()
		{
				color2.SetActive (true);
				color2.GetComponent<SpriteRenderer> ().color = gameObject.GetComponent<SpriteRenderer> ().color;
				// The copied colour is kept only when its alpha already equals 0.2; otherwise it
				// is rebuilt from this sprite's RGB with alpha 0.2.
				if (color2.GetComponent<SpriteRenderer> ().color.a != 0.2f)
						color2.GetComponent<SpriteRenderer> ().color = new Color (gameObject.GetComponent<SpriteRenderer> ().color.r, gameObject.GetComponent<SpriteRenderer> ().color.g, gameObject.GetComponent<SpriteRenderer> ().color.b, 0.2f);
		}

		void Update ()
		{

		}

		void OnDisable ()
		{
				color2.SetActive (false);
		}
}
