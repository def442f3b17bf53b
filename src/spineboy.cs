using UnityEngine;

/// <summary>
/// Drives the hero's Spine skin (player.hero), as ChangeSkinPet does for pets: the chosen hero
/// (CHAR_INDEX 0 to 4, as in playercontrol), the gold skin, the invisible look, the skin hidden
/// while the big monster runs, and one attack per jump.
/// </summary>
public class spineboy : MonoBehaviour {
	// The object holding the hero's SkeletonAnimation (and playercontrol).
	public GameObject heroSkin;
	// Skin names in CHAR_INDEX order, matching playercontrol's basic, noel, black, blue, red jumps.
	public string[] skins = { "basic", "noel", "black", "blue", "red" };
	public string goldSkin = "gold";
	private SkeletonAnimation skeletonAnimation;
	Animator animator;
	float attackTime;

	/// <summary>
	/// True while the hero's jump lasts; read from player.calljump, which a tap raises and the
	/// landing clears. petcontroller2 snaps its pet 0.1 s after it turns false.
	/// </summary>
	public static bool playerjump {
		get { return player.calljump; }
	}

	void Awake () {
		skeletonAnimation = heroSkin.GetComponent<SkeletonAnimation>();
		animator = GetComponent<Animator>();
	}

	void Start () {
		refresh();
	}

	// Back to the chosen hero's skin; an unknown index gives the first hero.
	public void refresh () {
		int i = PlayerPrefs.GetInt("CHAR_INDEX");
		if (i < 0 || i >= skins.Length) i = 0;
		SetSkin(skins[i]);
	}

	public void ChangeSkinGold () {
		SetSkin(goldSkin);
	}

	public void ChangeSkinInvi () {
		animator.SetBool("invi", true);
	}

	public void ResetSkinInvi () {
		animator.SetBool("invi", false);
	}

	// The big monster carries the hero, so the hero's own skin is hidden until it ends.
	public void ChangeSkinBigmonster () {
		heroSkin.SetActive(false);
	}

	public void ResetSkinBigmonster () {
		heroSkin.SetActive(true);
		refresh();
	}

	/// <summary>
	/// One attack over the current animation on track 1, then back to running 0.667 s later.
	/// Ignored while the skin is hidden by the big monster.
	/// </summary>
	public void ChangeSkinAttack () {
		if (!heroSkin.activeSelf) return;
		skeletonAnimation.state.SetAnimation(1, "attack_all", false);
		attackTime = 0.667f;
	}

	void Update () {
		if (attackTime <= 0) return;
		attackTime -= Time.deltaTime;
		// A dead hero keeps playercontrol's fall.
		if (attackTime <= 0 && player.health > 0 && heroSkin.activeSelf) {
			skeletonAnimation.state.SetAnimation(0, "crawl_all", true);
		}
	}

	void SetSkin (string name) {
		// Reset rebuilds the skeleton in the new skin; the animation that was playing goes on.
		string anim = skeletonAnimation.AnimationName;
		skeletonAnimation.initialSkinName = name;
		skeletonAnimation.Reset();
		if (anim != null) {
			skeletonAnimation.state.SetAnimation(0, anim, true);
		}
	}
}
