using UnityEngine;

public class checkactiveaskbuygem : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Consumes backbtnpressed from back_btnshop and hides this object once.
				if (back_btnshop.backbtnpressed) {
						gameObject.SetActive (false);
						back_btnshop.backbtnpressed=false;
				}
		}
}
