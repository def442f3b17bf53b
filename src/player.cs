/*
 * Runs the player character: Update counts down the timed power state, moves the hero between a
 * left target (top) and a right wall at x 16, and calls Cast, where a tap flips isLeft and sets
 * calljump. OnTriggerEnter turns pickups into pets (the static suporter list), coins, gems or
 * powers, and enemy hits set health to 0; removeHealthPet then either spends a number-3 pet or
 * runs Endgame. OnGUI draws the pause and resume button and runs the save-me and bet flows once
 * health is at or below 0. A save-me or retry reloads the scene, and the score and pets carry over
 * through PlayerPrefs "isloadsavescore" and static fields. Many static flags are set by other
 * scripts (startmanager, gameEndMenu, saveme_btn, YesBettClick, storecontroller), and this class
 * polls them every frame.
 */
using System;
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class player : MonoBehaviour
{
	public GameObject magicLight;
	public GameObject bigMonster;
	public GameObject[] startPower; 
	public GoogleAnalyticsV3 googleAnalytics;
	public GameObject rope;
	
	/// <summary>
	/// Set true in Start when the "isnoadsdata" key exists. In that case no banner or interstitial
	/// is requested, and Cast never shows the interstitial.
	/// </summary>
	bool disableads=false;
	public GameObject powereff_obj;
	
	public UnityEngine.UI.Text betresufttext;
	public UnityEngine.UI.Text targetbetvalue;
	
	public static BannerView bannerView;
	public GameObject setting_form;
	public string scene=null;
	public Font myfont;
	public GameObject checkscore;
	public GameObject checkGameController;
	
	/// <summary>
	/// Static, so it keeps its value across scene reloads. Start sets it to the unscaled time only
	/// while it is still 0.
	/// </summary>
	public static float timeshowAds=0f;
	public static int gameovercount;
	
	public GameObject context;
	public GameObject pause_btn;
	public GameObject start_obj;
	public GameObject start_obj_mirror;
	/// <summary>
	/// True while the shop is closed. Start sets it, and it is cleared when the shop opens from the
	/// changhero button or from storecontroller.callbackshop.
	/// </summary>
	public static bool iscloseshop;
	public float animSpeed;
	Transform thisTransform;
	public static Animation myAnimation;
	public GameObject playAgainMenu;
	public AudioSource bgsound;
	public GameObject bgsoundobj;
	public GameObject savemebtn;
	public UnityEngine.UI.Text countdownsaveme;
	
	public GUIStyle myguistyle;
	/// <summary>
	/// Cast resets this to 0 every frame before reading input, so an accepted jump always leaves it
	/// at -1. That negative value is what turns helplabel off.
	/// </summary>
	int step = 2;
	public GameObject soundcontrolobj;
	/// <summary>
	/// Current power state. Every power method and the expiry code in Update read it to decide what
	/// must be undone.
	/// </summary>
	public static StateHero stateHero = StateHero.normal;
	/// <summary>
	/// Coins added per coin pickup, rebuilt by resetPet as 1 plus the number of number-2 pets.
	/// </summary>
	int multiCoin = 1;
	/// <summary>
	/// Cast counts this down while it is positive. Until it reaches 0, Cast does not switch the
	/// game controller and score objects on.
	/// </summary>
	float delayloading=0f;
	public static int dem = 0; 
	float checkeatcoins;
	public bool checkPreAndroid=false;
	public static int numPet=0;
	bool helplabel=true;
	/// <summary>
	/// Set by Cast on a tap. Update clears it when the hero passes the wall threshold on the side
	/// it is heading to.
	/// </summary>
	public static bool calljump = false;
	float delayjump;
	public GameObject SuportParent ;
	public static InterstitialAd interstitial;
	public static bool enableshop=false;
	float timeAddFive;
	public Font labelfont;
	bool cansaveme=true;
	/// <summary>
	/// Jump cooldown in seconds. Cast sets it to 0.2 and refuses jumps while it is positive, and
	/// Update counts it down and raises readyattack when it drops below 0.
	/// </summary>
	float skipjump=0f;
	
	bool iscallsaveme;
	bool skipcheckvungle=false;
	/// <summary>
	/// While true, OnGUI does not offer the save-me button. Start resets it because it is static.
	/// </summary>
	public static bool blocksaveme=false;
	public GameObject askforbuygem_obj;
	/// <summary>
	/// The side the hero is heading to or resting at. Each accepted jump toggles it.
	/// </summary>
	public static  bool isLeft = true;
	/// <summary>
	/// 1 while alive. An enemy hit sets 0, Endgame sets -1, and stopGame may set it back to 0;
	/// several checks rely on the difference between 0 and below 0.
	/// </summary>
	public static  int health = 1;
	/// <summary>
	/// Static, so pets outlive a scene reload. CreateKey clears the list unless a save-me restart
	/// is being loaded.
	/// </summary>
	public static List<Suporter> suporter = new List<Suporter> ();
	public Texture2D pauselabeltextures;
	
	public Texture2D soundlabeltextures;
	public Texture2D musiclabeltextures;
	
	public static bool isAdsReady=false;
	string date; 
	public static string CurrentPlayerAnimation;
	bool iscallresume;
	/// <summary>
	/// Gem cost of the next paid save-me. callsaveme doubles it after each use and a free ad
	/// save-me sets it to 2; being static, it keeps rising within a session.
	/// </summary>
	public static int numgemneedtosub=1;
	public UnityEngine.UI.Text numgemtosubdisplay; 
	/// <summary>
	/// Seconds left in the resume countdown. OnGUI sets it to 4 and callresume counts it down.
	/// </summary>
	int time;
	public UnityEngine.UI.Text tipsmes;
	bool iscalleargems=false;
	public static int dempause=0;
	public static bool isreadytoeargem=true;
	bool istutorial=false;
	float achievement; 

	/// <summary>
	/// X target for the left side. Update drifts it between about -18 and -14, so the resting hero
	/// sways.
	/// </summary>
	float top = -16.0f;
	
	float jumpAnimationTextureCount = 0;
	float fallAnimationTextureCount = 0;
	public float runAnimationTextureSpeed;
	
	public bool dieOnce = false;
		
	float delay;
	/// <summary>
	/// Counted down to 0 in Update.
	/// </summary>
	float undame=0f;
	
	/// <summary>
	/// In-game copy of the coin count stored under "keysu".
	/// </summary>
	public static int su = 0;
	/// <summary>
	/// In-game copy of the gem count stored under "keydiamond".
	/// </summary>
	public static int diamonds = 0;
	
	bool checkloadLevel=false;
	
	public GameObject maincam_obj;
	public GameObject pausebtn;
	public  static Vector3 positionPlayer;
	public GameObject betting ;
	/// <summary>
	/// Set when the bet screen opens in Update.
	/// </summary>
	bool datcuoc;
	/// <summary>
	/// True when the player accepted the bet. OnGUI then skips the save-me flow, and callresuftbet
	/// settles the bet on death.
	/// </summary>
	bool hoanthanhdatcuoc;
	public static bool readyattack;
	public static  bool eargempressed=false;
	public GameObject slash_obj;
	/// <summary>
	/// Seconds left in the current power. Update subtracts frame time every frame, even in the
	/// normal state.
	/// </summary>
	public float timePower;
	int timeConfigDisplay;
	public spineboy hero;
	/// <summary>
	/// Seconds of hit protection. While positive, enemy contacts destroy the enemy and RemoveSuport
	/// refuses; it is set to 1 on power start, power expiry and during the last 12 s of magicLight.
	/// </summary>
	float undie;
	
	bool checkads=false;
	
	/// <summary>
	/// Chooses Endgame's death effect: 1 gives the player-die effect, 2 gives contact effect 13.
	/// </summary>
	int pDie;
	/// <summary>
	/// Chooses RemoveSuport's effect for a lost pet, with the same two values as pDie.
	/// </summary>
	int sDie;
	public static float posplay;
	bool powerEnable;
	public static bool pause;
	public GameObject pet;
	string[] nameSkin;
	public GameObject projectileSp4;
	public GameObject projectileSp5;
	public GameObject projectileSp6;
	float spacing;
	public static bool magnet;
	public static Transform magnetposition;
	int bonusCoin;
	/// <summary>
	/// Grace period after a resume, set to 3 by callresume. It counts down in unscaled time, so the
	/// faster time scales of powers do not shorten it; while it is positive, enemy1 and enemy2 hits
	/// do not kill.
	/// </summary>
	float neverdiecount;
	int petNumber;
	GameObject findPercentObject;
	float lastCollidedTime;
	public bool addfive;
	public GameObject[] Enemystart;
	public GameObject[] EnemyEnd;
	public GameObject[] EnemyContact;
	public GameObject[] effDoubleCoin;
	public GameObject coinEnemy;
	public GameObject coinGoldmonster;
	public SoundController sounds;
	bool isDied;
	bool initshop;
	/// <summary>
	/// Set when VunglePlugin is initialised in Start. stopGame then leaves health and the pause
	/// button alone.
	/// </summary>
	bool isshowvungle;
	int countdie;
	/// <summary>
	/// Set once a bet is settled. OnGUI then calls GameOver every pass while the result panel is
	/// hidden.
	/// </summary>
	bool thongbaovaostopgame;
	public GameObject failedbet_obj;
	/// <summary>
	/// Set when a save-me restart is under way, so OnGUI stops offering save-me or scheduling
	/// GameOver.
	/// </summary>
	bool endvungle;
	/// <summary>
	/// Set when the player skips or declines save-me, so the button is not offered again this run.
	/// </summary>
	bool skipvungle;
	public static bool isEarnedGems;
	public float entranceSpeed = 0.1f;
	public Vector2 scaleOnRatio1 = new Vector2(0.1f, 0.1f);
	public Vector2 scaleOnRatio2 = new Vector2(0.1f, 0.1f);
	
	
	
	/// <summary>
	/// Creates a smart banner at the top of the screen and starts loading it. Start hides it right
	/// after the request.
	/// </summary>
	void RequestBanner()
	{
		bannerView=new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Top);
		
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
	
	/// <summary>
	/// Stored statically so Cast can show it when the player pauses on Android.
	/// </summary>
	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
		AdRequest request = new AdRequest.Builder().Build();
		
		interstitial.LoadAd(request);
	}
	


	/// <summary>
	/// Freezes the game when the app is backgrounded during live play. Because &amp;&amp; binds
	/// tighter than ||, the test reads !pause || (!pauseStatus &amp;&amp;
	/// !setting_form.activeSelf). On return pauseStatus is false, so pause becomes false with time
	/// still at 0, and the next tap in Cast restores timeScale 1. The start, save-me and bet
	/// screens are left as they are.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		
		if (checkscore.activeSelf&&checkGameController!=null&&checkGameController.activeSelf&&(!pause||!pauseStatus&&!setting_form.activeSelf)){
			
			if (!start_obj.activeSelf || !iscloseshop) {
				
				if ( !savemebtn.activeSelf && !betting.activeSelf){
					
					pause= pauseStatus;  
					
					
					Time.timeScale = 0;
					
					pause_btn.SetActive(false);
					checkPreAndroid=true;
					
				}
				
			}
			
		}
		
		// Runs on both going to the background and coming back, so music restarts only through
		// Cast's untouched-screen branch or callresume.
		bgsound.Stop();
		
	}
	
	void OnApplicationQuit()
	{      
		
		// Clearing the flag makes the next launch start fresh instead of restoring a saved score.
		PlayerPrefs.SetInt ("isloadsavescore",0);
		googleAnalytics.StopSession();
	}
    
	/// <summary>
	/// Reads taps each frame, called from Update. A ray from the pointer picks the Pause, changhero
	/// or setting button; any other hit or a miss counts as a jump, which also unfreezes the start
	/// screen.
	/// </summary>
	void Cast() { 
		
		// Once delayloading has run out and the hero is alive outside the start screen, the
		// controller and score objects are switched on every frame. checkscore stays off during
		// the tutorial.
		if(delayloading>0){
			
			delayloading-=Time.deltaTime;
			
		}
		else if(health > 0 && ! start_obj.activeSelf)
		{
			checkGameController.SetActive(true);
				
			if(!istutorial)
				checkscore.SetActive(true);
		}
		
		step=0;
		
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0) ){
			
			if(health >0 && !startmanager.changehero)
			{
				RaycastHit hit;
				// Camera.main must exist. Only colliders hit by the 3D physics ray are seen, so
				// the buttons need 3D colliders.
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				if(Physics.Raycast(ray,out hit)){
					
					// Darkens the touched button by tinting its sprite to half grey.
					if(hit.transform.gameObject.name =="Pause" ||hit.transform.gameObject.name=="changhero"  || hit.transform.gameObject.name=="setting"){
						hit.collider.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.5f,0.5f,0.5f);
					}
					
					// Pausing on Android can show a loaded interstitial, but not from the start
					// screen and not when ads are disabled.
					if(hit.collider.tag=="Pause" )
					{
						hero.refresh();
						
						SoundController.createSoundButton();
						if(pause==false)
						{
							
							if(disableads== false && Application.platform==RuntimePlatform.Android && !start_obj.activeSelf && interstitial.IsLoaded())
								interstitial.Show();
							
							pause = true;
							
							Time.timeScale = 0;
							
							pause_btn.SetActive(false);
							checkPreAndroid=true;
							googleAnalytics.LogEvent ("Pause","Pause","Pause", 1);
						}
						
					}else
						if(hit.collider.name=="changhero")
						{
						stopGameHide();
						staticSpeed.scrollingSpeed=new Vector3( 0f, 0f, 0f );
						
						start_obj.GetComponent<Canvas>().enabled= false;
						
						Debug.Log ("changehero!!");
						
						startmanager.callshop= true;
						iscloseshop = false;
						bgsoundobj.SetActive(false);
						googleAnalytics.LogEvent ("ShopStartMenu", "CallShopMenu", "ShopStartMenu", 1);
						SoundController.createSoundButton();
					}else if(hit.collider.name=="setting") {
						
						start_obj.GetComponent<Canvas>().enabled= false;
						startmanager.settingpressed=true;
						googleAnalytics.LogEvent ("Setting", "Setting", "Setting",1);
						
					}
				
					else
                    {
					// A tap while time is frozen by the start screen, and not by the pause menu,
					// starts play and hides both start objects.
					if(Time.timeScale == 0 && !pause)
					{
						PlayerPrefs.SetInt("isturnOnHelper",0);
						Time.timeScale=1;
						if(start_obj.activeSelf)
						{
							start_obj.SetActive(false);
							start_obj_mirror.SetActive(false);
						}
					}
					
					// skip  jump
					if(pause ||  skipjump >0){
						return  ;
						
					}
					
					step -- ;
					
					skipjump= 0.2f;
					
					if(step <0){
						helplabel=false;
					}
					
					// Both branches play the same jump sound. Only the isLeft toggle differs, and
					// Update reads it to choose the target wall.
					calljump = true;
					
					
					if(isLeft==true){
						
						sounds.createSoundPlayerJump();
						
						isLeft=false;
						
						
						
						
					}else{
						sounds.createSoundPlayerJump();
						
						isLeft=true;
						
					}
					}
				}
				else{
				// Same as the hit branch above, for a tap that hits no collider. This path also
				// restarts the music when "isturnOnMusic" is 1.
				if(Time.timeScale == 0 && !pause)
				{
					PlayerPrefs.SetInt("isturnOnHelper",0);
					if(PlayerPrefs.GetInt("isturnOnMusic")==1)
						bgsound.Play ();
					Time.timeScale=1;
					if(start_obj.activeSelf)
					{
						start_obj.SetActive(false);
						start_obj_mirror.SetActive(false);
					}
				}
				
				// skip  jump
				if(pause ||  skipjump >0){
					return  ;
					
				}
				
				step -- ;
				
				skipjump= 0.2f;
				
				if(step <0){
					helplabel=false;
				}
				
				calljump = true;
				
				
				if(isLeft==true){
					
					sounds.createSoundPlayerJump();
					
					isLeft=false;
					
					
					
					
				}else{
					
					sounds.createSoundPlayerJump();
					
					isLeft=true;
					
				}
				}
			}
			
			
		}
    
    
	}
	
	/// <summary>
	/// Shows the play-again menu only when no other overlay is up: rating, shop, bet, buy-gem or
	/// save-me. Repeated calls just activate it again.
	/// </summary>
	void GameOver()
	{
		if (!gameEndMenu.isShowRating && iscloseshop && !betting.activeSelf && !askforbuygem_obj.activeSelf && !savemebtn.activeSelf)
		{
			
			playAgainMenu.SetActive(true);
		}
	}
	
	/// <summary>
	/// Runs on every GUI event, which can be several times a frame. The matrix scales a 320 by 480
	/// layout to the screen: on 640 by 960 the ratio is 2, so the resume Rect(80,305,100,70) maps
	/// to pixels 161 to 361 across and 611 to 751 down, with the 1-pixel shift coming from the
	/// translation.
	/// </summary>
	void OnGUI()
	{
		
		var initialRatio = new Vector2( 320f, 480f);
		var ratio = new Vector2(Screen.width/initialRatio.x, Screen.height/initialRatio.y); //    scale size
		
		var screenInfo = Matrix4x4.identity;
		screenInfo.SetTRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(ratio.x, ratio.y, 1)); //    scale width height and depth 
		GUI.matrix = screenInfo;
		
		
		
		// After a settled bet, the play-again menu waits until the bet result panel has closed.
		if(thongbaovaostopgame){
			
			
			
			if(!failedbet_obj.activeSelf){
				
				
				
				GUI.skin.label.fontSize= 16;
				
				
				
				GameOver();
				
				
			}
			
			
			
			
		}
		
		
		
		// While the help label is up and no bet is running, the start screen is kept shown and the
		// pause button hidden.
		if(helplabel == true && !datcuoc){
			if(delayloading<0 || delayloading ==2){
				if(!startmanager.changehero){
					Time.timeScale = 0;
				}
			}
			if(!start_obj.activeSelf)
			{
				
				start_obj.SetActive(true);
				start_obj_mirror.SetActive(true);
				
				pause_btn.SetActive(false);
			}
		
		}
		
		// The first jump has happened, so the help label goes and the score display is turned on.
		if(!pause && step < 0){
			
			
			helplabel = false;
			if(!checkscore.activeSelf && !istutorial  && health >0 && iscloseshop )
			{
				checkscore.SetActive(true);
			}
			else if(health >0 && iscloseshop &&  !checkGameController.activeSelf){
				
				checkGameController.SetActive(false);
				
			}
			
		}
		
		
		// Save-me and game-over handling while dead. An accepted bet or an open shop skips
		// straight to the last branch.
		if(!hoanthanhdatcuoc && !enableshop && health <=0)
		{
			int gems=PlayerPrefs.GetInt("keydiamond");
			if(numgemtosubdisplay.text==string.Empty)
				numgemtosubdisplay.text=numgemneedtosub.ToString();
			// Save-me is offered only at a score of 100 or more, when it was not skipped or
			// already used, and while the buy-gem panel and blocksaveme are both off.
			if(health<=0 && !playAgainMenu.activeSelf   && scoreDisplayer.score>= 100  && !skipvungle && !endvungle && !askforbuygem_obj.activeSelf &&  !askbuygem.iscallshopno &&  !blocksaveme){
				
				if(!savemebtn.activeSelf)
				{
					savemebtn.SetActive(true);
					
					// On a device with neither Unity Ads nor VunglePlugin ready, the button's
					// first child is hidden.
					if(!Application.isEditor && !Advertisement.isReady() && !VunglePlugin.isAdAvailable())
					{
						savemebtn.transform.GetChild(0).transform.gameObject.SetActive(false);
					}
					
						
				}
				
				// saveme_btn sets these one-shot flags, and each is cleared here as soon as it is
				// read. The paid path needs the stored gems to cover numgemneedtosub, otherwise
				// the buy-gem panel replaces the button.
				if(saveme_btn.savemepressed)
				{
					saveme_btn.savemepressed=false;
					if(gems >=numgemneedtosub)
					{
						
						callsaveme();
						
						
					}else{
						
						if(!askforbuygem_obj.activeSelf)
						{
							savemebtn.SetActive(false);
							askforbuygem_obj.SetActive(true);
						}
						
					}
					
				}else
					if(saveme_btn.savemefreepressed)
				{
					saveme_btn.savemefreepressed=false;
					numgemneedtosub=2;
					
					if(Advertisement.isReady())
					{
						ShowOptions option =new ShowOptions();
						option.resultCallback+= (ShowResult resulf) =>
						{
							
							if (resulf==ShowResult.Finished)
							{ 
								PlayerPrefs.SetFloat("savescore",scoreDisplayer.score);
							PlayerPrefs.SetInt("isloadsavescore",1);
								if(pause_btn.activeSelf)
								pause_btn.SetActive(false);                        
								Invoke ("restartgame", 0f);
								
								endvungle=true;
								skipcheckvungle=true;
							}else if(resulf==ShowResult.Skipped)
							{ 
								
								savemebtn.SetActive(false);
								skipcheckvungle=true;
								skipvungle=true;
								GameOver();
							}
							
							
						};
						
						
						Advertisement.Show(null,option);
					}else 
						if(VunglePlugin.isAdAvailable() && !skipcheckvungle)
					{
						VunglePlugin.VungleShow();
						iscallsaveme=true;
					}
				}else
					if(saveme_btn.isskipsaveme)
				{
					
					saveme_btn.isskipsaveme=false;
					savemebtn.SetActive(false);
					skipvungle=true;
					GameOver();
					
				}
				
				if(pause_btn.activeSelf){
					pause_btn.SetActive(false); 
				}
				
			}
			else if(health <=0 && !endvungle){
				
				
				if(!askforbuygem_obj.activeSelf  || askbuygem.iscallshopno)
				{
					if(askbuygem.iscallshopno)
					{
						askforbuygem_obj.SetActive(false);
						askbuygem.iscallshopno=false;
					}
					
					Invoke ("GameOver", 2.0f);
				}
			}
		}else if(health <=0)
		{
			Invoke ("GameOver", 2.0f);
		}
		
		
		// Pause menu: the settings form plus an invisible resume button drawn with myguistyle.
		// iscallresume keeps it from reacting again while the countdown runs.
		if(pause == true && !iscallresume)
		{
			if(!enableshop){
				GUI.skin.label.font = myfont;
				if(!setting_form.activeSelf){
					setting_form.SetActive(true);
				}
				
				start_obj.GetComponent<Canvas>().enabled=false;
				
				if(GUI.Button(new Rect(80,305,100,70),"",myguistyle))
				{
					Debug.Log ("call resume");
					
					
					iscallresume=true;
					gameEndMenu.callsetting = false;
					setting_form.SetActive(false);
					SoundController.createSoundButton();
					
					
					// During live play, resuming goes through callresume's countdown. Otherwise,
					// such as on the play-again screen, the game resumes at once.
					time =4;
					if(!playAgainMenu.activeSelf){
						
						if(checkGameController.activeSelf)
						{
							StartCoroutine( callresume());
						}else{
							
							iscallresume=false;
							
							start_obj.GetComponent<Canvas>().enabled=true;
							
							
							Time.timeScale = 1;
							sounds.createSoundPower(stateHero);
							pause_btn.SetActive(true); 
							pause=false;
						}
						
						
					}else {
						
						
						iscallresume=false;
						
						start_obj.GetComponent<Canvas>().enabled=true;
						
						
						Time.timeScale = 1;
						sounds.createSoundPower(stateHero);
						pause_btn.SetActive(true); 
						pause=false;
						
					}
				}
				
			}
			
			
		}else if(enableshop == true && health ==0  || failedbet_obj.activeSelf){
			
			playAgainMenu.SetActive(false);
			
			
		}
		
		GUI.matrix= Matrix4x4.identity;  //undo all scales take us back to the gui in terms of screen pixels
		
	}
	
	/// <summary>
	/// Pads to two digits: 5 gives "05" and 12 stays "12".
	/// </summary>
	public string LeadingZero (int n) {
		
		return n.ToString().PadLeft(2, '0');
		
	}
	
	
	
	/// <summary>
	/// Resume countdown. It waits on DateTime.Now because Time.timeScale is 0 here and scaled waits
	/// such as WaitForSeconds would never finish. Starting from time 4, the tip text shows 3, 2, 1
	/// and then empty over four seconds before play resumes.
	/// </summary>
	IEnumerator callresume() {
		
		while (time > 0)
		{
			
			DateTime timeToShowNextElement = DateTime.Now.AddSeconds(1);
			while (DateTime.Now < timeToShowNextElement)
			{
				yield return null;
			}
			
			
			
			if(time!=1)
			{
				
				tipsmes.text=(time-1).ToString();
			}else{
				tipsmes.text=string.Empty;
			}
			
			
			time--;
			
		}
		if(PlayerPrefs.GetInt("isturnOnMusic")==1)
		bgsound.Play ();
		iscallresume=false;
		// Gives three seconds of grace from enemy1 and enemy2 hits after resuming.
		neverdiecount=3f;
		
		start_obj.GetComponent<Canvas>().enabled=true;
		
		
		Time.timeScale = 1;
		sounds.createSoundPower(stateHero);
		pause_btn.SetActive(true);
		
		pause=false;
		
	}
	/// <summary>
	/// Paid save-me: subtracts the current cost from the stored gems, doubles the next cost (1,
	/// then 2, then 4), and stores the score with the load flag so Start restores it. endvungle
	/// stops OnGUI from offering save-me again before the reload.
	/// </summary>
	void callsaveme()
	{
		googleAnalytics.LogEvent ("Saveme","GamePlay","Saveme",1);
		int diamondtosub=PlayerPrefs.GetInt("keydiamond");
		PlayerPrefs.SetInt("keydiamond",diamondtosub- numgemneedtosub);
		
		
		
		numgemneedtosub*=2;
		
		
		
		
		PlayerPrefs.SetFloat("savescore",scoreDisplayer.score);
		PlayerPrefs.SetInt("isloadsavescore",1);
		if(pause_btn.activeSelf)
			pause_btn.SetActive(false);                    
		// A 0 s Invoke runs the reload on a later frame, after this GUI pass has finished.
		Invoke ("restartgame", 0f);
		endvungle=true;
	}
	/// <summary>
	/// Rewarded gem. The gem count is read before the ad plays, and both a finished and a skipped
	/// Unity Ads result store that value plus one. With VunglePlugin the reward is granted in
	/// OnVungleEnd through iscalleargems, and in both paths the current time is stored as a binary
	/// DateTime string.
	/// </summary>
	void calleargems()
	{
		googleAnalytics.LogEvent ("EarnGem","PressEarnGem","EarnGem",1);
		int currentgem=PlayerPrefs.GetInt("keydiamond");
		if(Advertisement.isReady())
		{
			PlayerPrefs.SetString("checkpointEarGemday", DateTime.Now.ToBinary().ToString());
			ShowOptions option =new ShowOptions();
			option.resultCallback+= (ShowResult resulf) =>
			{
				
				if (resulf==ShowResult.Finished)
				{ 
					// earned
					PlayerPrefs.SetInt("keydiamond",currentgem+1);
					isEarnedGems =true;
				}else if(resulf==ShowResult.Skipped)
				{ 
					PlayerPrefs.SetInt("keydiamond",currentgem+1);
					isEarnedGems =true;
				}
				
				
			};
			
			
			Advertisement.Show(null,option);
		} else
			if(VunglePlugin.isAdAvailable())
		{
			PlayerPrefs.SetString("checkpointEarGemday", DateTime.Now.ToBinary().ToString());
			iscalleargems=true;
			VunglePlugin.VungleShow();
			
			
		}
	}
	// Use this for initialization
	void Start () {
		// Start runs on every scene load, including save-me restarts, and seeds PlayerPrefs
		// defaults only for keys that are missing: 1000 coins, 10 gems, 1000 elo and so on.
		googleAnalytics.LogScreen("Gameplay");
		
		
		if(!PlayerPrefs.HasKey("tutorial"))
        {
			istutorial= true;
        }
		
		if(!PlayerPrefs.HasKey("countRating"))
        {
            PlayerPrefs.SetInt("countRating",1);
        }
        if(!PlayerPrefs.HasKey("rating"))
        {
            PlayerPrefs.SetInt("rating",0);
        }
        if(!PlayerPrefs.HasKey("keysu"))
        {
            PlayerPrefs.SetInt("keysu",1000);
			PlayerPrefs.SetInt("newUser",0);
        }
        if(!PlayerPrefs.HasKey("keydiamond"))
        {
            PlayerPrefs.SetInt("keydiamond",10);
        }
        if(!PlayerPrefs.HasKey("elo"))
        {
            PlayerPrefs.SetInt("elo",1000);
        }
		// Must run before health and pets are used. It either rebuilds the kept pets after a
		// save-me reload or empties the static list.
		CreateKey();
        if(!PlayerPrefs.HasKey("achievement"))
        {
            PlayerPrefs.SetInt("achievement",1000);
        }
		
		if(timeshowAds ==0)
			timeshowAds=Time.unscaledTime;
		
		
		
		
		// Without the no-ads key, a banner and an interstitial are requested, with the banner
		// hidden at once.
		if(!PlayerPrefs.HasKey("isnoadsdata"))
		{
			
			RequestBanner(); 
			
			bannerView.Hide();
			
			RequestInterstitial();
		}else{
			disableads= true;
			
		}
		iscloseshop= true;
		
		if(PlayerPrefs.HasKey("keysu"))
		{
			su =PlayerPrefs.GetInt("keysu");
		}
		if(PlayerPrefs.HasKey("keydiamond"))
		{
			diamonds=PlayerPrefs.GetInt ("keydiamond");
		}
		
		// A nonzero "isturnOnHelper" hides the help label from the start.
		if(PlayerPrefs.GetInt("isturnOnHelper")!=0){
			
			helplabel=false;
			
		}
		
		
		//Continue playing
		
		
		if(PlayerPrefs.HasKey("isloadsavescore"))
		{        
			// A save-me restart restores the stored score, and VunglePlugin is initialised only
			// when no saved score is being loaded on Android.
			if(PlayerPrefs.GetInt("isloadsavescore")==1)
			{
				Debug.Log ("save called!");
				scoreDisplayer.score=PlayerPrefs.GetFloat("savescore");
			}
			else
				if(Application.platform == RuntimePlatform.Android && cansaveme)
			{  
					Debug.Log ("call vungle!");
				VunglePlugin.VungleInit("YOUR_VUNGLE_APP_ID", gameObject);  
				
				isshowvungle=true;
                
				
			}
		}
		else
			if(Application.platform == RuntimePlatform.Android && cansaveme)
		{
			Debug.Log ("call vungle!");
			
			VunglePlugin.VungleInit("YOUR_VUNGLE_APP_ID", gameObject); 
			
			isshowvungle=true;
                       
			
		}
		
		
		if(PlayerPrefs.HasKey("isturnOnMusic"))
		{ 
			
			
			
			
			
			
			
		}else{
			PlayerPrefs.SetInt("isturnOnMusic",1);
			
		}
		
		if(PlayerPrefs.HasKey("isturnOnSound"))
		{ 
			if(PlayerPrefs.GetInt("isturnOnSound")==0){
				
				
				soundcontrolobj.SetActive(false);
				
				
			}else{
				
				soundcontrolobj.SetActive(true);
				
			}
		}else{
			
			PlayerPrefs.SetInt("isturnOnSound",1);
			soundcontrolobj.SetActive(true);
		}
		
		
		
		
		// Static fields survive a reload, so side, time scale, health and blocksaveme are reset
		// here for the new run.
		if(isLeft==false)
		{
			isLeft=true;
		}
		Time.timeScale=1;
		health=1;
		blocksaveme=false;
		
		// Uses the legacy Animation component; both jump clips play at animSpeed.
		myAnimation=gameObject.animation;
		myAnimation[ "leftToRightJump"].speed =    animSpeed;
		myAnimation["rightToLeftJump"].speed =     animSpeed;
		thisTransform = transform;
		
		
	}
	
	/// <summary>
	/// Shows the power effect on the hero and each pet. powerEnable records that it is visible, so
	/// Update's blinking toggles only on a change.
	/// </summary>
	void  effpower()
	{
		
		
		if(!powereff_obj.activeSelf)
		{
			powereff_obj.SetActive(true);
		}
		powerEnable=true;
		
		
		
		foreach(Suporter su in suporter){
			
			su.PC.effPowerEnable(su.petNumber);
			
		}
	}
	
	/// <summary>
	/// Turns the power effect off on the hero and every pet and clears powerEnable, despite the
	/// method's name.
	/// </summary>
	void enableeff()
	{
		
		
		if(powereff_obj.activeSelf)
		{
			powereff_obj.SetActive(false);
		}
		powerEnable= false;
		
		foreach(Suporter su in suporter){    
			
			
			
			su.PC.effPowerDisable();
			
			
			
		}
	}
	
	/// <summary>
	/// Each power pickup first undoes whatever other state is active, then sets its own state and
	/// duration. Power lasts 30 s, and DelayTimescale raises time to 2x after 2 s.
	/// </summary>
	void Power()
	{
		if (stateHero == StateHero.bigMonster) {
			DisableBigmonster ();
		}
		
		if(stateHero ==StateHero.invisibleHero)
		{
			ResetSkinInvi ();
		}
		if(stateHero==StateHero.goldMonster)
		{
			ResetSkinGold();
		}
		if (stateHero == StateHero.magicLight) {
			magicLight.SetActive (false);
		}
		stateHero =StateHero.power;
		sounds.createSoundPowerEnable (stateHero);
		
		timePower = 30;
		StartCoroutine (DelayTimescale());
		sounds.createSoundPower (stateHero);
		startPower[0].SetActive(true);
		effpower();
		
	}
	
	/// <summary>
	/// Invisible lasts 20 s at 1.5x time. OnTriggerEnter ignores every enemy while it is active.
	/// </summary>
	void Invisible()
	{
		if (stateHero == StateHero.bigMonster) {
			DisableBigmonster ();
		}
		if (stateHero == StateHero.goldMonster) {
			ResetSkinGold ();
		}
		if (stateHero == StateHero.magicLight) {
			magicLight.SetActive (false);
		}
		if (stateHero == StateHero.power) {
			enableeff ();	
		}
		sounds.createSoundPowerEnable (StateHero.invisibleHero);
		stateHero =StateHero.invisibleHero;
		
		timePower = 20;
		StartCoroutine (DelayTimescale());
		sounds.createSoundPower (stateHero);
		startPower[1].SetActive(true);
		ChangeSkinInvi ();
		
		
	}
	
	/// <summary>
	/// Lasts 45 s at 3x time. Update moves the hero to the centre and shows magicLight.
	/// </summary>
	void MagicLight()
	{
		if (stateHero == StateHero.bigMonster) {
			DisableBigmonster ();
		}
		if (stateHero == StateHero.invisibleHero) {
			ResetSkinInvi ();
		}
		if(stateHero ==StateHero.goldMonster)
		{
			ResetSkinGold ();
		}
		if (stateHero == StateHero.power) {
			enableeff ();
		}
		
		sounds.createSoundPowerEnable (StateHero.magicLight);
		stateHero =StateHero.magicLight;
		
		timePower = 45;
		StartCoroutine (DelayTimescale());
		sounds.createSoundPower (stateHero);
		magicLight.SetActive(true);
	}
	
	/// <summary>
	/// Coroutine started by name. The 1 s of undie covers the wait before the state switches; then
	/// the giant form shows, and after another 1.2 s the hero skin changes and the pets are hidden.
	/// </summary>
	IEnumerator BigMonster()
	{
		if (stateHero == StateHero.invisibleHero) {
			ResetSkinInvi ();
		}
		if(stateHero ==StateHero.goldMonster)
		{
			ResetSkinGold ();
		}
		if (stateHero == StateHero.magicLight) {
			magicLight.SetActive (false);
		}
		if (stateHero == StateHero.power) {
			enableeff ();
		}
		sounds.createSoundPowerEnable (StateHero.bigMonster);
		startPower[3].SetActive(true);
		undie = 1.0f;
		yield return new WaitForSeconds(1.0f);
		stateHero = StateHero.bigMonster;
		bigMonster.SetActive(true);
		timePower = 20;
		sounds.createSoundPower (stateHero);
		rope.SetActive(false);
		yield return new WaitForSeconds(1.2f);
		
		hero.ChangeSkinBigmonster();
		SuportParent.SetActive(false);
		
		
	}
	
	/// <summary>
	/// Lasts 20 s with no change to time scale. Subtracting Vector3.back moves each contact effect
	/// one unit towards +z, in front of the hero and each pet.
	/// </summary>
	void GoldMonster()
	{
		if (stateHero == StateHero.bigMonster) {
			DisableBigmonster ();
		}
		if (stateHero == StateHero.invisibleHero) {
			ResetSkinInvi ();
		}
		if(stateHero ==StateHero.magicLight)
		{
			magicLight.SetActive(false);
		}
		if(stateHero ==StateHero.power)
		{
			enableeff();
		}
		sounds.createSoundPowerEnable (StateHero.goldMonster);
		stateHero =StateHero.goldMonster;
		timePower = 20;
		sounds.createSoundPower (stateHero);
		startPower[2].SetActive(true);
		ChangeSkinGold();
		foreach(Suporter su in suporter){
			createEffectContact(10,su.sp.transform.position - Vector3.back);
		}
		createEffectContact(10,transform.position - Vector3.back);
		
	}
	
	/// <summary>
	/// Undoes the giant form: pets, rope and skin come back, resetPet lays the pets out again, and
	/// effect 11 plays at bigmonster.pos.
	/// </summary>
	void DisableBigmonster()
	{
		bigMonster.SetActive(false);
		SuportParent.SetActive(true);
		hero.ResetSkinBigmonster ();
		rope.SetActive(true);
		resetPet();
		createEffectContact (11, bigmonster.pos - Vector3.back);
	}
	
	/// <summary>
	/// Waits 2 scaled seconds and then sets the time scale for whichever state is active by then.
	/// goldMonster, bigMonster and normal leave it unchanged.
	/// </summary>
	IEnumerator DelayTimescale()
	{
		yield return new WaitForSeconds(2);
		if (stateHero == StateHero.invisibleHero) {
			Time.timeScale = 1.5f ;	
		} else if (stateHero == StateHero.power) {
			Time.timeScale = 2f ;	
		} else if (stateHero == StateHero.magicLight) {
			Time.timeScale = 3f ;
		}
		
	}
	void ChangeSkinInvi()
	{
		hero.ChangeSkinInvi();
		foreach(Suporter su in suporter){
			su.CSP.ChangeSkinInvi();
		}
	}
	
	void ResetSkinInvi()
	{
		
		hero.ResetSkinInvi();
		foreach(Suporter su in suporter)
		{
			su.CSP.ResetSkinInvi();
		}
		
		
	}
	
	/// <summary>
	/// Shares powerEnable with the power effect. Update's gold blinking reads it to know whether
	/// the gold skin is on.
	/// </summary>
	void ChangeSkinGold()
	{
		powerEnable = true;
		hero.ChangeSkinGold();
		foreach(Suporter su in suporter){
			su.CSP.ChangeSkinGold();
		}
	}
	
	/// <summary>
	/// Clears powerEnable and returns the hero and each pet to its own skin through ChangeSkinName.
	/// </summary>
	void ResetSkinGold()
	{
		powerEnable = false;
		hero.refresh();
		foreach(Suporter su in suporter)
		{
			su.CSP.ChangeSkinName(su.petNumber);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Update order matters. The power timer runs first, then movement, then Cast (so a tap
		// moves the hero from the next frame), then the polling of flags from other scripts.
		timePower -= Time.deltaTime;
		if (stateHero != StateHero.normal) {
			// On expiry, the active state is undone, the state returns to normal with time at 1x,
			// and undie gives one more second of protection.
			if (timePower < 0) {
				
				if (stateHero == StateHero.magicLight) {
					magicLight.SetActive (false);
				}
				if(stateHero ==StateHero.power){
					enableeff();
				}
				
				if(stateHero ==StateHero.goldMonster){
					
					ResetSkinGold();
					
					
				}
				if (stateHero == StateHero.invisibleHero) {
					ResetSkinInvi ();
				} if (stateHero == StateHero.bigMonster) {
					DisableBigmonster ();
				}
				stateHero = StateHero.normal;
				sounds.createSoundPower (stateHero);
				Time.timeScale = 1;
				magicLight.SetActive(false);
				undie = 1.0f;
			}else if(stateHero == StateHero.power && timePower < 8.0f){
				if(timePower %0.8f >0.4f && !powerEnable)
				{sounds.createSoundPowerDisable (stateHero);
					effpower();
					
				}else if(timePower %0.8f<=0.4f && powerEnable)
					enableeff();
				
			}else if(stateHero == StateHero.magicLight && timePower < 12.0f){
				undie = 1.0f;
			}else if(stateHero == StateHero.goldMonster && timePower < 4.0f){
				if(timePower %0.4f >0.2f && !powerEnable){
					ChangeSkinGold();
					sounds.createSoundPowerDisable (stateHero);
				}else if(timePower %0.4f<=0.2f && powerEnable){
					ResetSkinGold();
				}
				
				
				
			} else {
				if (stateHero == StateHero.magicLight) {
					transform.position= Vector3.MoveTowards (transform.position, new Vector3(0, -10, -9), Time.deltaTime*50);
					rope.transform.position = transform.position+Vector3.left*20;
				}
				
				if (stateHero == StateHero.bigMonster) {
					if (transform.position.y - bigmonster.pos.y > 10) {
						transform.position = Vector3.MoveTowards (transform.position, new Vector3 (-20, transform.position.y, transform.position.z), Time.deltaTime * 120);
					} else {
						transform.position = Vector3.MoveTowards (transform.position, bigmonster.pos, Time.deltaTime * 50);
					}
					rope.SetActive (false);
				}
			}
		}
		
		
		// Alternates direction each second of game time. With top at -16 in the falling half,
		// d(top)/dt = -(top+18), so after one second top is about -17.26, easing towards -18; the
		// rising half eases towards -14.
		if(Time.time%2>1)
		{
			top =top -Time.deltaTime* Mathf.Abs (top+18);
		}else{
			top =top +Time.deltaTime* Mathf.Abs (top+14);
		}
		
		
		
		// Places the rope from the hero's x: at -16 it goes to -24, at 16 to -40 and at -20 to
		// -22.
		if (transform.position.x < -14) {
			if (transform.position.x > -18) {
				rope.transform.position = new Vector3 (transform.position.x-8, transform.position.y, transform.position.z - 1);
			} else {
				rope.transform.position = new Vector3 (-32 - 0.5f * transform.position.x, transform.position.y, transform.position.z - 1);
			}
		} else {
			rope.transform.position = new Vector3 (-32 - 0.5f * transform.position.x, transform.position.y, transform.position.z - 1);
		}
		
		
		// While time is frozen, music is stopped and the power sound is set to the normal state
		// every frame.
		if(Time.timeScale==0)
		{
			
			bgsound.Stop();
			sounds.createSoundPower(player.StateHero.normal); 
		}
		if (!PlayerPrefs.HasKey("tutorial"))
		{
			posplay = transform.position.x;
		}
		
		if(PlayerPrefs.GetInt("isturnOnSound")==0){
			
			
			soundcontrolobj.SetActive(false);
			
			
		}else{
			
			soundcontrolobj.SetActive(true);
			
		}
		// The store asked to reopen the shop. This is handled like the changhero button, and the
		// flag is consumed.
		if(storecontroller.callbackshop)
		{
			
			stopGameHide ();
			start_obj.GetComponent<Canvas>().enabled=false;
			
			Debug.Log ("call back!!");
			startmanager.callshop= true;
			iscloseshop = false;
			bgsoundobj.SetActive(false);
			storecontroller.callbackshop=false;
			
		}
		
		
		
		
		
		// Once Unity Ads has been ready, isreadytoeargem stays true for this component's lifetime;
		// until then it is set false every frame.
		if(!checkads && Advertisement.isReady())
		{
			isreadytoeargem=true;
			checkads=true;
		}else if(!checkads)
		{
			isreadytoeargem=false;
		}
		
		undie -= Time.deltaTime;
		
		if(health <0)
			checkGameController.SetActive(false);
		
		if(PlayerPrefs.HasKey("tutorial") && !checkscore.activeSelf && checkGameController.activeSelf && health >0 )
		{
			
			checkscore.SetActive(true);
		}

		// Counted in unscaled time and clamped at 0.
		if (neverdiecount > 0)
			neverdiecount -= Time.unscaledDeltaTime;
		if(neverdiecount<0)
			neverdiecount =0;

		// During the jump cooldown, readyattack is consumed once to show the attack skin, except
		// in magicLight. When the cooldown ends it is raised again.
		if (skipjump>0)
		{
			if (readyattack) {
				readyattack = false;
				if (stateHero != StateHero.magicLight) {
					hero.ChangeSkinAttack();
				}}

			skipjump-=Time.deltaTime;
		}

		if (skipjump<0)
		{
			readyattack= true;
			skipjump=0;

		}
		
		
		// Moves at 70 units/s towards top on the left or 16 on the right. The jump ends once the
		// hero passes -14 or 15.5; the slash shows during the jump except in goldMonster.
		// magicLight and bigMonster use their own movement.
		if(calljump == true && !pause && health >0){
			
			
			if((transform.position.x > 15.5f && !isLeft) || (transform.position.x < -14f && isLeft)){
				
				calljump=false;
				slash_obj.SetActive(false);
				
			}
			else if(stateHero != StateHero.goldMonster)  slash_obj.SetActive(true);
			
			if(isLeft)
			{
				if(stateHero!=StateHero.magicLight && stateHero != StateHero.bigMonster)
				transform.position= Vector3.MoveTowards( transform.position, new Vector3(top, -10, -9 ), 70 *Time.deltaTime);
				
			}else {
				
				if(stateHero!=StateHero.magicLight && stateHero !=StateHero.bigMonster)
				transform.position= Vector3.MoveTowards( transform.position, new Vector3(16, -10, -9 ), 70 *Time.deltaTime);
				
			}
			
			
			
			
		}
		
		
		// At rest on the right, the hero is pinned to (16,-10,-9).
		if(calljump == false && !isLeft && stateHero != StateHero.bigMonster)
		{
			//isleft false
			transform.position = new Vector3(16, -10, -9 );
			
		}
		
		
		Cast();
		
		
		// At rest on the left during play, the hero follows the swaying top target.
		if(!calljump && isLeft && checkGameController != null && checkGameController.activeSelf)
			transform.position = Vector3.MoveTowards( transform.position, new Vector3(top, -10, -9 ), 70*Time.deltaTime);
		
		
		
		// Brings the start canvas back once the shop has closed, unless the settings form is open.
		if(iscloseshop && ! start_obj.GetComponent<Canvas>().enabled && !setting_form.activeSelf)
		{
			
			start_obj.GetComponent<Canvas>().enabled = true;
			
			
		}
		
		
		
		
		// Recomputed every frame: true when Unity Ads is ready, or on Android when VunglePlugin
		// has an ad.
		isAdsReady=false;
		
		
		if(Advertisement.isReady()){
			
			isAdsReady=true;
			
		}else 
			if(Application.platform == RuntimePlatform.Android && VunglePlugin.isAdAvailable())
		{
			isAdsReady=true;
			
		}
		
		// One-shot request from another script; it is cleared before calleargems runs.
		if(eargempressed){
			eargempressed= false;
			
			
			
			calleargems();
		}
		
		// The start screen keeps time frozen every frame. The pause button returns only in live
		// play after the help label is gone.
		if (start_obj.activeSelf) {
			Time.timeScale = 0;
			if (pause_btn.activeSelf) {
				pause_btn.SetActive (false);
			}
		} else if (Time.timeScale > 0 && health > 0 && !helplabel) {
			pause_btn.SetActive (true);
		}
		
		
		
		
		
		
		
		// gameEndMenu raises checktruecacuoc to open the bet screen, and time freezes while it is
		// shown. The target is floor(bestScore × 0.15) × 10, so a best score of 1234 gives 185 ×
		// 10 = 1850.
		if( pause == false && gameEndMenu.checktruecacuoc){
			
			
			datcuoc=true;
			
			start_obj.SetActive(false);
			
			Time.timeScale=0;
			
			betting.SetActive(true);
			start_obj_mirror.SetActive(false);
			
			int setdat=(int)(PlayerPrefs.GetFloat("bestScore")*0.15f)*10;
			
			
			targetbetvalue.text= "RUN OVER "+ setdat+ " TO DOUBLE COINS."; 
			
			
			if(datcuoc){
				
				// YesBettClick sets these from the bet panel. Either answer unfreezes time and
				// clears checktruecacuoc so this block stops, and callresuftbet clears the click
				// flags when the run ends.
				if(YesBettClick.yesBettClickCheck){
					
					
					if(checkloadLevel ){
						restartgame();
						checkloadLevel =false;
					}
									
					 betting.SetActive(false);
					 Time.timeScale=1;
					 hoanthanhdatcuoc =true;
					
					gameEndMenu.checktruecacuoc=false;
					
				}else if(YesBettClick.noBettClickCheck){
					
					
					betting.SetActive(false);
					Time.timeScale=1;
					hoanthanhdatcuoc =false;
					
					if(checkloadLevel ){
						restartgame();
						checkloadLevel =false;
					}
					
					
					
					
					  
					gameEndMenu.checktruecacuoc=false;
				}
				
				if(!bgsound.isPlaying && Time.timeScale>0){
					
					
					
					
					bgsound.Play();
					
					
				}
				
				
			}
			
			
			playAgainMenu.SetActive(false);
		}
		
		positionPlayer= transform.position;
		if(playAgainMenu.activeSelf)
			this.pausebtn.SetActive(false);
		
		
		// Dead with the shop closed: the main camera is ensured on and enableshop is cleared.
		if(iscloseshop && health <=0)
			
		{
			
			
			if(!maincam_obj.activeSelf)
			{
				maincam_obj.SetActive(true);
			}
			
			enableshop=false;
		}
		
		
		// Escape, which is the Android back button, pauses the same way as the Pause button, but
		// not on the start screen.
		if (Input.GetKeyDown(KeyCode.Escape) && !pause && !start_obj.activeSelf)
		{
			pause = true;
			
			Time.timeScale = 0;
			
			pause_btn.SetActive(false);
			checkPreAndroid =true;
		}
		
		
		if(undame>0)
		{
			undame -=Time.deltaTime;
			if(undame<=0)
			{
				undame=0;
			}
		}
		
		// Pets numbered 4 and above cool down. The skin's cooldown look is switched off only on
		// the frame the value crosses 0: with coolDown 0.01 and a frame of 0.016, it becomes
		// -0.006, and -0.006 + 0.016 > 0, so it fires once.
		foreach(Suporter su in suporter)
		{
			if(su.petNumber>=4)
			{
				su.coolDown -= Time.deltaTime;
				if (su.coolDown < 0 && su.coolDown + Time.deltaTime > 0)
				{
					su.CSP.ChangeSkinCoolDown(false);
				}
				
			}
		}
		
	}

	/// <summary>
	/// After a save-me reload, the kept list entries get new pet objects; otherwise the list is
	/// emptied so the run starts without pets.
	/// </summary>
	void CreateKey() {
		if(PlayerPrefs.GetInt("isloadsavescore")==1)
					PetSaveme();
		else suporter.Clear ();
	}
	

		

	/// <summary>
	/// Makes a fresh pet object for each kept entry and attaches it under SuportParent to follow
	/// the hero. Each pet's delay is (index+1) × 0.05, so the second pet lags 0.1 s.
	/// </summary>
	void PetSaveme() {
		foreach (Suporter su in suporter) {
			su.sp = Instantiate (pet) as GameObject;
			su.createKey ();
			su.sp.transform.parent = SuportParent.transform;
			su.PC.targepos = transform;
			su.PC.timeskip =  (su.index+1)*0.05f;
			su.CSP.ChangeSkinName(su.petNumber);
			if(su.petNumber == 4)
			{
				su.sp.AddComponent("Suport4");
			}
		}
		resetPet ();
	}

	/// <summary>
	/// Only numbers 2 to 7 add a pet; 1 or anything else returns with nothing added. The new index
	/// is the count before adding, and the delay is (index+1) × 0.075, so a third pet (index 2)
	/// lags 0.225 s.
	/// </summary>
	public void addSuport(int n) {
		Suporter su = new Suporter();
		switch (n) {
		case 2:
			su = new Suporter2(pet);
			break;
		case 3:
			su = new Suporter3(pet);
			break;
		case 4:
			su = new Suporter4(pet);
			
			break;
		case 5:
			su = new Suporter5(pet);
			
			break;
		case 6:
			su = new Suporter6(pet);
			
			break;
		case 7:
			su = new Suporter7(pet);
			
			break;
		default:
			return;
		}
		// resetPet at the end places the new pet, recounts multiCoin and reapplies the current
		// power look.
		su.sp.transform.parent = SuportParent.transform;
		
		su.PC.targepos = transform;
		su.index = suporter.Count;
		su.PC.timeskip=(su.index+1)*0.075f;
		suporter.Add (su);
		su.CSP.ChangeSkinName(su.petNumber);
		if(su.petNumber == 4)
		{
			su.sp.AddComponent("Suport4");
		}
		resetPet ();
	}

	/// <summary>
	/// Returns false while in a power or while undie is positive, and the caller then keeps its
	/// pet. Otherwise the hit pet and every pet behind it leave the list and are set loose, and
	/// only the hit one is destroyed: with 5 pets and index 2 hit, indexes 4, 3 and 2 go and 2
	/// remain. It also returns true when spRemove is not in the list.
	/// </summary>
	public bool RemoveSuport(GameObject spRemove, string sDie) {
		if (stateHero != StateHero.normal || undie>0) {
			return false;		
		}
		if(sDie =="enemy3")
			this.sDie = 2;
		else this.sDie=1;
		foreach (Suporter su in suporter) {
			if(spRemove == su.sp)
			{
				for (int i=suporter.Count-1; i>=su.index; i--)
				{
					suporter[i].sp.GetComponent<petcontroller>().enabled=false;
					suporter[i].sp.GetComponent<treeTranslate>().enabled=true;
					suporter.RemoveAt(i);
				}
				if(this.sDie==1)
					createEffectPlayerDie(spRemove.transform.position);
				else if(this.sDie==2)
					createEffectContact(13,spRemove.transform.position);
				Destroy(spRemove);
				resetPet ();
				return true;
			}
		}
		return true;
	}
	public void die() {
	}
	
	/// <summary>
	/// The first number-3 pet takes the hit. RemoveAt uses its index, which resetPet keeps equal to
	/// its list position.
	/// </summary>
	void removeHealthPet() {
		foreach (Suporter su in suporter) {
			if(su.petNumber==3)
			{
				Debug.Log ("INDEXXX"+su.index);
				createEffectPlayerDie(su.sp.transform.position);
				
				
				Destroy(su.sp); 
				
				suporter.RemoveAt(su.index);
				// Pet number 3 acts as one extra life: losing it restores health to 1 instead
				// of ending the run.
				health =1;
				resetPet ();
				return;
			}
		}
		
		Endgame ();
	}

	/// <summary>
	/// Lays the pets out in a column below the hero. Up to 7 pets, spacing is 3, so the first sits
	/// 1.5 below and the second 4.5 below; with more, the column stays 21 units long, so 10 pets
	/// get 2.1 each.
	/// </summary>
	void resetPet() {
		if (suporter.Count <= 7) {
			spacing = 3;		
		} else if (suporter.Count>7) {
			spacing = 21f/suporter.Count;
		}
		int j = 0;
		// Each pet number 2 adds one to the coins per pickup, so two such pets give 3 coins per
		// coin.
		multiCoin = 1;
		
		foreach (Suporter su in suporter) {
			su.index =j;
			su.sp.transform.position = new Vector3(su.sp.transform.position.x, transform.position.y - spacing*(su.index+0.5f));
			su.PC.width = spacing*(su.index+0.5f);
			j++;
			if(su.petNumber==2)
			{
				multiCoin++;
			}
		}
		
		// After the layout, the magnet target is refreshed and the active power look is applied to
		// any new pets.
		CheckCollectCoin ();
		if(stateHero ==StateHero.power)
			effpower();
		if(stateHero ==StateHero.goldMonster)
		{
			ChangeSkinGold();
		}
		if(stateHero ==StateHero.invisibleHero)
		{
			ChangeSkinInvi();
		}
	}
	
	
	/// <summary>
	/// Not during goldMonster. The first number-4 pet off cooldown attacks through its Suport4
	/// component and waits 2 s; with none ready, CheckAttackEnemy3 is tried.
	/// </summary>
	public void CheckAttackEnemy1(GameObject enemy) {
		if(stateHero == StateHero.goldMonster) return;
		foreach(Suporter su in suporter){
			if(su.petNumber==4 && su.coolDown < 0){
				su.sp.GetComponent<Suport4>().Attack(enemy,gameObject.GetComponent<player>());
				su.coolDown = 2;
				return;
			}
		}
		CheckAttackEnemy3 (enemy);
	}
	
	/// <summary>
	/// The same as CheckAttackEnemy1 for a number-5 pet, which fires projectileSp5, with
	/// CheckAttackEnemy3 as the fallback.
	/// </summary>
	public void CheckAttackEnemy2(GameObject enemy) {
		if(stateHero == StateHero.goldMonster) return;
		foreach(Suporter su in suporter){
			if(su.petNumber==5 && su.coolDown < 0){
				StartCoroutine(AttackEnemy(su.sp , enemy.transform, projectileSp5));
				su.coolDown = 2;
				return;
			}
		}
		CheckAttackEnemy3 (enemy);
	}
	
	/// <summary>
	/// A number-6 pet fires projectileSp6 with a 5 s cooldown. With none ready, nothing happens.
	/// </summary>
	public void CheckAttackEnemy3(GameObject enemy) {
		if(stateHero == StateHero.goldMonster) return;
		foreach(Suporter su in suporter){
			if(su.petNumber==6 && su.coolDown < 0){
				StartCoroutine(AttackEnemy(su.sp , enemy.transform, projectileSp6));
				su.coolDown = 5;
				return;
			}
		}
		
	}
	

	/// <summary>
	/// The first number-2 pet becomes the magnet point. Without one, magnet is off.
	/// </summary>
	public void CheckCollectCoin() {
		foreach (Suporter su in suporter) {
			if(su.petNumber==2)
			{
				magnetposition=su.sp.transform;
				magnet=true;
				return;
			}			
		}
		magnet=false;
	}
		
	public void CheckDoubleCoin() {
		if(stateHero == StateHero.goldMonster) return;
		// The first number-2 pet only counts and shows no effect. Later ones call DoubleCoin with 0,
		// 1 and so on, which index effDoubleCoin, so that array needs one entry fewer than the
		// largest number of such pets.
		int j=1;
		foreach (Suporter su in suporter) {
			
			if(su.petNumber==2)
			{
				if(j>1)
				{
					DoubleCoin(su.sp, j-2);
				}
				j++;
			}			
		}
	}
	
	/// <summary>
	/// Enables the pet's attack behaviour, fires the projectile at the enemy 0.1 s later and shows
	/// the cooldown skin; Update turns that skin off when coolDown passes 0.
	/// </summary>
	IEnumerator AttackEnemy(GameObject sp, Transform enemy, GameObject projectile) {
		sp.GetComponent<PetAttack>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		GameObject fire =  Instantiate(projectile, sp.transform.position,Quaternion.identity) as GameObject;
		fire.GetComponent<AttackEnemy>().target = enemy;
		sp.GetComponent<ChangeSkinPet>().ChangeSkinCoolDown(true);
	}
	
	public void CollectCoin() {
		if(stateHero == StateHero.goldMonster) return;
		// magnetposition is set only when CheckCollectCoin found a number-2 pet, so this expects at
		// least one to exist.
		magnetposition.GetComponent<PetAttack>().enabled = true; 
	}

	/// <summary>
	/// The effect spawns 0.3 s later at the pet's position.
	/// </summary>
	void DoubleCoin(GameObject pet2, int n) {
		pet2.GetComponent<PetAttack>().enabled = true;
		StartCoroutine (createeffectDoubleCoin (n,pet2.transform)); 
	}

	/// <summary>
	/// The pet's collider is off for about 0.6 s so it cannot be hit mid-attack. The enemy check
	/// uses Unity's null test because the enemy may be destroyed during the waits.
	/// </summary>
	IEnumerator AttackEnemyMelee(GameObject sp, Transform enemy, GameObject projectile) {
		sp.collider.enabled = false;
		yield return new WaitForSeconds(0.2f);
		sp.GetComponent<ChangeSkinPet>().ChangeSkinAttack();
		createSoundAttack("pet4");
		yield return new WaitForSeconds(0.2f);
		if (enemy!=null)
		{
			createEffectEnemyDie(enemy.name, enemy.position);
			createCoinEnemy(enemy.name, enemy.position);
			Destroy(enemy.gameObject);
		}
		yield return new WaitForSeconds(0.2f);
		sp.collider.enabled = true;
		sp.GetComponent<ChangeSkinPet>().ChangeSkinCoolDown(true);
	}

	/// <summary>
	/// Lets other scripts push a collider through the same contact handling.
	/// </summary>
	public void OnContact(Collider c) {
		OnTriggerEnter (c);
	}
	
	/// <summary>
	/// Pickups are handled first. Enemy contact then depends on state: invisible ignores enemies,
	/// any other power or undie destroys them (goldMonster also drops coins), and in the normal
	/// state a hit can set health to 0.
	/// </summary>
	void OnTriggerEnter(Collider c)  {
		if(health <=0)
		{
			return;
		}
		
		String nameEnemy= c.gameObject.name;
		
		String nameTag = c.gameObject.tag;
		
		if (health >0) {
			if (nameTag == "pet"){
				// The last matching name wins. If none matches, petNumber keeps its previous
				// value.
				if(nameEnemy.Contains("pet1")){
					petNumber=1;
				}
				if(nameEnemy.Contains("pet2")) {
					petNumber=2;
				}
				if(nameEnemy.Contains("pet3")) {
					petNumber=3;
				}
				if(nameEnemy.Contains("pet4")) {
					PlayerPrefs.SetInt("pet4",1);
					petNumber=4;
				}
				if(nameEnemy.Contains("pet5")) {
					petNumber=5;
				}
				if(nameEnemy.Contains("pet6")) {
					petNumber=6;
				}
				
				addSuport(petNumber);
				
				createEffectContact(12,c.transform.position);
				
				Destroy(c.gameObject);
			}
			else if (nameTag=="coins") {
				addcoin(c);
			}
			else if(nameTag.Contains("diamond")) {
				diamonds=PlayerPrefs.GetInt ("keydiamond");
				diamonds ++;
				PlayerPrefs.SetInt("keydiamond",diamonds);
				createEffectContact(5,c.transform.position);
				Destroy(c.gameObject);
			}
			else if(nameTag == "power") {
				if (nameEnemy.Contains("power")) {
					Power ();
				}
				
				else if(nameEnemy.Contains("invisible")) {
					
					Invisible ();
				}
				else if(nameEnemy.Contains("bigmonster")) {
					StartCoroutine("BigMonster");
				}
				else if(nameEnemy.Contains("magiclight")) {
					MagicLight ();
				}
				else if(nameEnemy.Contains("goldmonster")) {
					GoldMonster();
				}
				
				Destroy(c.gameObject);
			}
		}
		if (stateHero == StateHero.invisibleHero)
			return;
		if(undie>0 || stateHero != StateHero.normal){
			if(stateHero == StateHero.goldMonster && nameTag.Contains("enemy")){
				createCoinEnemy(nameEnemy,c.transform.position + Vector3.up*5);
				createEffectContact(14,c.transform.position+ Vector3.up*2);
				Destroy(c.gameObject);
			}else
				if (nameTag == "enemy1" && health >0) {
				Destroy(c.gameObject);
				createEffectEnemyDie(c.name,c.transform.position);
			}else if (nameTag == "enemy2" && health >0) {
				Destroy(c.gameObject);
				createEffectContact(nameEnemy,c.transform.position);
			} else if(nameTag == "enemy3" && health >0) {
				Debug.Log ("enemy333333333333333333");
				Destroy(c.gameObject);
				createEffectContact(nameEnemy,c.transform.position);
			}
			return ;
		}
		// A Ninja is destroyed instead of killing when both it and the hero are inside the central
		// band. In the tutorial, a hit reloads the scene, and a resume grace period prevents
		// death.
		if(nameTag == "enemy1" && health >0) {
			pDie =1;
			if(c.gameObject.name.Contains("Ninja"))
			{
				if(c.transform.position.x < 19 && c.transform.position.x>-17 && transform.position.x <15 && transform.position.x >-15)
				{
					Destroy(c.gameObject);
					createEffectEnemyDie(c.name,c.transform.position);
					return;
				}    
			}
			if(GameController.IsStartTutorial)
				Application.LoadLevel(Application.loadedLevelName);
			if(neverdiecount>0){
				return;
			}
			health =0;
			
			
			callresuftbet();
			
		} else if (nameTag == "enemy2" && health >0) {
			pDie =1;
			Destroy(c.gameObject);
			createEffectContact(nameEnemy,c.transform.position);
			if(GameController.IsStartTutorial && !calljump)
				Application.LoadLevel(Application.loadedLevelName);
			
			
			if(calljump || neverdiecount>0){
				return;
				
			}
			health =0;
			callresuftbet();
		} else if (nameTag == "enemy3" && health >0) {
			pDie =2;
			createEffectContact(c.name,c.transform.position);
			Destroy(c.gameObject);
			health =0;
		}
		// health reaches 0 only from an enemy hit in the normal state. The number-3 pet absorbs the
		// hit if there is one; otherwise Endgame runs.
		if(health==0)
			removeHealthPet();
	}

	
	/// <summary>
	/// Adds d to the stored coin count and updates su.
	/// </summary>
	public void addcoin(int d) {
		su = PlayerPrefs.GetInt ("keysu");
		su+=d;
		PlayerPrefs.SetInt("keysu",su);
	}
	
	/// <summary>
	/// Pays multiCoin coins per pickup: 1 with no number-2 pets, 3 with two of them. The
	/// double-coin effects play first.
	/// </summary>
	public void addcoin(Collider c) {
		su = PlayerPrefs.GetInt ("keysu");
		CheckDoubleCoin();
		createEffectContact(4,c.transform.position);
		if(multiCoin >1){
			su = su + multiCoin;
		} else{
			su ++;
		}
		
		PlayerPrefs.SetInt("keysu",su);
		
		Destroy(c.gameObject);
		
	}
	/// <summary>
	/// Plays the death clip for the side the hero is on and sets health to -1. It throws the body,
	/// stops the game after 1 s and stops scrolling after 3 s.
	/// </summary>
	void Endgame(){
		magnet=false;
		if (thisTransform.position.x < 0) {
			myAnimation.Play ("leftToDie");
		} else {
			myAnimation.Play ("rightToDie");
		}
		SuportParent.SetActive(false);
		
		
		
		health=-1;
		if(pDie==1)
			createEffectPlayerDie(transform.position);
		else if(pDie==2)
			createEffectContact(13,transform.position);
		deadRigidBody ();
		
		Invoke("stopGame", 1f);
		
		
		
		Invoke("stopGameHide", 3f);
	}

	/// <summary>
	/// Matches the enemy name by substring to an Enemystart entry destroyed after 0.5 s. Other
	/// names spawn nothing.
	/// </summary>
	public void createEffectStart(String name, Vector3 position) {
		if (name.Contains ("Archer")) {
			GameObject eff = Instantiate (Enemystart[0], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} else if (name.Contains ("Fire Mage")) {
			GameObject eff = Instantiate (Enemystart[1], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} else if (name.Contains ("Necromancer")) {
			GameObject eff = Instantiate (Enemystart[2], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} else if (name.Contains ("Sumoner")) {
			GameObject eff = Instantiate (Enemystart[3], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} 
	}
	
	/// <summary>
	/// Same matching as createEffectStart, using EnemyEnd.
	/// </summary>
	public void createEffectEnd(String name, Vector3 position) {
		if (name.Contains ("Archer")) {
			GameObject eff = Instantiate (EnemyEnd[0], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} else if (name.Contains ("Fire Mage")) {
			GameObject eff = Instantiate (EnemyEnd[1], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} else if (name.Contains ("Necromancer")) {
			GameObject eff = Instantiate (EnemyEnd[2], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} else if (name.Contains ("Sumoner")) {
			GameObject eff = Instantiate (EnemyEnd[3], position, Quaternion.identity) as GameObject;
			Destroy (eff, 0.5f);
		} 
	}
	
	/// <summary>
	/// Spawns EnemyContact[eff]. Indexes 10 to 12 play no sound, and the other indexes play the
	/// contact sound.
	/// </summary>
	public void createEffectContact(int eff, Vector3 position) {
		Instantiate (EnemyContact[eff], position, Quaternion.identity);
		if((eff<10) || (eff>=13))
			sounds.createSoundContact(eff);
	}
	
	/// <summary>
	/// The null check covers a pet destroyed during the 0.3 s wait.
	/// </summary>
	IEnumerator createeffectDoubleCoin(int eff, Transform position)
	{
		
		yield return new WaitForSeconds(0.3f);
		if (position!=null)
			Instantiate (effDoubleCoin[eff], position.position, Quaternion.identity);
	}

	/// <summary>
	/// goldMonster always drops 5 gold coins. Otherwise the count grows with score tiers plus
	/// Random.Range(0,2), which gives 0 or 1, so a score of 2500 drops 2 or 3 coins and 1000 or
	/// less drops 0 or 1.
	/// </summary>
	public void createCoinEnemy(String name, Vector3 position) {
		if (stateHero == StateHero.goldMonster) {
			for (int i=0;i<5;i++)
				Instantiate (coinGoldmonster, position, Quaternion.identity);
			return;
		}
		int nummax=0 + UnityEngine.Random.Range(0,2);
		if (scoreDisplayer.score > 1000) {
			nummax = 1 + UnityEngine.Random.Range(0,2);
		}
		if (scoreDisplayer.score > 2000) {
			nummax = 2 + UnityEngine.Random.Range(0,2);
		}
		if (scoreDisplayer.score > 4000) {
			nummax = 3+ UnityEngine.Random.Range(0,2);
		}
		if (scoreDisplayer.score > 8000) {
			nummax = 4 + UnityEngine.Random.Range(0,2);
		}
		
		
		for (int i=0;i<nummax;i++)
			Instantiate (coinEnemy, position, Quaternion.identity);
		
	}
	
	/// <summary>
	/// Maps enemy names to contact effects. Necro and Firemage share index 3, and unmatched names
	/// spawn nothing.
	/// </summary>
	public void createEffectContact(String eff, Vector3 position) {
		if (eff.Contains ("Sumon")) {
			createEffectContact(1, position);
		}else
			if (eff.Contains ("Necro")) {
			createEffectContact(3, position);
		}else
			if (eff.Contains ("Firemage")) {
			createEffectContact(3, position);
		}else
			if (eff.Contains ("Projectarcher")) {
			createEffectContact(7, position);
		}else
			if (eff.Contains ("Boom")) {
			createEffectContact(9, position);
		}
	}

	public void createEffectPlayerDie(Vector3 position) {
		Instantiate (EnemyContact[0], position, Quaternion.identity);
		sounds.createSoundPlayerDie();
	}
	
	public void createEffectEnemyDie(String name, Vector3 position) {
		Instantiate (EnemyContact[0], position, Quaternion.identity);
		sounds.createSoundEnemyDie(name);
	}
	
	public void createSoundStart(String name) {
		sounds.createSoundStart(name);
	}
	
	public void createSoundAttack(String name) {
		sounds.createSoundAttack(name);
	}


	
	/// <summary>
	/// Runs 4 s after a bet result is shown and hands over to the play-again menu.
	/// </summary>
	void closemessagebet(){
		
		
		
		
		failedbet_obj.SetActive(false);
		
		playAgainMenu.SetActive(true);
		
	}
	
	/// <summary>
	/// Settles only when not paused and the save-me button is hidden. The bet and click flags are
	/// reset either way, so the bet screen does not reopen.
	/// </summary>
	void callresuftbet()
	{
		
		if( !pause && !savemebtn.activeSelf){
			
			datcuoc=false;
			gameEndMenu.checktruecacuoc=false;
			checkloadLevel=false;
			if(hoanthanhdatcuoc==true){
				thongbaovaostopgame=true;
				
				int setmoney;
				
				// The result compares against the target shown on the bet screen. A loss halves
				// the stored coins, using integer division; a win doubles them.
				int setdat=(int)(PlayerPrefs.GetFloat("bestScore")*0.15f)*10;
				
				if(setdat>= scoreDisplayer.score){
					
					
					
					// For example 1001 coins become 500.
					setmoney = PlayerPrefs.GetInt ("keysu") / 2;
					PlayerPrefs.SetInt ("keysu",setmoney);
					
					Debug.Log ("div 2 coin");
					
					if(start_obj_mirror.activeSelf)
					{
						start_obj_mirror.SetActive(false);
					}
					
					failedbet_obj.SetActive(true);
					googleAnalytics.LogEvent ("Lose Bet", "Lose Bet", "Lose Bet",1);
					
					betresufttext.text="SORRY, YOU'RE FAILED. YOUR COINS DIVIDED IN TWO."; 
					
					Invoke("closemessagebet", 4.0f);
					
				}else{
					setmoney = PlayerPrefs.GetInt ("keysu") * 2;
					Debug.Log ("mul 2 coin");
					PlayerPrefs.SetInt("keysu",setmoney);
					googleAnalytics.LogEvent ("Win Bet", "Win Bet", "Win Bet",1);
					if(start_obj_mirror.activeSelf)
					{
						start_obj_mirror.SetActive(false);     
					}
					failedbet_obj.SetActive(true);
					betresufttext.text="CONGRATULATIONS!! YOUR COINS DOUBLED!!!"; 
					
					Invoke("closemessagebet", 4.0f);
				}
				
				
				
				
			}
			
			YesBettClick.noBettClickCheck=false;
			
			YesBettClick.yesBettClickCheck=false;
			
		}
		
	}
	
	/// <summary>
	/// Runs 1 s after Endgame. When VunglePlugin was not initialised, health goes back to 0 and the
	/// pause button is hidden once.
	/// </summary>
	void stopGame(){
		
		bgsound.Stop();
		if(!pause){
			checkloadLevel = false;
		}
		
		if(!isshowvungle ){
			health = 0;
			
			if(!isDied)
			{
			
			pause_btn.SetActive(false);
			
			
			}
			
			isDied= true;
			
		}
		
		
		
	}
	
	/// <summary>
	/// Runs when a VunglePlugin video ends. A save-me video restores the score and restarts; an
	/// earn-gem video adds one gem; any other video restarts the scene.
	/// </summary>
	public void OnVungleEnd() {
		if(iscallsaveme)
		{
			
			PlayerPrefs.SetFloat("savescore",scoreDisplayer.score);
			PlayerPrefs.SetInt("isloadsavescore",1);
			if(pause_btn.activeSelf)
				pause_btn.SetActive(false);                    
			Invoke ("restartgame", 0f);
			endvungle=true;
		}
		if(pause_btn.activeSelf)
		{
			pause_btn.SetActive(false);
		}
		if(!iscalleargems)
		{
			Invoke ("restartgame", 0f);
			endvungle=true;
			
		}else{
			
			int currentgem=PlayerPrefs.GetInt("keydiamond");
			PlayerPrefs.SetInt("keydiamond",currentgem+1);
			isEarnedGems=true;
			
		}
	}
	
	/// <summary>
	/// Reloads the current scene. Static fields keep their values, which is why Start resets
	/// several of them.
	/// </summary>
	void restartgame()
	{
		Debug.Log ("restart game");
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	void stopGameHide(){
		staticSpeed.scrollingSpeed=new Vector3( 0f, 0f, 0f );
	}
	
	/// <summary>
	/// Frees the body and pushes it sideways away from its side with a random lift of 50, 60 or 70.
	/// The impulse is scaled by frame time, so at 60 fps the sideways push is about 30.
	/// </summary>
	void deadRigidBody() {
		rigidbody.constraints = RigidbodyConstraints.None;
		
		if(transform.position.x > 9)
		{
			rigidbody.AddForce(new Vector3(-1800 , UnityEngine.Random.Range (5,8) * 10f, 0) * Time.deltaTime, ForceMode.Impulse);
		}else{
			rigidbody.AddForce(new Vector3(1800 ,UnityEngine.Random.Range (5,8) * 10f, 0) * Time.deltaTime, ForceMode.Impulse); 
		}
		
	}
	
	
    /// <summary>
    /// normal is 0 and the powers follow in order. Update and each power method compare against
    /// these values to undo the previous state.
    /// </summary>
    public enum StateHero
    {
		normal = 0,
        power,  
		invisibleHero,
		goldMonster,
		bigMonster,
		magicLight
    }

}
