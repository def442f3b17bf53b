using UnityEngine;

/// <summary>
/// Removes this object one second after it starts.
/// </summary>
public class loaddata : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("destroy1s",1);
	}

	void destroy1s()
	{
		Destroy(gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
