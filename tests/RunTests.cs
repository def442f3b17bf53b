using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// A run's content from its start: tutorial, enemy waves, pickups, power-ups, pets.
public class RunTests : GameTest
{
	player main;
	GameController game;
	Transform hero;
	readonly List<string> tips = new List<string>();

	// The gameplay level and the first tap, for a returning player (tutorial done) or a new one.
	void Begin(bool newPlayer = false)
	{
		if (!newPlayer) Gameplay();
		else
		{
			Application.LoadLevel("gameplay");
			Host.Run(1);
		}
		main = GameObject.Find("player").GetComponent<player>();
		hero = main.transform;
		game = main.checkGameController.GetComponent<GameController>();
		Tap();
		Host.Frame();
	}

	static void Tap() { Host.Tap(Scenes.Middle.x, Scenes.Middle.y); }

	// Frames until cond holds (at most max seconds), noting each new tip shown.
	bool Until(Func<bool> cond, float max = 10)
	{
		for (float t = 0; ; t += Host.step)
		{
			string tip = main.tipsmes.text;
			if (tip != "" && (tips.Count == 0 || tips[tips.Count - 1] != tip)) tips.Add(tip);
			if (cond()) return true;
			if (t >= max) return false;
			Host.Frame();
		}
	}

	static GameObject Make(GameObject prefab) { return (GameObject)UnityEngine.Object.Instantiate(prefab); }

	// A copy of the prefab dy above the hero: touched in the next frame.
	GameObject Put(GameObject prefab, float dy = 2)
	{
		var go = Make(prefab);
		go.transform.position = hero.position + Vector3.up * dy;
		Host.Frame();
		return go;
	}

	// A tap timed so that the hero's jump (70 a second) crosses the falling pick-up's path.
	bool Catch(GameObject thing, Func<bool> caught, float max)
	{
		return Until(() =>
		{
			if (thing && thing.transform.position.y + 10 < Math.Abs(hero.position.x - thing.transform.position.x) * -staticSpeed.scrollingSpeed.y / 70 + 0.6f)
			{
				Tap();
				Host.Run(0.5f);
			}
			return caught();
		}, max);
	}

