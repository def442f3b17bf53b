using UnityEngine;
using UnityEngine.UI;

public class heartbar : MonoBehaviour {
	public UnityEngine.UI.Scrollbar scroll;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		scroll = GetComponent<Scrollbar>();

	   // Odd death counts are rounded down to even, so 7 and 6 both give 0.6; 10 or more fills the
	   // bar.
	   float hp = PlayerPrefs.GetInt("countdie");

	   if (PlayerPrefs.GetInt("countdie")%2==0)
		{hp = (hp*10)/100; }
		else{

			hp = ((hp-1)*10)/100;
		}
		scroll.size =hp;
	}
}
