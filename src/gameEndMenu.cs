using UnityEngine;

/// <summary>
/// On the end-of-run menu (player.playAgainMenu) and on the start screen's bet button "cacuoc".
/// The end menu saves the run when it opens after a death, and its replay button starts a fresh
/// run. Leaving the shop raises isshowads, which shows the interstitial unless ads were removed.
/// </summary>
public class gameEndMenu : MonoBehaviour {
	public static bool isShowRating = false;
	public static bool callsetting = false;
	public static bool checktruecacuoc = false;
	public static bool isshowads = false;
	bool scoresaved, shown;

	void OnEnable () {
		if (gameObject.name == "cacuoc" || player.health > 0 || scoresaved) return;
		// Once per run; the menu hides and shows again around the shop and the bet message.
		scoresaved = true;
		PlayerPrefs.SetFloat("score", scoreDisplayer.score);
		PlayerPrefs.SetInt("countdie", PlayerPrefs.GetInt("countdie") + 1);
	}

	// The menu closes when the level loads again (replay, continue) or the shop opens over it.
	void OnDisable () {
		savebest();
	}

	void Update () {
		shown = true;   // a frame's Starts come before its Updates: the banner has compared
		if (isshowads) {
			isshowads = false;
			if (!PlayerPrefs.HasKey("isnoadsdata") && player.interstitial != null && player.interstitial.IsLoaded()) {
				player.interstitial.Show();
			}
		}
	}

	// The bet button: player shows the bet form. Raised on the press, since the same tap starts
	// the run and hides the start screen before the release.
	void OnMouseDown () {
		if (gameObject.name != "cacuoc") return;
		SoundController.createSoundButton();
		checktruecacuoc = true;
	}

	// Replay button: a fresh run with the best score kept, its first continue at 1 gem.
	public void replay () {
		SoundController.createSoundButton();
		PlayerPrefs.SetInt("isloadsavescore", 0);
		player.numgemneedtosub = 1;
		Application.LoadLevel(Application.loadedLevelName);
	}

	/// <summary>
	/// The best score moves up only after the menu has shown for a frame, since hightscore's banner
	/// compares the run's score with the best kept before it.
	/// </summary>
	void savebest () {
		if (!scoresaved || !shown) return;
		if (PlayerPrefs.GetFloat("score") > PlayerPrefs.GetFloat("bestScore")) {
			PlayerPrefs.SetFloat("bestScore", PlayerPrefs.GetFloat("score"));
		}
	}
}
