/*
 * Lets game code call Java methods on the running Android activity. Each static method builds a
 * UnityPlayer class handle, reads its static currentActivity field, and calls one named method on
 * that activity. Each Java method named here must exist on the activity with matching parameter
 * types. No handle is kept between calls, so every call repeats the lookup.
 */
using UnityEngine;

public class VunglePlugin : MonoBehaviour {
	
public static void VungleInit(string ID, GameObject gameobjectname){
		AndroidJavaClass activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject UnityActivity = activity.GetStatic<AndroidJavaObject>("currentActivity");
		// Only the GameObject's name string crosses to Java, not the object itself.
		UnityActivity.Call("ADInit", ID, gameobjectname.name.ToString());	
	}
public static void VungleShow()
	{
		
		AndroidJavaClass activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject UnityActivity = activity.GetStatic<AndroidJavaObject>("currentActivity");
		UnityActivity.Call("ADShow");	
			
	}
	
public static void VungleShowIncentivized(bool ShowCloseButton, string Username)
{		
AndroidJavaClass activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject UnityActivity = activity.GetStatic<AndroidJavaObject>("currentActivity");
		UnityActivity.Call("ADIncentivized", ShowCloseButton, Username);		
	}
	
public static void Toast(string Message)
{
	AndroidJavaClass activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject UnityActivity = activity.GetStatic<AndroidJavaObject>("currentActivity");
		UnityActivity.Call("DoToast", Message);	
	}
	
public static void SetSoundEnabled(bool TrueOrFalse)
	{
		AndroidJavaClass activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject UnityActivity = activity.GetStatic<AndroidJavaObject>("currentActivity");
		UnityActivity.Call("SetSound", TrueOrFalse);	
	}
	
public static bool isAdAvailable()
	{
		AndroidJavaClass activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject UnityActivity = activity.GetStatic<AndroidJavaObject>("currentActivity");
		// CallStatic runs a static Java method on the activity's class rather than on the
		// instance, and returns its boolean result unchanged.
		return UnityActivity.CallStatic<bool>("isAdAvailable");
	}
	
}
