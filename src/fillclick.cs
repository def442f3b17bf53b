/*
 * Raises the static pressfillbtn flag on mouse press; nothing in this class clears it.
 */
using UnityEngine;

public class fillclick : MonoBehaviour
{
	public static bool pressfillbtn;
		GameObject warningobj;
	GameObject menu;
	void Start ()
	{
	
	}

	void Update ()
	{

	}

	void OnMouseDown()
	{
				pressfillbtn=true;

	}

	void OnGUI ()
	{
	}
}
