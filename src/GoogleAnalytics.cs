/*
 * Holds shared analytics settings; screen size and device ID are read once, when the class is
 * first used.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public static string propertyID = "UA-XXXXXXXX-X";
    public static string bundleID = "vn.vietnam.dev.game.abcdefghijk";
    public static string appName = "Game Name";
    public static string appVersion = "1.0";
    public static string screenRes = Screen.width + "x" + Screen.height;
    public static string clientID = SystemInfo.deviceUniqueIdentifier;
}
