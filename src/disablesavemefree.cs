using UnityEngine;

public class disablesavemefree : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
				// Stays visible only if at most one gem is needed and the network is local-area.
				if (player.numgemneedtosub > 1 || Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork) {
						gameObject.SetActive (false);
				}

	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
