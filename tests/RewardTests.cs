/*
 * Drives the gameplay and intro levels through Host taps, frames and timed runs. It checks
 * rewards, locks, reports and ad calls through PlayerPrefs keys, the stubs' counters and what
 * GameObject.Find can see. Lock times are saved as DateTime.ToBinary strings, so a test can push a
 * lock into the past by writing an older time before the level loads. The four helpers read state
 * off the scene: whether a named object is found, whether a button's BoxCollider is on, the
 * TextMesh countdown on a button's first child, and a named UI Text.
 */
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Daily gift, earn gems, achievements, quit, displays, intro scene, ads.
public class RewardTests : GameTest
{
	/// <summary>
	/// Relies on UnityEngine.Object's bool conversion, so a name that GameObject.Find does not
	/// return gives false.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name); }
	static bool Tappable(GameObject button) { return button.GetComponent<BoxCollider>().enabled; }
	static string Countdown(GameObject button) { return button.transform.GetChild(0).GetComponent<TextMesh>().text; }
	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	[Fact]
	public void GiftBoxOpensCreditsItsRollAndLocksTheGiftButton()
	{
		Gameplay();
		GameObject gift = GameObject.Find("gift");
		// The tap swaps the closed gift for the opening box; the firework follows at 2 s and the
		// light by 3.5 s.
		Host.Tap(Scenes.GiftAt.x, Scenes.GiftAt.y);
		Assert.False(Shown("giftbox"));
		Assert.True(Shown("box"));
		Host.Run(2);
		Assert.False(Shown("box"));
		Assert.True(Shown("firework"));
		Host.Run(1.5f);
		Assert.True(Shown("light"));
		Host.Run(0.96f);
		// Coins are read just before the reward lands, about 4.5 s in, so the difference is the
		// roll alone.
		int coins = PlayerPrefs.GetInt("keysu");
		Host.Run(0.06f);
		string reward = Text("gifttext");
		// A new hero sets CHAR_INDEX; any other reward text begins with the number of coins added.
		if (reward.Contains("NEW CHARACTER")) Assert.True(PlayerPrefs.HasKey("CHAR_INDEX"));
		else Assert.Equal(coins + int.Parse(reward.Split(' ')[0]), PlayerPrefs.GetInt("keysu"));
		Assert.True(Tappable(gift));

		// 6 s after the firework the gift button locks, counting down from 6 minutes.
		Host.Run(6);
		Assert.False(Tappable(gift));
		// The few seconds that have passed since the lock show as 5:5x.
		Assert.StartsWith("5:5", Countdown(gift));
	}

