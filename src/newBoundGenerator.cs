/*
 * Picks a background sprite from the local hour at Start and keeps its index in the static
 * indexbg.
 */
using UnityEngine;

public class newBoundGenerator : MonoBehaviour {

	private Transform thisTransform;

	public Sprite[] bg;
	SpriteRenderer myspriteRenderer ;
    public static int indexbg;
	System.DateTime currentime;
	int time;

void  Start (){
		currentime = System.DateTime.Now;
		time = currentime.Hour;
		// Hours 6–10 give 0, 11–16 give 1, 17–20 give 2, and 21–23 or 0–5 give 3, so bg needs four
		// sprites.
		if (time > 5 && time <= 10)
		{
			indexbg = 0;
		}
		else if (time > 10 && time <= 16)
		{
			indexbg = 1;
		}
		else if (time > 16 && time <= 20)
		{
			indexbg = 2;
		}
		else if (time > 20 || time <= 5)
		{
			indexbg = 3;
		}

		thisTransform = transform;
		myspriteRenderer = GetComponent<SpriteRenderer>();
		myspriteRenderer.sprite = bg[indexbg];
	}
	
	// Update is called once per frame
	void Update () {



		
	}
}
