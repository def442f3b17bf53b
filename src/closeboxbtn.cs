/*
 * Closes a box by deactivating the grandparent of this button's object.
 */
using UnityEngine;

public class closeboxbtn : MonoBehaviour
{
	
		public void pressclosebox ()
		{
				this.transform.parent.gameObject.transform.parent.gameObject.SetActive (false);
		}
}
