/*
 * Runs the in-app store. Button starts OpenIAB purchases for nine products, and purchaseSucceeded
 * credits coins, gems or the no-ads flag in PlayerPrefs. It also gives one free gem every 6
 * minutes: a press sets pressedfreegem, LateUpdate grants the gem and saves the time as a DateTime
 * binary string, and Start and Update compare that time with the clock to enable or disable the
 * free gem button. Static flags let other scripts turn off the free gem and see that a purchase
 * was credited.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using OnePF;

public class storecontroller : MonoBehaviour
{
    private const string noads_item = "noads_item";
    private const string coin_item_5000_stt1 = "coin_item_5000_stt1";
    private const string coin_item_50000_stt2 = "coin_item_50000_stt2";
    private const string coin_item_150000_stt_3 = "coin_item_150000_stt_3";
    private const string coin_item_400000_stt_4 = "coin_item_400000_stt_4";
    private const string gem_item_20_stt_6 = "gem_item_20_stt_6";
    private const string gem_item_50_stt_7 = "gem_item_20_stt_7";
    private const string gem_item_150_stt_8 = "gem_item_150_stt_8";
    private const string gem_item_150_stt_9 = "gem_item_150_stt_9";
    /// <summary>
    /// Time of the last free gem, read back from "cangetfreegemshop".
    /// </summary>
    DateTime dayvalue;
    public AudioSource click;
    DateTime currentime;
    public GameObject netmessage_obj;
    public GameObject freegem_obj;
    public GameObject removead_obj;
    /// <summary>
    /// Time since the last free gem; it stays zero when none was ever taken.
    /// </summary>
    TimeSpan countdowntime = new TimeSpan(0, 0, 0);
    /// <summary>
    /// True while a free gem may be taken; LateUpdate clears it when one is granted.
    /// </summary>
    public static bool cangetfreegem = false;
    public static bool pressedfreegem = false , turnofffreegem = false;
    /// <summary>
    /// Set when no free gem time is saved; it keeps the under-6-minutes check from disabling the
    /// button.
    /// </summary>
    bool firsttime = false;
    // Raised after a paid purchase; player then opens the shop again.
    public static bool callbackshop = false;

    void Start()
    {
        freegem_obj.GetComponent<Button>().interactable = true;
        currentime = DateTime.Now;
        if (PlayerPrefs.HasKey("cangetfreegemshop"))
        {
            // The value is a long written by LateUpdate; a string that is not an integer makes
            // Convert.ToInt64 throw.
            var temp = Convert.ToInt64(PlayerPrefs.GetString("cangetfreegemshop"));
            dayvalue = DateTime.FromBinary(temp);
            countdowntime = currentime.Subtract(dayvalue);                       
            Debug.Log("after calculator free gemshop: " + countdowntime);
            Debug.Log("waited time for free gemshop : " + countdowntime.Minutes);
        }
        else
        {
            cangetfreegem = true;
        }
        // Example: a gem taken 7 minutes ago gives TotalMinutes 7 and enables the button; Start
        // never disables it, and Update does that when under 6 minutes have passed.
        if(countdowntime.TotalMinutes >= 6)
        {
            freegem_obj.GetComponent<Button>().interactable = true;
            cangetfreegem = true;
        }
           
    }


    bool _lockads;
    void Update()
    {
        // Death or a request through turnofffreegem disables the free gem; the request flag is
        // consumed, while death disables the button again every frame.
        if (turnofffreegem || player.health <= 0)
        {
            freegem_obj.GetComponent<Button>().interactable = false;
            turnofffreegem = false;
        }

        // _lockads disables the no-ads button once, after the purchase flag appears.
        if (PlayerPrefs.HasKey("isnoadsdata") && !_lockads)
        {
            removead_obj.GetComponent<Button>().interactable = false;
            _lockads = true;
        }
        currentime = DateTime.Now;
        // Elapsed time is recomputed every frame from the saved stamp, so the button reopens by
        // itself once 6 minutes pass.
        if (PlayerPrefs.HasKey("cangetfreegemshop"))
        {
            var temp = Convert.ToInt64(PlayerPrefs.GetString("cangetfreegemshop"));
            dayvalue = DateTime.FromBinary(temp);
            countdowntime = currentime.Subtract(dayvalue);            
        }
        else
        {
            firsttime = true;
        }
        // Because cangetfreegem is set here, this re-enable happens once per lock period.
        if (countdowntime.TotalMinutes >= 6 && !cangetfreegem)
        {
            cangetfreegem = true;
            freegem_obj.GetComponent<Button>().interactable = true;
        }

        if (countdowntime.TotalMinutes<6 && countdowntime.Minutes != -1 && !firsttime && freegem_obj.GetComponent<Button>().interactable)
        {
            freegem_obj.GetComponent<Button>().interactable = false;            
        }                
    }

    public void Button(int btn)
    {
        if (PlayerPrefs.HasKey("isturnOnSound"))
        {
            if (PlayerPrefs.GetInt("isturnOnSound") != 0)
            {
                click.Play();
            }
        }
        else
        {
            click.Play();
        }
        // Only a local-area connection such as Wi-Fi counts as online here; a carrier data
        // connection also shows the network message.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            Debug.Log(btn);
            if (btn == 0)
            {
                OpenIAB.purchaseProduct(noads_item, string.Empty);
            }
            else if (btn == 1)
            {
                OpenIAB.purchaseProduct(coin_item_5000_stt1, string.Empty);
            }
            else if (btn == 2)
            {
                OpenIAB.purchaseProduct(coin_item_50000_stt2, string.Empty);
            }
            else if (btn == 3)
            {
                OpenIAB.purchaseProduct(coin_item_150000_stt_3, string.Empty);
            }
            else if (btn == 4)
            {
                OpenIAB.purchaseProduct(coin_item_400000_stt_4, string.Empty);
            }
            else if (btn == 5)
            {
                // Button 5 only flags the free gem; LateUpdate grants it.
                if (cangetfreegem)
                {
                    pressedfreegem = true;
                    freegem_obj.GetComponent<Button>().interactable = false;
                }
            }
            else if (btn == 6)
            {
                OpenIAB.purchaseProduct(gem_item_20_stt_6, string.Empty);
            }
            else if (btn == 7)
            {
                OpenIAB.purchaseProduct(gem_item_50_stt_7, string.Empty);
            }
            else if (btn == 8)
            {
                OpenIAB.purchaseProduct(gem_item_150_stt_8, string.Empty);
            }
            else if (btn == 9)
            {
                OpenIAB.purchaseProduct(gem_item_150_stt_9, string.Empty);
            }
        }
        else
        {
            netmessage_obj.SetActive(true);
        }
    }

    void OnEnable()
    {
        // Handlers are added on enable and removed on disable, so a disabled store gets no
        // purchase events and is never subscribed twice.
        OpenIABEventManager.purchaseSucceededEvent += purchaseSucceeded;
        OpenIABEventManager.purchaseFailedEvent += purchaseFailed;
    }

    void OnDisable()
    {
        OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceeded;
        OpenIABEventManager.purchaseFailedEvent -= purchaseFailed;
    }

    // Credits by the item constant's name: gem_item_50_stt_7 gives 50 gems.
    void purchaseSucceeded(Purchase purchase)
    {
        Debug.Log("purchase succeeded: " + purchase.Sku);
        if (purchase.Sku == noads_item)
        {
            // Update checks this flag to lock the remove-ads button.
            PlayerPrefs.SetInt("isnoadsdata", 1);
        }
        else if (purchase.Sku == coin_item_5000_stt1) addcoins(5000);
        else if (purchase.Sku == coin_item_50000_stt2) addcoins(50000);
        else if (purchase.Sku == coin_item_150000_stt_3) addcoins(150000);
        else if (purchase.Sku == coin_item_400000_stt_4) addcoins(400000);
        else if (purchase.Sku == gem_item_20_stt_6) addgems(20);
        else if (purchase.Sku == gem_item_50_stt_7) addgems(50);
        else if (purchase.Sku == gem_item_150_stt_8) addgems(150);
        else if (purchase.Sku == gem_item_150_stt_9) addgems(150);
        else return;
        // Unknown SKUs return before this, so callbackshop is raised only after something was
        // credited.
        callbackshop = true;
    }

    void purchaseFailed(int code, string message)
    {
        // A failure only logs; no balance or flag changes.
        Debug.Log("purchase failed: " + message);
    }

    void addcoins(int n)
    {
        // Adds to the saved balance: 1200 coins plus the 5000 pack saves 6200.
        PlayerPrefs.SetInt("keysu", PlayerPrefs.GetInt("keysu") + n);
    }

    void addgems(int n)
    {
        PlayerPrefs.SetInt("keydiamond", PlayerPrefs.GetInt("keydiamond") + n);
    }

    // The free gem: one gem, and the time that the 6-minute lock counts from.
    void LateUpdate()
    {
        if (pressedfreegem)
        {
            pressedfreegem = false;
            cangetfreegem = false;
            addgems(1);
            // Saving the current time restarts the 6-minute lock that Start and Update measure
            // from.
            PlayerPrefs.SetString("cangetfreegemshop", DateTime.Now.ToBinary().ToString());
        }
    }
}
