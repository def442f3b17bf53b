using UnityEngine;

/// <summary>
/// Shows the gem balance, re-read every frame.
/// </summary>
public class loaddiamond : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("keydiamond").ToString();
    }
}