	static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }
	static bool Found(string name) { return GameObject.Find(name + "(Clone)"); }
	static string Skin(GameObject skin) { return skin.GetComponent<SkeletonAnimation>().initialSkinName; }
	static bool Invi(Component c) { return c.GetComponent<Animator>().GetBool("invi"); }

	// ---- tutorial ----

	[Fact]
	public void TutorialTeachesTheJumpsAndEndsWhenItsPetIsCaught()
	{
		Begin(true);   // the first tap takes the hero to the right wall
		Assert.True(Until(() => main.tipsmes.text == "TAP TO JUMP UP" && hero.position.x == 16));
		Assert.True(Found("Knight2"));   // prefabs 22-24 come down the right wall
		Assert.False(main.checkscore.activeSelf);
		Tap();
		Assert.True(Until(() => main.tipsmes.text == "TAP TO JUMP DOWN"));
		Assert.True(Found("Knight1"));   // 25-27 down the left wall
		Host.Run(1);   // the first knight goes by
		Tap();
		Assert.True(Until(() => Found("Ninja1") || Found("Ninja2")));   // 33-34
		Tap();
		Host.Run(0.3f);
		Tap();   // back to the right wall, where the ninja follows and passes by
		// Then the tutorial pet, every 4 s: a tap timed to cross its path catches it.
		Assert.True(Until(() => Catch(GameObject.Find("pet4(Clone)"), () => PlayerPrefs.HasKey("pet4"), 0), 20));
		Assert.Equal(4, player.suporter[0].petNumber);
		Host.Frames(2);
		Assert.Equal(new[] { "TAP TO JUMP UP", "GREAT!", "TAP TO JUMP DOWN", "WELL DONE!", "TAP TO ATTACK!", "PERFECT!" }, tips);
		Assert.True(PlayerPrefs.HasKey("tutorial"));
		Assert.False(GameController.IsStartTutorial);
		Assert.True(main.checkscore.activeSelf);
		Assert.True((float)Field(game, "timeenemy") > 0);   // the waves' countdown runs
		Host.Run(4.1f);
		Assert.False(Found("pet4"));   // no more tutorial pets
	}

	[Fact]
	public void TutorialStepStartsAgainOrTheLevelReloadsOnAMistake()
	{
		Begin(true);
		Until(() => main.tipsmes.text == "TAP TO JUMP UP" && hero.position.x == 16);
		Tap();
		Host.Run(0.5f);
		Tap();   // back on the right wall before the next tip
		Assert.True(Until(() => tips.Count == 3, 3));
		Assert.Equal(new[] { "TAP TO JUMP UP", "GREAT!", "TAP TO JUMP UP" }, tips);
		// A lethal hit reloads the level: no death, the start screen again, the tutorial still to do.
		Put(game.objects[22], 0);
		Host.Frame();
		Assert.True(GameObject.Find("start").activeSelf);
		Assert.Equal(1, player.health);
		Assert.False(PlayerPrefs.HasKey("tutorial"));
		Assert.False(GameObject.Find("Knight2(Clone)"));
	}

	// ---- enemy waves ----

	[Fact]
	public void WavesComeFromTwoSecondsOnAndSpeedUpWithTheScore()
	{
		Begin();
		Assert.Equal(-20, staticSpeed.scrollingSpeed.y);   // elo 1000: the first band
		Host.Run(1.9f);
		float wait = (float)Field(game, "timeenemy");
		Assert.True(wait > 0 && wait < 0.2f);
		Host.Run(0.2f);   // the first enemy; the next in 1/(1 + score/1000 * 0.5) s
		Assert.InRange((float)Field(game, "timeenemy"), 0.8f, 1f);
		scoreDisplayer.score = 2000;
		Host.Run(1);
		Assert.InRange(staticSpeed.scrollingSpeed.y, -24.1f, -24f);
		Assert.InRange((float)Field(game, "timeenemy"), 0.3f, 0.5f);
	}

	[Fact]
	public void GapSpeedAndEnemyKindsFollowTheScore()
	{
		Begin();
		Func<float, float> next = s => { scoreDisplayer.score = s; game.gameObject.SendMessage("createNew"); return (float)Field(game, "timeenemy"); };
		Assert.Equal(1f, next(0), 3);
		Assert.Equal(0.5f, next(2000), 3);
		Assert.Equal(1 / 3f, next(10000), 3);   // never below 1/maxenemy
		Assert.Equal(-40f, staticSpeed.scrollingSpeed.y, 3);
		Time.timeScale = 2;
		next(0);
		Assert.Equal(-30f, staticSpeed.scrollingSpeed.y);
		Time.timeScale = 1;
		// Ninja3 (prefabs 37, 41) comes from 1000 points, Fire Mage3 (39) from 4000.
		Func<float, string, bool> spawns = (s, name) => { for (int i = 0; i < 150; i++) next(s); return Found(name); };
		Assert.False(spawns(999, "Ninja3") || Found("Fire Mage3"));
		Assert.True(spawns(3999, "Ninja3"));
		Assert.False(Found("Fire Mage3"));
		Assert.True(spawns(4000, "Fire Mage3"));
	}

	[Fact]
	public void EloPicksTheDifficultyBand()
	{
		foreach (var band in new[] { (4999, 20f, 3f), (5000, 25f, 3.5f), (19999, 25f, 3.5f), (20000, 30f, 4f) })
		{
			PlayerPrefs.SetInt("elo", band.Item1);
			Begin();
			Assert.Equal(-band.Item2, staticSpeed.scrollingSpeed.y);
			Assert.Equal(band.Item3, config.maxenemy);
		}
	}

	[Fact]
	public void CastersShootAndTheirShotsLeaveWithTheDeadHero()
	{
		Begin();
		Make(game.objects[2]);   // necromancer
		Make(game.objects[0]);   // archer
		Make(game.objects[1]);   // fire mage
		float t0 = Time.time;
		Assert.True(Until(() => Found("Necro-bullet"), 1));
		Assert.InRange(Time.time - t0, 0.38f, 0.44f);   // 5/20 + 3/20 s
		Assert.True(Until(() => Found("Projectarcher"), 1));
		Assert.InRange(Time.time - t0, 0.68f, 0.74f);   // 14/20 s
		Vector3 arrow = GameObject.Find("Projectarcher(Clone)").transform.position;
		Assert.True(Until(() => Found("Firemage-bullet"), 1));
		Assert.True(GameObject.Find("Projectarcher(Clone)").transform.position.y < arrow.y);
		Assert.True(Until(() => player.health <= 0, 2));   // the necromancer's shot
		Host.Frame();
		Assert.False(Found("Projectarcher") || Found("Firemage-bullet"));
	}

	[Fact]
	public void NinjaSwitchesWallsAndThrowersThrow()
	{
		Begin();   // the hero on the right wall
		GameObject ninja = Make(game.objects[33]), star = Make(game.objects[31]);
		GameObject pirate = Make(game.objects[10]), bee = Make(game.objects[11]);
		Host.Run(0.9f);
		Assert.Equal(-18, ninja.transform.position.x);
		Assert.True(star.transform.position.x < 16 && star.transform.position.y < 40);   // toward (-30, -40)
		Assert.True(Until(() => ninja.transform.position.x == 20, 0.5f));   // 20/20 s with the hero across: over
		Assert.Equal(-1, ninja.transform.localScale.x);
		Assert.True(bee.transform.position.x <= 0);
		Assert.True(Until(() => bee.transform.position.x > 1, 0.5f));   // turned to the hero's side at 30/20 s
		Assert.False(Found("shuriken"));
		Assert.True(Until(() => Found("shuriken"), 0.5f));   // the climber's throw, 40/20 s
		Assert.True(GameObject.Find("shuriken(Clone)").transform.position.y < pirate.transform.position.y);
	}

	// ---- pickups ----

	[Fact]
	public void PickupsOnTheHerosWallAreCollected()
	{
		Begin();
		Make(game.xu[1]);   // a coin down the right wall
		Assert.True(Until(() => PlayerPrefs.GetInt("keysu") == 1001, 3));
		Put(game.diamonds);
		Assert.Equal(11, PlayerPrefs.GetInt("keydiamond"));
		Put(game.pet[0]);
		Assert.Equal(2, player.suporter[0].petNumber);
		Assert.Equal("Spartan", Skin(player.suporter[0].CSP.petSkin));
		Assert.Equal(main.SuportParent.transform, player.suporter[0].sp.transform.parent);
		Put(game.power[1]);
		Assert.Equal(player.StateHero.invisibleHero, player.stateHero);
	}

	[Fact]
	public void SpartansAddCoinsAndPet1HasNoHelper()
	{
		Begin();
		Put(game.pet[0]);
		Put(game.pet[0]);
		Put(game.xu[1]);
		Assert.Equal(1003, PlayerPrefs.GetInt("keysu"));   // 1 + 1 per Spartan
		Host.Run(0.3f);
		Assert.True(Found("doublecoin0"));   // the second Spartan's effect
		GameObject pet1 = Make(game.pet[3]);
		pet1.name = "pet1";
		pet1.transform.position = hero.position;
		Host.Frame();
		Assert.False(pet1);
		Assert.Equal(2, player.suporter.Count);
	}

	// ---- power-ups ----

	[Fact]
	public void PowerLastsThirtySecondsTwiceAsFastAndKillsEnemies()
	{
		Begin();
		Put(game.pet[0]);
		GameObject power = Make(game.power[0]);
		power.transform.position = new Vector3(3, 20);
		Assert.True(Catch(power, () => player.stateHero == player.StateHero.power, 3));
		Assert.True(main.startPower[0].activeSelf && main.powereff_obj.activeSelf);
		Assert.True(player.suporter[0].PC.effPower.activeSelf);
		Assert.True(main.sounds.powerEnable[0].isPlaying && main.sounds.powerSound[0].isPlaying);
		Host.Run(2.05f);
		Assert.Equal(2, Time.timeScale);
		GameObject knight = Put(game.objects[5]);
		Host.Frame();
		Assert.False(knight);
		Assert.Equal(1, player.health);
		// The last 8 s the glow blinks, then all is back to normal.
		Assert.True(Until(() => main.timePower < 8, 12));
		Assert.True(Until(() => !main.powereff_obj.activeSelf, 0.5f) && Until(() => main.powereff_obj.activeSelf, 0.5f));
		Assert.True(Until(() => player.stateHero == player.StateHero.normal, 5));
		Assert.Equal(1, Time.timeScale);
		Assert.False(main.powereff_obj.activeSelf || player.suporter[0].PC.effPower.activeSelf);
		Assert.False(main.sounds.powerSound[0].isPlaying);
	}

	[Fact]
	public void InvisibleHeroIsPassedByAndMagicLightRunsThriceAsFast()
	{
		Begin();
		Put(game.pet[0]);
		Put(game.power[1]);
		Assert.True(Invi(main.hero) && Invi(player.suporter[0].CSP));
		Assert.True(main.sounds.powerEnable[1].isPlaying);
		Host.Run(2.05f);
		Assert.Equal(1.5f, Time.timeScale);
		GameObject knight = Put(game.objects[5]);
		Host.Frame();
		Assert.True(knight);
		Assert.Equal(1, player.health);
		Assert.True(Until(() => player.stateHero == player.StateHero.normal, 13));
		Assert.False(Invi(main.hero) || Invi(player.suporter[0].CSP));
		Assert.Equal(1, Time.timeScale);

		Tap();   // taken mid-jump, the jump ends in the middle
		Put(game.power[3], 0);
		Assert.True(main.magicLight.activeSelf);
		Host.Run(2.05f);
		Assert.Equal(3, Time.timeScale);
		Host.Run(0.5f);
		Assert.Equal(0, hero.position.x);   // drawn to the middle
		Assert.True(Until(() => player.stateHero == player.StateHero.normal, 16));
		Assert.False(main.magicLight.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GoldMonsterTurnsEnemiesIntoCoinsAndBlinksAtTheEnd()
	{
		Begin();
		Put(game.pet[0]);
		Put(game.power[4]);
		GameObject skin = main.hero.heroSkin, petSkin = player.suporter[0].CSP.petSkin;
		Assert.Equal("gold", Skin(skin));
		Assert.Equal("Goldman", Skin(petSkin));
		Host.Run(2.05f);
		Assert.Equal(1, Time.timeScale);
		int coins = PlayerPrefs.GetInt("keysu");
		GameObject knight = Put(game.objects[5]);
		int made = 0;
		for (GameObject c; c = GameObject.Find("coinGold(Clone)"); made++) c.name = "counted";
		Assert.Equal(5, made);
		Host.Frame();
		Assert.False(knight);
		Assert.Equal(coins + 10, PlayerPrefs.GetInt("keysu"));   // each of the 5 doubled by pet 2
		Assert.True(Until(() => main.timePower < 4, 18));
		Assert.True(Until(() => Skin(skin) == "basic", 0.4f) && Until(() => Skin(skin) == "gold", 0.4f));
		Assert.True(Until(() => player.stateHero == player.StateHero.normal, 5));
		Assert.Equal("basic", Skin(skin));
		Assert.Equal("Spartan", Skin(petSkin));
	}

	[Fact]
	public void BigMonsterCarriesTheHeroForTwentySeconds()
	{
		Begin();
		Put(game.pet[0]);
		Put(game.power[2]);
		Assert.Equal(player.StateHero.normal, player.stateHero);
		Host.Run(1.05f);
		Assert.Equal(player.StateHero.bigMonster, player.stateHero);
		Assert.True(main.bigMonster.activeSelf);
		Assert.True(main.sounds.powerEnable[3].isPlaying && main.sounds.powerSound[3].isPlaying);
		Host.Run(1.25f);
		Assert.False(main.hero.heroSkin.activeSelf || main.SuportParent.activeSelf || main.rope.activeSelf);
		GameObject knight = Put(game.objects[5]);
		Host.Frame();
		Assert.False(knight);
		Assert.True(Until(() => player.stateHero == player.StateHero.normal, 19));
		Assert.False(main.bigMonster.activeSelf);
		Assert.True(main.hero.heroSkin.activeSelf && main.SuportParent.activeSelf && main.rope.activeSelf);
	}

	[Fact]
	public void ASecondPowerUpEndsTheFirstCleanly()
	{
		Begin();
		Put(game.pet[0]);
		Put(game.power[4]);
		Host.Run(1);
		Put(game.power[0]);
		Assert.Equal("basic", Skin(main.hero.heroSkin));
		Assert.Equal("Spartan", Skin(player.suporter[0].CSP.petSkin));
		Assert.Equal(30, main.timePower, 0);
		Host.Run(2.05f);
		Assert.Equal(2, Time.timeScale);
	}

	// ---- pets ----

	[Fact]
	public void PetsFollowSpacedGuardTheHeroAndAttack()
	{
		Begin();
		Put(game.pet[1]);   // Healer
		Put(game.pet[2]);   // pet 4
		Put(game.pet[0]);   // Spartan
		Assert.Equal(new[] { 1.5f, 4.5f, 7.5f }, player.suporter.ConvertAll(s => s.PC.width));
		Host.Run(2);   // pet 4's first cooldown
		// An enemy entering Sight: pet 4 dashes at it and kills it.
		Suporter four = player.suporter[1], spartan = player.suporter[2];
		GameObject knight = Put(game.objects[5], 20);
		Host.Run(0.2f);
		Assert.True(four.sp.transform.position.y > hero.position.y);
		Host.Run(0.3f);
		Assert.False(knight);
		Host.Run(0.2f);
		Assert.True(four.CSP.status.activeSelf);   // cooling down 2 s
		// A pet hit is lost with those behind it.
		Host.Run(1);
		GameObject pet4 = four.sp;
		Make(game.objects[5]).transform.position = pet4.transform.position;
		Host.Frame();
		Assert.False(pet4);
		Assert.True(spartan.sp.GetComponent<treeTranslate>().enabled);   // left behind
		Assert.Equal(3, player.suporter[0].petNumber);
		// A hit costs the Healer, not the run.
		Put(game.objects[5], 1);
		Assert.Equal(1, player.health);
		Assert.Empty(player.suporter);
	}

	[Fact]
	public void ChainSqueezesPastSevenPets()
	{
		Begin();
		for (int i = 0; i < 8; i++) Put(game.pet[0]);
		Assert.Equal(21f / 8 * 7.5f, player.suporter[7].PC.width, 3);
	}

	[Fact]
	public void Pets5And6ShootWithTheirCooldowns()
	{
		Begin();
		Put(game.pet[3]);   // pet 5: enemy2 in Sight
		Put(game.pet[4]);   // pet 6: what the others leave
		Host.Run(4.1f);
		GameObject arrow = game.objects[0].GetComponent<EnemyArcher>().projectile;
		Put(arrow, 20);
		Assert.True(Until(() => Found("Support-set5"), 0.2f));
		PetAttack attack = player.suporter[0].sp.GetComponent<PetAttack>();
		Assert.True(attack.enabled);
		Put(arrow, 24);   // pet 5 cools down: pet 6 shoots
		Assert.True(Until(() => Found("Support-set6"), 0.2f));
		Host.Run(0.7f);
		Assert.False(attack.enabled);   // off after the attack
		Put(arrow, 20);   // both cool down
		Host.Run(0.3f);
		Assert.False(Found("Support-set5") || Found("Support-set6"));
	}

	[Fact]
	public void AShotInFlightWaitsOutAPause()
	{
		Begin();
		Put(game.pet[3]);
		Host.Run(4.1f);
		Put(game.objects[0].GetComponent<EnemyArcher>().projectile, 26);
		Assert.True(Until(() => Found("Support-set5"), 0.2f));
		GameObject shot = GameObject.Find("Support-set5(Clone)");
		Host.Tap(Scenes.PauseAt.x, Scenes.PauseAt.y);
		Assert.Equal(0, Time.timeScale);
		float y = shot.transform.position.y;
		Host.Frame();
		Assert.True(shot && shot.transform.position.y == y);   // still there, not moved
	}

	[Fact]
	public void AWebLineMovesThirteenOnce()
	{
		Host.Frame();
		var web = new GameObject("webline");
		web.AddComponent<activewebline>();
		Host.Run(1);
		Assert.Equal(13, web.transform.position.x, 3);
	}
}
