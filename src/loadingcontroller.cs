/*
 * Loads the gameplay scene in the background while signing in to the social platform, and allows
 * the switch only when both are done. The coroutine Start reports progress in status and holds
 * activation. The sign-in callback sets checkingdone on success or failure, and Update allows
 * activation once both flags are set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class loadingcontroller : MonoBehaviour {
	private AsyncOperation async;
	public Text status;
	float progressdata;
	bool loadingdone=false;
	bool checkingdone=false;
	public GoogleAnalyticsV3 googleAnalytics;
	IEnumerator Start() {
		googleAnalytics.StartSession();
		if(PlayerPrefs.HasKey("isloadsavescore")){
			PlayerPrefs.SetInt("isloadsavescore",0);
		}
		Debug.Log("QualitySettings"+QualitySettings.GetQualityLevel());
		GooglePlayGames.PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => {
			// handle success or failure
			if (success){
				checkingdone=true;
				PlayerPrefs.SetInt("logingamecenter",1);
			}else{
				checkingdone=true;
				PlayerPrefs.SetInt("logingamecenter",0);
			}
		});
		async = Application.LoadLevelAsync ("gameplay");  
		async.allowSceneActivation = false;
		while (!async.isDone){
			progressdata = Mathf.RoundToInt (async.progress * 100);
			Debug.Log(async.progress*100f+"%");
			// With allowSceneActivation false, progress stops at 0.9 and isDone stays false, so
			// this break is what ends the loop.
			if(progressdata>=90){
				loadingdone = true;
				break;
			}
			if(progressdata!=0){
				status.text = progressdata+"%";
			}else{
				status.text = "Loading...";
			}
			yield return new WaitForSeconds(0); 
			
		}
		yield return async;  
	}
	void Update () {
		if(loadingdone & checkingdone){
			async.allowSceneActivation = true; 
		}
	}
}
