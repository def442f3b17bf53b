/*
 * Drives the character's Spine animations. Start plays the crawl loop and picks a jump animation
 * from the saved CHAR_INDEX. Releasing the mouse while player.myAnimation plays starts the jump,
 * at a time scale chosen by this GameObject's name. After spaceanimetion seconds the jump returns
 * to crawl, and the fall loop plays once player.health reaches 0. skeletonAnimation is static, so
 * the last instance to run Start owns it.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine;
public class playercontrol : MonoBehaviour {
	public static SkeletonAnimation skeletonAnimation;
	SkeletonData skeletonData;
	private float timespace = 0;
	private int char_index;
	public float nomalJumptimescale = 10f;
	public float redJumptimescale = 5f;
	public float blackJumptimescale = 10f;
	public float blueJumptimescale = 3f;
	public float noelJumptimescale = 3f;
	public float spaceanimetion = 0.5f;
	string status_jump;
	public void Start () {
		
		skeletonAnimation = GetComponent<SkeletonAnimation>();
		skeletonAnimation.state.SetAnimation (0, "crawl_all", true);
		// GetInt returns 0 for a missing key, so a fresh install uses basic_jump; an index above 4
		// leaves status_jump unset.
		char_index = PlayerPrefs.GetInt("CHAR_INDEX");
		if(char_index == 0){
			status_jump = "basic_jump";
		}else if(char_index == 1){
			status_jump = "noel_jump";
		}else if(char_index == 2){
			status_jump = "black_jump";
		}else if(char_index == 3){
			status_jump = "blue_jump";
		}else if(char_index == 4){
			status_jump = "red_jump";
		}
	}
	public void Event (Spine.AnimationState state, int trackIndex, Spine.Event e) {
		
	}
	// Update is called once per frame
	public void Update () {
		if (Input.GetKeyUp(KeyCode.Mouse0) && player.myAnimation.isPlaying) {
			skeletonAnimation.state.SetAnimation (0, "crawl_all", false);
			if(this.gameObject.name == "spiderman"){
				// A name not in this list keeps whatever time scale was last set.
				skeletonAnimation.timeScale = nomalJumptimescale;
			}else if(this.gameObject.name == "red"){
				skeletonAnimation.timeScale = redJumptimescale;
			}else if(this.gameObject.name == "blue"){
				skeletonAnimation.timeScale = blueJumptimescale;
			}else if(this.gameObject.name == "black"){
				skeletonAnimation.timeScale = blackJumptimescale;
			}else if(this.gameObject.name == "noel"){
				skeletonAnimation.timeScale = noelJumptimescale;
			}
			skeletonAnimation.state.SetAnimation (0, status_jump, true);
		}
		// Returns to crawl spaceanimetion seconds after the character's jump, at timescale 3.
		if(skeletonAnimation.AnimationName == status_jump){
			// A timespace of 0 means no countdown is running. The first jump frame loads
			// spaceanimetion, and resetting to 0 below lets the next jump load it again.
			if(timespace == 0){timespace = spaceanimetion;}
			if(timespace >0){
				timespace = timespace - Time.deltaTime;
				if(timespace <=0){
					timespace = 0;
					skeletonAnimation.state.SetAnimation (0, "crawl_all", true);skeletonAnimation.timeScale=3;}
			}
		}
		// The name check stops the fall loop from being restarted every frame.
		if(player.health <=0 && skeletonAnimation.AnimationName !="fall_all"){
			skeletonAnimation.state.SetAnimation (0, "fall_all", true);
		}
	}
}
