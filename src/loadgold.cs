using UnityEngine;

/// <summary>
/// Shows the coin balance, re-read every frame.
/// </summary>
public class loadgold : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("keysu").ToString();
    }
}
