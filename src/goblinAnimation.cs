/*
 * Waits 1.5 s after Start, then replaces track 0 with a single non-looping attack. The delay means
 * skeletonAnimation is already fetched, even though the Invoke call comes before it.
 */
using UnityEngine;

public class goblinAnimation : MonoBehaviour {
	SkeletonAnimation skeletonAnimation;

	// Use this for initialization
	void Start () {
		Invoke("attackPlayer", 1.5f);
		skeletonAnimation = GetComponent<SkeletonAnimation>();
	}

	void attackPlayer(){
		skeletonAnimation.loop = false;
		skeletonAnimation.state.SetAnimation(0,"idle",false);
		skeletonAnimation.state.SetAnimation(0,"attack",false);
	}
}
