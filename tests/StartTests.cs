using UnityEngine;
using Xunit;

// Boot, and a run started with its jumps, from level 0 as the engine starts the game.
public class StartTests : GameTest
{
	[Fact]
	public void BootGoesFromLogoThroughLoadingToGameplay()
	{
		Host.Frame();
		Assert.Equal("logo", Application.loadedLevelName);
		Host.Frames(8);
		Assert.True(GameObject.Find("logo").GetComponent<GUITexture>().color.a >= 1);   // faded in
		Host.Run(1.86f);
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.True(GoogleAnalyticsV3.inSession);
		Host.Run(1);
		Assert.Equal("gameplay", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("logingamecenter"));
		Assert.NotNull(GameObject.Find("player"));
	}

	[Fact]
	public void TapOnTheLogoSkipsTheWait()
	{
		Host.Frame();
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Frame();
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void FirstTapStartsTheRunAndTapsFlipTheHero()
	{
		Gameplay();
		GameObject start = GameObject.Find("start");
		Assert.True(start.activeSelf);
		Assert.Equal(0, Time.timeScale);

		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.False(start.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(player.isLeft);
		// A second tap within 0.2 s of the last is ignored.
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.False(player.isLeft);
		Host.Run(1);
		Transform hero = GameObject.Find("player").transform;
		Assert.Equal(16, hero.position.x);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.True(player.isLeft);
		Host.Run(1);
		Assert.True(hero.position.x < -14);

		// The score starts 2 s into the run and rises; the world scrolls down.
		float score = scoreDisplayer.score;
		Host.Run(1);
		Assert.True(scoreDisplayer.score > score);
		Assert.True(staticSpeed.scrollingSpeed.y < 0);
	}
}
