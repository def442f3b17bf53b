/*
 * Drives the gameplay level through Host taps, key presses and timed runs, then checks the outcome
 * in saved PlayerPrefs keys, static fields of the game scripts and which objects are active. Open
 * stores a coin balance, loads the level through GameTest.Gameplay and caches the player. Play
 * adds a tap and three seconds so that a run is scoring. Touch and DieAt cause collisions by
 * spawning prefabs onto the hero. A continue or a replay reloads the level, so tests call Find
 * again before using p after one.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;
using Ads = GoogleMobileAds.Api.InterstitialAd;

// Death and end menu, continue, bet, pause and resume, settings, each from the
// gameplay level as a returning player meets it.
public class EndTests : GameTest
{
	/// <summary>
	/// The hero's player component, cached by Find; it belongs to one load of the level and must be
	/// looked up again after a reload.
	/// </summary>
	player p;

	// A returning player in gameplay, before the first tap.
	void Open(int coins = 1000)
	{
		// Written before the level loads so the start screen reads it; the bet tests start from
		// the default 1000, and 9 puts the balance under the ten coins the bet button needs.
		PlayerPrefs.SetInt("keysu", coins);
		Gameplay();
		Find();
	}

	void Find() { p = GameObject.Find("player").GetComponent<player>(); }

	void Play()
	{
		Open();
		// A tap on the middle of the screen leaves the start screen and begins the run.
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Run(3);   // the score starts 2 s in
	}

	// Something reaches the hero: a copy of a gameplay prefab, as a wave brings it.
	void Touch(string name)
	{
		var gc = p.checkGameController.GetComponent<GameController>();
		// Looks the name up among the wave prefabs first, then among the pet prefabs, so either
		// kind can be named.
		GameObject prefab = Array.Find(gc.objects, g => g.name == name) ?? Array.Find(gc.pet, g => g.name == name);
		// Placing the copy on the hero makes them overlap at once; the frame after lets the
		// collision handling run.
		UnityEngine.Object.Instantiate(prefab, p.transform.position, Quaternion.identity);
		Host.Frame();
	}

	// Dies with a score a longer run would reach.
	void DieAt(float score)
	{
		// The score is a static field, so setting it before the enemy touch is enough for the
		// death handling to read it, e.g. 150 to pass the 100 a continue offer needs.
		scoreDisplayer.score = score;
		Touch("Knight1");
		// Two frames let the death handling show the continue offer or the bet result before the
		// caller checks them.
		Host.Frames(2);
	}

	/// <summary>
	/// Read through p on each use, so it follows the player found after a reload.
	/// </summary>
	saveme_btn Save { get { return p.savemebtn.GetComponent<saveme_btn>(); } }

	// The resume button's count runs on real seconds: wait for it, noting what the tip shows.
	List<string> WaitForResume()
	{
		var seen = new List<string>();
		// Capped at six seconds of wall time, so a count that never ends fails the assertions
		// instead of hanging the test.
		DateTime until = DateTime.Now.AddSeconds(6);
		while (Time.timeScale == 0 && DateTime.Now < until)
		{
			// The sleep matters because the count follows real seconds, which Host frames alone
			// don't advance.
			Thread.Sleep(20);
			Host.Frame();
			// Only changes are kept, so a count of three shows as "", "3", "2", "1", "" however
			// many frames each text lasts.
			if (seen.Count == 0 || seen[seen.Count - 1] != p.tipsmes.text) seen.Add(p.tipsmes.text);
		}
		return seen;
	}

	[Fact]
	public void EnemyHitEndsTheRunTheEndMenuSavesItAndReplayStartsFresh()
	{
		Play();
		Touch("pet2");
		// Touching pet2 adds one supporter to the static list that the replay below must empty.
		Assert.Single(player.suporter);
		Touch("Knight1");
		// A knight kills the hero even with a supporter, dropping health below zero.
		Assert.True(player.health < 0);
		Assert.True(player.myAnimation.IsPlaying("rightToDie"));
		float score = scoreDisplayer.score;
		Assert.True(score > 0);
		// The end menu appears between 1.9 and 2.1 seconds after death.
		Host.Run(1.9f);
		Assert.False(p.playAgainMenu.activeSelf);
		Host.Run(0.2f);
		Assert.True(p.playAgainMenu.activeSelf);
		Assert.False(p.savemebtn.activeSelf);   // under 100: no continue offer
		Assert.NotEqual(Vector3.zero, staticSpeed.scrollingSpeed);
		// About a second after the menu appears, the scrolling has stopped.
		Host.Run(1);
		Assert.Equal(Vector3.zero, staticSpeed.scrollingSpeed);
		// The death saves the run's score and counts it, countdie going from unset to 1.
		Assert.Equal(score, PlayerPrefs.GetFloat("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("countdie"));
		Assert.True(p.playAgainMenu.transform.Find("hightscore").gameObject.activeSelf);
		// The best stays 0 here although the banner shows; it is written only when replay runs.
		Assert.Equal(0, PlayerPrefs.GetFloat("bestScore"));

		p.playAgainMenu.GetComponent<gameEndMenu>().replay();
		Host.Run(1);
		// Replay clears isloadsavescore, so the new run does not pick up a saved score, and copies
		// the score into bestScore.
		Assert.Equal(0, PlayerPrefs.GetInt("isloadsavescore"));
		Assert.Equal(score, PlayerPrefs.GetFloat("bestScore"));
		// Replay also resets the static supporters and health, and the start screen is back.
		Assert.Empty(player.suporter);
		Assert.Equal(1, player.health);
		Assert.True(GameObject.Find("start").activeSelf);
	}

	[Fact]
	public void ScoreNotBeatingTheBestShowsNoBannerAndKeepsTheBest()
	{
		// With a best of 500, the score of a three-second run cannot beat it; the death count goes
		// from 3 to 4.
		PlayerPrefs.SetFloat("bestScore", 500);
		PlayerPrefs.SetInt("countdie", 3);
		Play();
		Touch("Knight1");
		Host.Run(2.5f);
		Assert.True(p.playAgainMenu.activeSelf);
		Assert.False(p.playAgainMenu.transform.Find("hightscore").gameObject.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("countdie"));
		p.playAgainMenu.GetComponent<gameEndMenu>().replay();
		Host.Frame();
		// Replay leaves the higher best as it was.
		Assert.Equal(500, PlayerPrefs.GetFloat("bestScore"));
	}

	[Fact]
	public void ContinueWithGemsReloadsWithTheScoreAndPetsAndDoublesThePrice()
	{
		Play();
		Touch("pet2");
		// At 150 the continue offer shows, priced at 1 gem out of the default 10.
		DieAt(150);
		Assert.True(p.savemebtn.activeSelf);
		Assert.Equal("1", p.numgemtosubdisplay.text);
		// Paying reloads the level with the score and the pet, so p is found again before the tap
		// that resumes.
		Save.savemepress();
		Host.Frames(2);
		// 10 − 1 leaves 9 gems.
		Assert.Equal(9, PlayerPrefs.GetInt("keydiamond"));
		Find();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.Equal(150, scoreDisplayer.score);
		Assert.Single(player.suporter);
		Assert.True(player.suporter[0].sp);

		// Dying again at the kept score of 150 shows the offer at the doubled price of 2.
		DieAt(scoreDisplayer.score);
		Assert.Equal("2", p.numgemtosubdisplay.text);
		Save.savemepress();
		Host.Frames(2);
		// 9 − 2 leaves 7, and the price doubles again to 4 for a third continue.
		Assert.Equal(7, PlayerPrefs.GetInt("keydiamond"));
		Assert.Equal(4, player.numgemneedtosub);
	}

	[Fact]
	public void TooFewGemsAsksToBuyThenVideoContinuesAndSkipEndsAndReplayClears()
	{
		// With no gems, paying for a continue opens the buy-gems question instead.
		PlayerPrefs.SetInt("keydiamond", 0);
		Play();
		Touch("pet2");
		DieAt(150);
		GameObject ask = p.askforbuygem_obj;
		var btns = ask.transform.Find("box").Find("btns").GetComponent<askbuygem>();
		Save.savemepress();
		Host.Frames(2);
		Assert.True(ask.activeSelf);
		Assert.False(p.savemebtn.activeSelf);
		// Declining the shop puts the continue offer back without ending the run.
		btns.Clicknoshop();
		Host.Frames(2);
		Assert.False(ask.activeSelf);
		Assert.True(p.savemebtn.activeSelf);   // the offer is back
		Assert.False(p.playAgainMenu.activeSelf);

		Save.savemepress();
		Host.Frames(2);
		// Accepting hides the question and opens the shop on its second scroll view.
		btns.clickyesshop();
		Host.Frames(2);
		Assert.False(ask.activeSelf);
		var tabs = Scenes.shop.GetComponent<shopcontroller>();
		Assert.True(Scenes.shop.activeSelf);
		Assert.True(tabs.scrollview[1].activeSelf);   // gem and coin packs
		Assert.False(tabs.scrollview[0].activeSelf);
		// Leaving the shop returns to the continue offer.
		Scenes.shop.transform.Find("back").GetComponent<back_btnshop>().Click();
		Host.Frames(2);
		Assert.True(p.savemebtn.activeSelf);

		// The free video: watched to the end, the run goes on; the next gem price is 2.
		Assert.True(p.savemebtn.transform.GetChild(0).gameObject.activeSelf);
		Save.savemefreepress();
		Host.Frames(2);
		Assert.Single(UnityEngine.Advertisements.Advertisement.shows);
		Assert.Equal(2, player.numgemneedtosub);
		// A video continue reloads the level as a gem continue does, so the player is found again.
		Find();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.Equal(150, scoreDisplayer.score);
		Assert.Single(player.suporter);

		DieAt(scoreDisplayer.score);
		Assert.False(p.savemebtn.transform.GetChild(0).gameObject.activeSelf);   // one video a run
		// Skipping the offer goes straight to the end menu.
		Save.skipsaveme();
		Host.Frames(2);
		Assert.False(p.savemebtn.activeSelf);
		Assert.True(p.playAgainMenu.activeSelf);

		// After a replay the run starts from a score of 0 with no supporters.
		p.playAgainMenu.GetComponent<gameEndMenu>().replay();
		Host.Frames(2);
		Find();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.Equal(0, scoreDisplayer.score);
		Assert.Empty(player.suporter);
		// Three seconds get past the score's start, as Play does, before the fresh death.
		Host.Run(3);
		DieAt(150);   // a fresh run's first continue: 1 gem, or the video
		Assert.Equal("1", p.numgemtosubdisplay.text);
		Assert.True(p.savemebtn.transform.GetChild(0).gameObject.activeSelf);
	}

	// The start screen's bet button, then yes or no on the betting panel.
	void Bet(bool yes)
	{
		// A best of 345 sets the target that the panel shows as 510.
		PlayerPrefs.SetFloat("bestScore", 345);
		Open();
		Host.Tap(Scenes.BetAt.x, Scenes.BetAt.y);
		// The bet button opens the panel with time stopped and checktruecacuoc set.
		Assert.True(gameEndMenu.checktruecacuoc);
		Assert.True(p.betting.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("RUN OVER 510 TO DOUBLE COINS.", p.targetbetvalue.text);
		var b = p.betting.GetComponent<YesBettClick>();
		// Either answer closes the panel and restarts time; Run then gets the run scoring.
		if (yes) b.Clickyes(); else b.Clickno();
		Host.Frames(2);
		Assert.False(p.betting.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Host.Run(3);
	}

	[Fact]
	public void BetWonDoublesTheCoinsWithTheMessageThenTheEndMenuWithItsNewBest()
	{
		Bet(true);
		DieAt(515);   // over the target shown
		// Winning doubles 1000 to 2000 at once, before any menu appears.
		Assert.Equal(2000, PlayerPrefs.GetInt("keysu"));
		// failedbet_obj carries the result message for a win too, and no continue offer is made.
		Assert.True(p.failedbet_obj.activeSelf);
		Assert.Equal("CONGRATULATIONS!! YOUR COINS DOUBLED!!!", p.betresufttext.text);
		Assert.False(p.savemebtn.activeSelf);
		// Here the end menu waits about four seconds and then replaces the result panel.
		Host.Run(3.9f);
		Assert.False(p.playAgainMenu.activeSelf);
		Host.Run(0.2f);
		Assert.False(p.failedbet_obj.activeSelf);
		Assert.True(p.playAgainMenu.activeSelf);
		Assert.Equal(515, PlayerPrefs.GetFloat("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("countdie"));
		// 515 beats the best of 345, so the banner shows and replay stores 515.
		Assert.True(p.playAgainMenu.transform.Find("hightscore").gameObject.activeSelf);
		p.playAgainMenu.GetComponent<gameEndMenu>().replay();
		Host.Frame();
		Assert.Equal(515, PlayerPrefs.GetFloat("bestScore"));
	}

	[Fact]
	public void BetLostHalvesTheCoinsNoBetLeavesThemAndUnderTenCoinsTheButtonIsOff()
	{
		Bet(true);
		DieAt(510);   // not over the target
		// 510 is not over 510, so 1000 is halved to 500.
		Assert.Equal(500, PlayerPrefs.GetInt("keysu"));
		Assert.Equal("SORRY, YOU'RE FAILED. YOUR COINS DIVIDED IN TWO.", p.betresufttext.text);

		PlayerPrefs.SetInt("keysu", 1000);
		Bet(false);
		// Without a bet, a death at 200 leaves the coins as they were, shows no result and offers
		// a continue.
		DieAt(200);
		Assert.Equal(1000, PlayerPrefs.GetInt("keysu"));
		Assert.False(p.failedbet_obj.activeSelf);
		Assert.True(p.savemebtn.activeSelf);

		Open(9);
		GameObject bet = GameObject.Find("cacuoc");
		// With 9 coins the bet button is greyed and its collider turned off, so the tap below
		// opens nothing.
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), bet.GetComponent<SpriteRenderer>().color);
		Assert.False(bet.collider.enabled);
		Host.Tap(Scenes.BetAt.x, Scenes.BetAt.y);
		Assert.False(p.betting.activeSelf);
		Assert.False(gameEndMenu.checktruecacuoc);
	}

	[Fact]
	public void PauseStopsTimeAndResumeCountsThreeThenTheHeroIsUnhurtForThreeSeconds()
	{
		Play();
		Host.Tap(Scenes.PauseAt.x, Scenes.PauseAt.y);
		// The pause button stops time, shows the settings form and shows one interstitial.
		Assert.Equal(0, Time.timeScale);
		Assert.True(p.setting_form.activeSelf);
		Assert.False(p.pause_btn.activeSelf);
		Assert.Equal(1, Ads.shows);
		Host.Tap(Scenes.ResumeAt.x, Scenes.ResumeAt.y);
		Assert.False(p.setting_form.activeSelf);
		// Resume hides the form, and the tip counts down before time runs again.
		Assert.Equal(new[] { "", "3", "2", "1", "" }, WaitForResume());
		Assert.Equal(1, Time.timeScale);
		Assert.False(player.pause);
		Assert.True(p.pause_btn.activeSelf);
		Touch("Knight1");
		// Right after resuming, a knight leaves the hero unhurt; three seconds later one kills.
		Assert.Equal(1, player.health);
		Host.Run(3);
		Touch("Knight1");
		Assert.True(player.health < 0);
	}

	[Fact]
	public void TheBackgroundStopsTimeTheNextTapPlaysOnAndEscapePauses()
	{
		Play();
		Host.Background(true);   // no frames run while the app is away
		Assert.Equal(0, Time.timeScale);
		Host.Background(false);
		Host.Frame();
		// Coming back leaves time stopped without entering the pause state; the next tap both
		// restarts time and switches the hero's side.
		Assert.False(player.pause);
		bool left = player.isLeft;
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(left, player.isLeft);

		Host.Run(1);
		// Escape during a run pauses, as the pause button does.
		Host.Press(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Assert.True(p.setting_form.activeSelf);
	}

	[Fact]
	public void PauseShowsNoInterstitialOnceAdsAreRemoved()
	{
		PlayerPrefs.SetInt("isnoadsdata", 1);
		Play();
		Host.Tap(Scenes.PauseAt.x, Scenes.PauseAt.y);
		Assert.True(player.pause);
		// With isnoadsdata at 1, the pause neither requests nor shows an interstitial.
		Assert.Equal(0, Ads.requests + Ads.shows);
	}

	[Fact]
	public void SettingFormTurnsSoundAndMusicOffAndOnAndClosesToTheStartScreen()
	{
		Open();
		var form = GameObject.Find("startmanager").GetComponent<startmanager>();
		// The setting button on the start screen opens the form before any run.
		Host.Tap(Scenes.SettingAt.x, Scenes.SettingAt.y);
		Assert.True(p.setting_form.activeSelf);
		form.turnsound();
		form.turnmusic();
		Host.Frame();
		// Each toggle turns its setting from on to 0, and soundcontrolobj is hidden.
		Assert.Equal(0, PlayerPrefs.GetInt("isturnOnSound"));
		Assert.Equal(0, PlayerPrefs.GetInt("isturnOnMusic"));
		Assert.False(p.soundcontrolobj.activeSelf);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);   // taps on the form don't start the run
		Assert.True(p.start_obj.activeSelf);
		form.closesetting();
		Host.Frame();
		Assert.False(p.setting_form.activeSelf);
		// Closing the form brings back the start screen's canvas.
		Assert.True(p.start_obj.GetComponent<Canvas>().enabled);

		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.Equal(1, Time.timeScale);
		// With both off, the run starts without the button sound, any jump sound or the background
		// music.
		int sounds = SoundController.buttonsound.playCount;
		foreach (AudioSource a in p.sounds.PlayerJump) sounds += a.playCount;
		Assert.Equal(0, sounds);
		Assert.False(p.bgsound.isPlaying);

		// The saved 0s stay through the reload, so the same two calls set both back to 1 and the
		// button sound plays.
		Open();
		Host.Tap(Scenes.SettingAt.x, Scenes.SettingAt.y);
		form = GameObject.Find("startmanager").GetComponent<startmanager>();
		form.turnsound();
		form.turnmusic();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("isturnOnSound"));
		Assert.Equal(1, PlayerPrefs.GetInt("isturnOnMusic"));
		Assert.True(p.soundcontrolobj.activeSelf);
		Assert.True(SoundController.buttonsound.isPlaying);
		form.closesetting();
		Host.Frame();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		// With music on again, the background music plays once the run starts.
		Assert.True(p.bgsound.isPlaying);
	}
}