	[Fact]
	public void GiftRollsOneToThreeGiveEachNewHeroOnceThenCoins()
	{
		Gameplay();
		var gifts = GameObject.Find("giftmanager").GetComponent<gift_btnmanager>();
		// getgift(int) is private, so the roll is invoked by reflection with a chosen value in
		// place of a random one.
		MethodInfo roll = typeof(gift_btnmanager).GetMethod("getgift", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int) }, null);
		int coins = PlayerPrefs.GetInt("keysu");
		for (int v = 1; v <= 3; v++)
		{
			// The first roll of 1, 2 or 3 unlocks hero v+1: for v = 1, newhero0 shows, unlockchar2
			// is 1 and CHAR_INDEX is 2, and no coins are paid.
			roll.Invoke(gifts, new object[] { v });
			Assert.Equal("NEW CHARACTER", Text("gifttext").Trim());
			Assert.True(Shown("newhero" + (v - 1)));
			Assert.Equal(1, PlayerPrefs.GetInt("unlockchar" + (v + 1)));
			Assert.Equal(v + 1, PlayerPrefs.GetInt("CHAR_INDEX"));
			Assert.Equal(coins, PlayerPrefs.GetInt("keysu"));

			// The same roll again, with that hero owned, pays coins and leaves CHAR_INDEX alone.
			roll.Invoke(gifts, new object[] { v });
			Assert.Equal(coins + int.Parse(Text("gifttext").Split(' ')[0]), PlayerPrefs.GetInt("keysu"));
			Assert.Equal(v + 1, PlayerPrefs.GetInt("CHAR_INDEX"));
			coins = PlayerPrefs.GetInt("keysu");
		}
		// A roll of 6 pays 700 coins.
		roll.Invoke(gifts, new object[] { 6 });
		Assert.Equal(coins + 700, PlayerPrefs.GetInt("keysu"));
	}

	[Fact]
	public void EarnGemPlaysAVideoAddsAGemAndLocksTheButton()
	{
		// The first run starts the video-ad service; the earn-gem button is ready from the next one.
		Gameplay();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Application.LoadLevel("gameplay");
		Host.Run(1);
		GameObject button = GameObject.Find("earngem");
		Assert.True(Tappable(button));
		int gems = PlayerPrefs.GetInt("keydiamond");

		// One Unity video is shown and pays one gem; the button locks a frame later.
		Host.Tap(Scenes.EarnGemAt.x, Scenes.EarnGemAt.y);
		Assert.Single(Advertisement.shows);
		Assert.Equal(gems + 1, PlayerPrefs.GetInt("keydiamond"));
		Host.Frame();
		Assert.False(Tappable(button));

		// The next run shows the 3-minute countdown.
		Application.LoadLevel("gameplay");
		Host.Run(1);
		button = GameObject.Find("earngem");
		Assert.False(Tappable(button));
		// The lock time is saved, so the reloaded button counts down from just under three
		// minutes.
		Assert.StartsWith("2:5", Countdown(button));
	}

	[Fact]
	public void EarnGemFallsBackToTheAndroidBridgeAndPaysNoFailedVideo()
	{
		// No run yet, so no video ad is ready: the activity's video plays and answers OnVungleEnd.
		Gameplay();
		GameObject hero = GameObject.Find("player");
		int gems = PlayerPrefs.GetInt("keydiamond");
		player.eargempressed = true;   // what the button's release sets
		Host.Frames(3);
		// The request goes to the Android bridge as an ADShow call, not to Advertisement, and
		// still pays a gem and saves the lock time.
		Assert.Contains("ADShow", Host.androidCalls);
		Assert.Empty(Advertisement.shows);
		Assert.Equal(gems + 1, PlayerPrefs.GetInt("keydiamond"));
		Assert.True(hero);   // a gem video does not reload the level as a continue video does
		Assert.True(PlayerPrefs.HasKey("checkpointEarGemday"));

		// With the service started, a skipped video still pays (gems + 2), but a failed one,
		// though shown, pays nothing.
		Advertisement.Initialize("game", false);
		Host.adResult = ShowResult.Skipped;
		player.eargempressed = true;
		Host.Frame();
		Assert.Equal(gems + 2, PlayerPrefs.GetInt("keydiamond"));
		Host.adResult = ShowResult.Failed;
		player.eargempressed = true;
		Host.Frame();
		Assert.Equal(2, Advertisement.shows.Count);
		Assert.Equal(gems + 2, PlayerPrefs.GetInt("keydiamond"));
	}

	[Fact]
	public void GiftLockEndsAfterSixMinutesAndEarnGemLockAfterThree()
	{
		Advertisement.Initialize("game", false);   // as after an earlier run
		// Five and two minutes ago leave under a minute of each lock, shown as 0: countdowns.
		PlayerPrefs.SetString("checkpointgiftday", DateTime.Now.AddMinutes(-5).ToBinary().ToString());
		PlayerPrefs.SetString("checkpointEarGemday", DateTime.Now.AddMinutes(-2).ToBinary().ToString());
		Gameplay();
		GameObject gift = GameObject.Find("gift"), gem = GameObject.Find("earngem");
		Assert.False(Tappable(gift));
		Assert.StartsWith("0:", Countdown(gift));
		Assert.False(Tappable(gem));
		Assert.StartsWith("0:", Countdown(gem));

		// At 6.1 and 3.1 minutes both locks have run out, so the buttons are on and their
		// countdown text is empty.
		PlayerPrefs.SetString("checkpointgiftday", DateTime.Now.AddMinutes(-6.1).ToBinary().ToString());
		PlayerPrefs.SetString("checkpointEarGemday", DateTime.Now.AddMinutes(-3.1).ToBinary().ToString());
		Application.LoadLevel("gameplay");
		Host.Run(1);
		gift = GameObject.Find("gift");
		gem = GameObject.Find("earngem");
		Assert.True(Tappable(gift));
		Assert.Equal("", Countdown(gift));
		Assert.True(Tappable(gem));
		Assert.Equal("", Countdown(gem));
	}

	[Fact]
	public void MilestonesAreReportedOnceEachAfterSignInWithATenthInCoins()
	{
		Gameplay();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		int coins = PlayerPrefs.GetInt("keysu");
		// Not signed in: the tutorial report fails, is tried again and holds back the rest.
		scoreDisplayer.score = 2000;
		// After 4.1 s the log holds the tutorial id twice and nothing for 2K, though the score is
		// past it.
		Host.Run(4.1f);
		Assert.Equal(new[] { "ACHIEVEMENT_ID_TUTORIAL", "ACHIEVEMENT_ID_TUTORIAL" }, Social.reported.ConvertAll(r => r.Key));
		Assert.False(PlayerPrefs.HasKey("unlocktutorial"));
		Assert.Equal(coins, PlayerPrefs.GetInt("keysu"));

		Social.reported.Clear();
		// The stub platform signs in at once, so reports from here on succeed.
		Social.localUser.Authenticate(ok => { });
		scoreDisplayer.score = 15000;
		// At 15000 each milestone up to 15K is reported in order within 16 s; no 12K id appears,
		// though the score passes 12000.
		Host.Run(16);
		Assert.Equal(new[] { "TUTORIAL", "2K", "4K", "6K", "8K", "10K", "15K" },
			Social.reported.ConvertAll(r => r.Key.Replace("ACHIEVEMENT_ID_", "")));
		// Each milestone pays a tenth of its score, from 200 for 2K to 1500 for 15K, 4500 in all;
		// the tutorial pays nothing.
		Assert.Equal(coins + 200 + 400 + 600 + 800 + 1000 + 1500, PlayerPrefs.GetInt("keysu"));
	}

	[Fact]
	public void QuitDialogYesQuitsAndNoReturnsToThePauseMenu()
	{
		Gameplay();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		// Escape during a run opens the pause menu, setting_form.
		Host.Press(KeyCode.Escape);
		GameObject menu = GameObject.Find("setting_form");
		Assert.NotNull(menu);
		var ask = Scenes.quitDialog.transform.Find("box/btns").GetComponent<askquit>();

		// The pause menu's quit button (a UI button) opens the dialog over the hidden menu.
		Scenes.quitDialog.SetActive(true);
		menu.GetComponent<Canvas>().enabled = false;
		// No closes the dialog and shows the menu's canvas again without quitting.
		ask.ClickNo();
		Assert.False(Scenes.quitDialog.activeSelf);
		Assert.True(menu.GetComponent<Canvas>().enabled);
		Assert.False(Host.quit);

		Scenes.quitDialog.SetActive(true);
		PlayerPrefs.SetInt("isloadsavescore", 1);   // as after a continue
		// Yes quits, clears isloadsavescore so that no continued score is loaded next time, and
		// ends the analytics session.
		ask.ClickExitYes();
		Assert.True(Host.quit);
		Assert.Equal(0, PlayerPrefs.GetInt("isloadsavescore"));
		Assert.False(GoogleAnalyticsV3.inSession);
	}

	[Fact]
	public void DisplaysShowBalancesHeartsAndQuality()
	{
		// A death count of 7 fills the heart bar to 0.6, six tenths.
		PlayerPrefs.SetInt("countdie", 7);
		Gameplay();
		// With no balances saved, the displays show 1000 coins and 10 gems.
		Assert.Equal("1000", Text("gold"));
		Assert.Equal("10", Text("diamond"));
		Assert.Equal(0.6f, GameObject.Find("heartbar").GetComponent<Scrollbar>().size, 3);   // odd counts round down
		Assert.Equal("3", GameObject.Find("quarity").GetComponent<TextMesh>().text);
		PlayerPrefs.SetInt("keysu", 1234);
		PlayerPrefs.SetInt("countdie", 25);
		// One frame is enough for the displays to pick up the changed keys.
		Host.Frame();
		Assert.Equal("1234", Text("gold"));
		Assert.Equal(1f, GameObject.Find("heartbar").GetComponent<Scrollbar>().size, 3);   // 10 or more fill it
	}

	[Fact]
	public void IntroShowsAnObjectAtEachMarkAndStopsUntilATap()
	{
		Application.LoadLevel("intro");
		Host.Frame();
		Transform controller = GameObject.Find("Gamecontroller0").transform;
		Assert.True(Shown("spiderman"));
		int[] marks = { 100, 150, 200, 300, 400 };
		for (int k = 0; k < 5; k++)
		{
			Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
			// Each tap starts the scroll at -config.speedY.
			Assert.Equal(-config.speedY, staticSpeed.scrollingSpeed.y);
			// Frames run until the next intro object appears, capped at 2000 so that a missing one
			// fails the check below.
			for (int n = 0; controller.childCount == k && n < 2000; n++) Host.Frame();
			Assert.Equal("intro" + k + "(Clone)", controller.GetChild(k).name);
			// Each object appears as the score reaches its mark, within one point: 100, 150, 200,
			// 300, 400.
			Assert.InRange(scoreDisplayer.score, marks[k], marks[k] + 1);
			// Within 1.5 s scrolling has stopped, and the score then holds for a second until the
			// next tap.
			Host.Run(1.5f);
			float stopped = scoreDisplayer.score;
			Host.Run(1);
			Assert.Equal(stopped, scoreDisplayer.score);
			Assert.Equal(0, staticSpeed.scrollingSpeed.y);
		}
		Assert.Equal(5, controller.childCount);
	}

	[Fact]
	public void RunStartRequestsBannerAndInterstitialUnlessAdsWereRemoved()
	{
		Gameplay();
		// The start of gameplay requests one hidden banner and one interstitial.
		Assert.Equal(1, BannerView.requests);
		Assert.Equal(0, BannerView.shows);   // requested hidden
		Assert.Equal(1, InterstitialAd.requests);

		PlayerPrefs.SetInt("isnoadsdata", 1);
		Application.LoadLevel("gameplay");
		Host.Run(1);
		// With isnoadsdata at 1 the reload requests neither, so both counts stay at 1.
		Assert.Equal(1, BannerView.requests);
		Assert.Equal(1, InterstitialAd.requests);
	}
}
