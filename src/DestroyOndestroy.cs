using UnityEngine;

public class DestroyOndestroy : MonoBehaviour {
  public GameObject destroy;

// Use this for initialization
void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }
    /// <summary>
    /// Removes the linked object whenever this one is destroyed.
    /// </summary>
    void OnDestroy()
    {
        Destroy(destroy);
    }

}
