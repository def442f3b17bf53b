using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Start and Update are empty, so attaching this component adds no behaviour.
/// </summary>
public class AdsController : MonoBehaviour {


// Use this for initialization
void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }
}
