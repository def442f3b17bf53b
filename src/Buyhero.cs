/*
 * Runs the hero shop for nine heroes. Each hero has a price label in btngoldvalue, a second label
 * at the same index plus 9, and a gem button in btngem. Start reads the saved unlock keys and
 * turns each unlocked hero's label into PLAY, removing its price parts. SetHero picks a hero;
 * BuyheroCoin or BuyheroGem then selects it, charges coins ("keysu") or gems ("keydiamond") to
 * unlock it, or opens the warning box. The chosen hero is saved as "CHAR_INDEX", and BuyheroCoin
 * reads the label text PLAY to tell an owned hero from one for sale.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buyhero : MonoBehaviour
{
    /// <summary>
    /// Index of the hero the next buy call acts on; it indexes btngoldvalue, btngem and
    /// isunlocklist, so it must be 0 to 8.
    /// </summary>
    public int charindex;    

    public GameObject[] btngoldvalue;
    public GameObject[] btngem;

    /// <summary>
    /// Raised when BuyheroCoin is called for a hero whose label already shows PLAY; this class only
    /// sets it.
    /// </summary>
    public static bool playgame;

    public AudioSource mouseclick;
    public GameObject warningbox;

    GraphicRaycaster mainraycaster;
    /// <summary>
    /// Unlock flags per hero, filled only in Start; BuyheroGem reads them, and neither buy method
    /// writes them.
    /// </summary>
    bool[] isunlocklist;
    void Start()
    {
        mainraycaster = transform.parent.GetComponent<GraphicRaycaster>();
        isunlocklist = new bool[9];
        // Hero 0 is marked unlocked on every start, but the loop below skips index 0, so
        // isunlocklist[0] stays false and its buttons keep their start layout.
        PlayerPrefs.SetInt("unlockchar0",1);
        // When no hero has ever been chosen, this block is skipped and every flag keeps its
        // default of false.
        if (PlayerPrefs.HasKey("CHAR_INDEX"))
        {
            for (int i = 0; i < 9; i++)
            {
                isunlocklist[i] = false;
                if (PlayerPrefs.HasKey("unlockchar" + i) && i!=0)
                {
                    isunlocklist[i] = true;
                    btngoldvalue[i].GetComponent<Text>().text = "PLAY";
                    Destroy(btngoldvalue[i + 9]);
                    // Raises the PLAY label by 1 unit; the parent shift on the next line matches
                    // the one made right after a purchase.
                    btngoldvalue[i].transform.position = new Vector3(btngoldvalue[i].transform.position.x, btngoldvalue[i].transform.position.y + 1, btngoldvalue[charindex].transform.position.z);
                    btngoldvalue[i].transform.parent.gameObject.transform.position = new Vector3(btngoldvalue[i].transform.parent.gameObject.transform.position.x - 1, btngoldvalue[i].transform.parent.gameObject.transform.position.y + 4.2f, btngoldvalue[i].transform.parent.gameObject.transform.position.z);
                    Destroy(btngem[i]);
                }

            }
        }
    }

    void refresh()
    {
        if (PlayerPrefs.HasKey("CHAR_INDEX"))
        {
            for (int i = 0; i < 9; i++)
            {

                // The selected hero's gem button is removed on every refresh.
                if (PlayerPrefs.GetInt("CHAR_INDEX") == i)
                {
                    Destroy(btngem[i]);
                }
                if (PlayerPrefs.GetInt("unlockchar" + i) == i && btngoldvalue[i]!=null)
                {
                    btngoldvalue[i].GetComponent<Text>().text = "PLAY";
                    btngoldvalue[i].GetComponent<RectTransform>().localPosition = new Vector3(11, 0.6f, 0);
                    Destroy(btngem[i]);
                }

            }
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Called from the UI before a buy call; it does no range check.
    /// </summary>
    public void SetHero(int hero)
    {
        charindex = hero;
    }
    public void BuyheroCoin(int coin)
    {
        if (PlayerPrefs.HasKey("isturnOnSound"))
        {
            if (PlayerPrefs.GetInt("isturnOnSound")!=0)
            {
                mouseclick.Play();
            }
        }
        else
        {
            mouseclick.Play();
        }
        // A label reading PLAY means the hero is owned, so the else branch only selects it and
        // raises playgame.
        if (btngoldvalue[charindex].GetComponent<Text>().text!="PLAY")
        {
            int playergold = PlayerPrefs.GetInt("keysu");
            Debug.Log("hero" + charindex + "coin" + coin);
            // A saved unlock key selects the hero without charging, even while its label does not
            // show PLAY.
            if (PlayerPrefs.HasKey("unlockchar" + charindex))
            {
                Debug.Log("setchar index: " + charindex);
                PlayerPrefs.SetInt("CHAR_INDEX", charindex);
            }
            else if(playergold >= coin)
            {
                Debug.Log("enough money!");
                PlayerPrefs.SetInt("CHAR_INDEX", charindex);
                PlayerPrefs.SetInt("unlockchar" + charindex,1);
                // Example: 1200 gold and a price of 1000 leave 200 in keysu.
                PlayerPrefs.SetInt("keysu", playergold - coin);                                 
                btngoldvalue[charindex].GetComponent<Text>().text = "PLAY";
                btngoldvalue[charindex].GetComponent<RectTransform>().localPosition = new Vector3(11, 0.6f, 0);
                Destroy(btngoldvalue[charindex + 9]);
                btngoldvalue[charindex].transform.parent.gameObject.transform.position = new Vector3(btngoldvalue[charindex].transform.parent.gameObject.transform.position.x - 1, btngoldvalue[charindex].transform.parent.gameObject.transform.position.y + 4.2f, btngoldvalue[charindex].transform.parent.gameObject.transform.position.z);
            }
            else
            {
                Debug.Log("not enought money!");
                warningbox.SetActive(true);
                // Turning off the canvas raycaster stops clicks on this canvas while the warning
                // is shown; nothing in this class turns it back on.
                mainraycaster.enabled = false;
            }                       
        }
        else
        {
            PlayerPrefs.SetInt("CHAR_INDEX", charindex);
            playgame = true;
        }
        // refresh runs after every outcome, including the not-enough-money case.
        refresh();
    }
    
    public void BuyheroGem(int gem)
    { 
        if (PlayerPrefs.HasKey("isturnOnSound"))
        {
            if (PlayerPrefs.GetInt("isturnOnSound") != 0)
            {
                mouseclick.Play();
            }
        }
        else
        {
            mouseclick.Play();
        }
        Debug.Log("hero" + charindex + "gem" + gem);
        int playergem = PlayerPrefs.GetInt("keydiamond");
        // Only the flags cached in Start count here, not unlock keys saved later in this session.
        if (isunlocklist[charindex])
        {
            PlayerPrefs.SetInt("CHAR_INDEX", charindex);
        }
        else if (playergem >= gem)
        {
            Debug.Log("enough money gem!");
            PlayerPrefs.SetInt("CHAR_INDEX", charindex);
            PlayerPrefs.SetInt("unlockchar" + charindex, 1);
            PlayerPrefs.SetInt("keydiamond", playergem - gem);
            btngoldvalue[charindex].GetComponent<Text>().text = "PLAY";
            btngoldvalue[charindex].GetComponent<RectTransform>().localPosition = new Vector3(11, 0.6f, 0);
            Destroy(btngoldvalue[charindex + 9]);
            btngoldvalue[charindex].transform.parent.gameObject.transform.position = new Vector3(btngoldvalue[charindex].transform.parent.gameObject.transform.position.x - 1, btngoldvalue[charindex].transform.parent.gameObject.transform.position.y + 4.2f, btngoldvalue[charindex].transform.parent.gameObject.transform.position.z);           

        }
        else
        {
            Debug.Log("not enought gem!");
            warningbox.SetActive(true);
            mainraycaster.enabled = false;
        }
        refresh();
    }   
}
