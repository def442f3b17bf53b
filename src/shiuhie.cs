using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds a static flag with no behaviour.
/// </summary>
public class shiuhie : MonoBehaviour {
	public static bool checkdisplayshield = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
