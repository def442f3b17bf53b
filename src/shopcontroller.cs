/*
 * Switches a shop between two tabs, each a scroll view paired with a button, and makes the shown
 * tab's button non-interactable. Start unpauses time and opens the second tab when
 * askbuygem.iscallshopyes is set. Update keeps forcing the second tab while askbuygem.gotonexttab
 * is true, and Click switches tabs by name.
 */
using UnityEngine;

public class shopcontroller : MonoBehaviour {
	public GameObject[] scrollview;
	public GameObject[] btn;
	public AudioSource click;
	void Start () {
		if (Time.timeScale==0)
			Time.timeScale=1;
				if(askbuygem.iscallshopyes==true){

			scrollview[1].SetActive(true);
			scrollview[0].SetActive(false);
			btn[1].GetComponent<UnityEngine.UI.Button>().interactable = false;
			btn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		else
		{
			scrollview[0].SetActive(true);
			scrollview[1].SetActive(false);
			btn[0].GetComponent<UnityEngine.UI.Button>().interactable = false;
			btn[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
	}
	void Update(){
		if(askbuygem.gotonexttab==true){
						scrollview[1].SetActive(true);
			scrollview[0].SetActive(false);
			btn[1].GetComponent<UnityEngine.UI.Button>().interactable = false;
			btn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
	}
	public void Click(string name)
	{
		// A missing sound setting counts as on, and only a stored 0 mutes the click.
		if(PlayerPrefs.HasKey("isturnOnSound")){
			if(PlayerPrefs.GetInt("isturnOnSound")!=0){
				click.Play();
			}
		}else{
			click.Play();
		}

	// Names other than "hero" and "coin" only play the sound.
	if (name =="hero")
	{
			scrollview[0].SetActive(true);
			scrollview[1].SetActive(false);
			btn[0].GetComponent<UnityEngine.UI.Button>().interactable = false;
			btn[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
	}
	else if(name=="coin")
	{

			scrollview[0].SetActive(false);
			scrollview[1].SetActive(true);
			btn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
			btn[1].GetComponent<UnityEngine.UI.Button>().interactable = false;
	}
	}
}
