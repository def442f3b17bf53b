/*
 * Only logs a fixed marker when a mouse release lands on this object's collider.
 */
using UnityEngine;

public class guibtncontrol : MonoBehaviour {
	void OnMouseUp(){
			Debug.Log("@@!");
	}
}
