using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the game's four scenes hold, as the scene files would: plain objects with the
/// project's components, colliders and sounds, every field wired. No art and no game logic.
/// Level 0 "logo", 1 "loading", 2 "gameplay", 3 "intro". Public, so the tests build the same levels.
/// </summary>
public static class Scenes
{
	// The gameplay camera as staticSpeed sets it for the host's 480 x 800 screen: orthographic size
	// 26.7 around (0, 1), so it sees x -16 to 16 (the hero's two walls) and y -25.7 to 27.7.
	public const float CamY = 1f, CamSize = 26.7f, CamZ = -50f;
	// On-screen buttons sit at this depth, in front of the play area (z about -9 to 0).
	const float UiZ = -40f;

	// Screen points (pixels, origin bottom-left) of what a player taps in gameplay.
	public static readonly Vector2 Middle = new Vector2(240, 400);      // empty play area: starts the run, then jumps
	public static readonly Vector2 PauseAt = new Vector2(440, 760);     // "Pause" (tag Pause), shown while running
	public static readonly Vector2 ShopAt = new Vector2(120, 160);      // start screen "changhero"
	public static readonly Vector2 SettingAt = new Vector2(240, 160);   // start screen "setting"
	public static readonly Vector2 BetAt = new Vector2(360, 160);       // start screen "cacuoc"
	public static readonly Vector2 GiftAt = new Vector2(40, 700);       // gift box button "gift"
	public static readonly Vector2 EarnGemAt = new Vector2(40, 620);    // "earngem"
	public static readonly Vector2 UpgradeAt = new Vector2(360, 300);   // end menu "UPGRADE"
	public static readonly Vector2 ResumeAt = new Vector2(195, 233);    // player's OnGUI resume button while paused

	// What the tests can't reach with GameObject.Find (inactive, or held by no active object).
	public static GameObject shop, quitDialog;
	// The prefabs: under an inactive holder kept across level loads, as Unity keeps prefab assets.
	public static GameObject prefabs;

	public static void Register()
	{
		Host.RegisterLevel("logo", Logo);
		Host.RegisterLevel("loading", Loading);
		Host.RegisterLevel("gameplay", Gameplay);
		Host.RegisterLevel("intro", Intro);
	}

	// ---- helpers ----

	static GameObject Obj(string name, GameObject parent = null, params Type[] comps)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in comps) go.AddComponent(t.Name);
		return go;
	}

	static GameObject At(GameObject go, float x, float y, float z = 0)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static T C<T>(GameObject go) where T : class { return go.GetComponent<T>(); }

	// A box collider; deep by default so boxes at z -9 (hero, pets) and z 0 (spawned things) meet.
	static BoxCollider Box(GameObject go, float w, float h, float d = 40)
	{
		var b = go.AddComponent<BoxCollider>();
		b.size = new Vector3(w, h, d);
		return b;
	}

	static Rigidbody Kinematic(GameObject go)
	{
		var r = go.AddComponent<Rigidbody>();
		r.isKinematic = true;
		r.useGravity = false;
		return r;
	}

	public static Vector3 World(Vector2 screen, float z)
	{
		float k = 2 * CamSize / Screen.height;
		return new Vector3((screen.x - Screen.width / 2f) * k, CamY + (screen.y - Screen.height / 2f) * k, z);
	}

	// A sprite button with a collider at a screen point, in front of the play area.
	static GameObject Tappable(string name, GameObject parent, Vector2 screen, params Type[] comps)
	{
		var go = Obj(name, parent, typeof(SpriteRenderer));
		Box(go, 4, 4, 1);
		foreach (Type t in comps) go.AddComponent(t.Name);
		go.transform.position = World(screen, UiZ);
		return go;
	}

	static Text Label(string name, GameObject parent) { return C<Text>(Obj(name, parent, typeof(Text))); }

	static AudioSource[] Sounds(GameObject go, int n)
	{
		var a = new AudioSource[n];
		for (int i = 0; i < n; i++) a[i] = go.AddComponent<AudioSource>();
		return a;
	}

	static GameObject[] Many(int n, Func<int, GameObject> make)
	{
		var a = new GameObject[n];
		for (int i = 0; i < n; i++) a[i] = make(i);
		return a;
	}

	// ---- prefabs ----

	static GameObject[] enemies, coins, pets, powers, enemyStart, enemyEnd, contact, doubleCoin;
	static GameObject diamond, pet, projectileSp4, projectileSp5, projectileSp6, coinEnemy, coinGold;

	static GameObject Prefab(string name, string tag, float x, float y, float size, params Type[] comps)
	{
		var go = At(Obj(name, prefabs, comps), x, y);
		go.tag = tag;
		Box(go, size, size);
		return go;
	}

	// Enemies are on the "Enemy" layer, which the big monster's line cast looks for.
	static GameObject Enemy(string name, string tag, float x, float y, params Type[] comps)
	{
		var go = Prefab(name, tag, x, y, 3, typeof(SkeletonAnimation));
		foreach (Type t in comps) go.AddComponent(t.Name);
		go.layer = LayerMask.NameToLayer("Enemy");
		return go;
	}

	static GameObject Effect(string name) { return Obj(name, prefabs, typeof(destroyme)); }

	static void BuildPrefabs()
	{
		prefabs = Off(Obj("prefabs"));
		UnityEngine.Object.DontDestroyOnLoad(prefabs);

		// Shots. Arrows are tag enemy2 (killing unless the hero is mid-jump), magic is enemy3.
		GameObject arrow = Enemy("Projectarcher", "enemy2", 0, 0, typeof(AttackPlayer));
		GameObject fire = Enemy("Firemage-bullet", "enemy3", 0, 0, typeof(AttackPlayer));
		GameObject necro = Enemy("Necro-bullet", "enemy3", 0, 0, typeof(AttackPlayer));
		GameObject sumon = Enemy("Sumon-Bullet", "enemy3", 0, 0, typeof(AttackPlayer));
		GameObject shuriken = Enemy("shuriken", "enemy2", 0, 0, typeof(AttackPlayer));

		// Casters stand still near the top and shoot (their scripts place them); the rest come down
		// the walls (left x -16, right x 16) with the scroll, or cross the middle.
		GameObject archer = Enemy("Archer", "enemy1", 0, 30, typeof(EnemyArcher));
		C<EnemyArcher>(archer).projectile = arrow;
		Func<string, GameObject, GameObject> mage = (n, ball) =>
		{
			GameObject g = Enemy(n, "enemy1", 0, 50, typeof(Goblin2Action));
			C<Goblin2Action>(g).projectile = ball;
			return g;
		};
		GameObject fire1 = mage("Fire Mage1", fire), fire2 = mage("Fire Mage2", fire), fire3 = mage("Fire Mage3", fire);
		GameObject sumoner1 = mage("Sumoner1", sumon), sumoner2 = mage("Sumoner2", sumon);
		Func<string, float, GameObject> necromancer = (n, x) =>
		{
			GameObject g = Enemy(n, "enemy1", x, 24, typeof(boomEnemy));
			C<boomEnemy>(g).projectile = necro;
			return g;
		};
		GameObject necro1 = necromancer("Necromancer1", 6), necro2 = necromancer("Necromancer2", -6);
		GameObject knightL = Enemy("Knight1", "enemy1", -16, 50, typeof(treeTranslate));
		GameObject knightR = Enemy("Knight2", "enemy1", 16, 50, typeof(treeTranslate));
		GameObject samurai = Enemy("Knight3", "enemy1", -16, 50, typeof(treeTranslate), typeof(Samuraispeed));
		GameObject peasant = Enemy("Peasant1", "enemy1", 16, 50, typeof(treeTranslate), typeof(goblinAnimation));
		GameObject peasant2 = Enemy("Peasant2", "enemy1", -16, 50, typeof(treeTranslate), typeof(goblinAnimation));
		// Dwarves climb up the wall from below: turned a quarter, TreeTranslateWidth's sideways move goes up.
		GameObject dwarfR = Enemy("Dwarf1", "enemy1", 16, -40, typeof(TreeTranslateWidth));
		GameObject dwarfL = Enemy("Dwarf2", "enemy1", -16, -40, typeof(TreeTranslateWidth));
		dwarfR.transform.rotation = dwarfL.transform.rotation = Quaternion.Euler(0, 0, -90);
		Func<string, float, GameObject> pirate = (n, x) =>
		{
			GameObject g = Enemy(n, "enemy1", x, 50, typeof(climbingEnemy));
			C<climbingEnemy>(g).Shuriken = shuriken;
			return g;
		};
		GameObject pirateR = pirate("Pirate1", 16), pirateL = pirate("Pirate2", -16);
		GameObject bee = Enemy("beeEnemy", "enemy1", 0, 50, typeof(SpriteRenderer), typeof(GoblinAction), typeof(beeEnemy));
		GameObject bat = Enemy("Peasant3", "enemy1", 0, 50, typeof(treeTranslate), typeof(verticalMovementEnemy));
		C<BoxCollider>(bat).size = new Vector3(12, 0.8f, 40);   // verticalMovementEnemy scales it by (0.26, 3.9)
		C<verticalMovementEnemy>(bat).moveMentSpeed = 10;
		GameObject powerMan = Enemy("Pirate3", "enemy1", 16, 50, typeof(treeTranslate), typeof(powerMancontroller));
		Func<string, float, GameObject> ninjaAt = (n, x) => Enemy(n, "enemy1", x, 50, typeof(treeTranslate), typeof(ninja));
		GameObject ninja1 = ninjaAt("Ninja1", -18), ninja2 = ninjaAt("Ninja2", 20), ninja3 = ninjaAt("Ninja3", 20);
		GameObject star = Enemy("ninjaShuriken", "enemy", 16, 40, typeof(shurikenEnemy));
		// Thrown things: a bomb flies right and sticks to the right wall, a rock likewise.
		GameObject bomb = Enemy("Boom", "enemy2", -16, 20, typeof(Rigidbody), typeof(treeTranslate), typeof(boom));
		C<Rigidbody>(bomb).velocity = new Vector3(40, 10, 0);
		C<treeTranslate>(bomb).speed = 0;
		GameObject rock = Enemy("Boom-rock", "enemy2", -16, 10, typeof(Rigidbody), typeof(treeTranslate), typeof(hulkproject));
		C<Rigidbody>(rock).velocity = new Vector3(40, 15, 0);
		C<treeTranslate>(rock).enabled = false;

		// GameController picks 0-36 below 1000 points, 0-38 below 4000, then 0-44; the tutorial
		// takes 22-24 (right wall: "jump up" to the left), 25-27 (left wall: "jump down" to the right)
		// and 33-34 (ninjas, hit mid-jump).
		enemies = new GameObject[] {
			archer, fire1, necro1, sumoner1, knightL, knightR, peasant, dwarfR, dwarfL, pirateR,
			pirateL, bee, bat, powerMan, bomb, samurai, archer, fire2, necro2, sumoner2,
			peasant2, knightL, knightR, knightR, knightR, knightL, knightL, knightL, peasant, dwarfL,
			bee, star, rock, ninja1, ninja2, archer, fire1, ninja3, star, fire3,
			necro2, ninja3, bee, bomb, sumoner2 };

		// Pick-ups.
		coins = new GameObject[] {
			Prefab("coin", "coins", -16, 50, 2, typeof(treeTranslate)),
			Prefab("coin", "coins", 16, 50, 2, typeof(treeTranslate)) };
		diamond = Prefab("diamond", "diamond", 0, 50, 2, typeof(treeTranslate), typeof(diamoneff));
		C<diamoneff>(diamond).eff = Effect("diamondeffect");
		pets = Many(5, i => Prefab("pet" + (i + 2), "pet", 0, 50, 2.5f, typeof(treeTranslate), typeof(SkeletonAnimation)));
		powers = Array.ConvertAll(new[] { "power", "invisible", "bigmonster", "magiclight", "goldmonster" },
			n => Prefab(n, "power", 0, 70, 2.5f, typeof(DestroyPower)));
		coinEnemy = Prefab("coinEnemy", "coins", 0, 0, 2, typeof(Rigidbody), typeof(treeTranslate), typeof(coinenemy));
		// The coins' picture turns on a child: treeTranslate moves along the coin's own axes.
		foreach (GameObject c in new[] { coins[0], coins[1], coinEnemy }) Obj("sprite", c, typeof(SpriteRenderer), typeof(coinrotation));
		C<BoxCollider>(coinEnemy).enabled = false;   // coinenemy turns it on after 0.2 s
		// Gold coins are made 5 above an enemy that met the hero, then fly to the top: their box reaches
		// 7.5 each way, so the hero takes them as they come out.
		coinGold = Prefab("coinGold", "coins", 0, 0, 15, typeof(bonusfivesgold));

		// The pet that follows the hero (player.pet): skin, cooldown mark and power glow as children.
		pet = Obj("pet", prefabs, typeof(Animator), typeof(petcontroller), typeof(ChangeSkinPet), typeof(PetAttack), typeof(treeTranslate));
		Box(pet, 2.5f, 2.5f);
		Kinematic(pet);
		C<PetAttack>(pet).enabled = false;
		C<treeTranslate>(pet).enabled = false;   // turned on when the pet is lost
		C<petcontroller>(pet).effPower = Off(Obj("effPower", pet, typeof(SpriteRenderer)));
		C<ChangeSkinPet>(pet).petSkin = Obj("skin", pet, typeof(SkeletonAnimation));
		C<ChangeSkinPet>(pet).status = Off(Obj("cooldown", pet));
		Obj("petrope", pet, typeof(rope));

		// Pet shots: they chase an enemy and remove it.
		Func<string, GameObject> shot = n =>
		{
			GameObject g = Obj(n, prefabs, typeof(AttackEnemy));
			Box(g, 1, 1);
			Kinematic(g);
			return g;
		};
		projectileSp4 = shot("ProjectSP4");
		projectileSp5 = shot("Support-set5");
		projectileSp6 = shot("Support-set6");

		// Effects remove themselves after a second.
		enemyStart = Many(4, i => Effect("enemystart" + i));
		enemyEnd = Many(4, i => Effect("enemyend" + i));
		contact = Many(15, i => Effect("contact" + i));
		doubleCoin = Many(6, i => Effect("doublecoin" + i));
	}

	// ---- level 0: the logo ----

	static void Logo()
	{
		C<logo>(Obj("logo", null, typeof(GUITexture), typeof(logo))).speed = 0.01f;   // fades in, doubling each frame
	}

	// ---- level 1: loading ----

	static void Loading()
	{
		var ga = C<GoogleAnalyticsV3>(Obj("GAv3", null, typeof(GoogleAnalyticsV3)));
		var lc = C<loadingcontroller>(Obj("loading", null, typeof(loadingcontroller)));
		lc.googleAnalytics = ga;
		lc.status = Label("status", null);
	}

	// ---- level 2: gameplay ----

	static void Gameplay()
	{
		if (!prefabs) BuildPrefabs();
		var ga = C<GoogleAnalyticsV3>(Obj("GAv3", null, typeof(GoogleAnalyticsV3)));
		var clip = new AudioClip();

		GameObject cam = At(Obj("Main Camera", null, typeof(Camera), typeof(staticSpeed)), 0, CamY, CamZ);
		cam.tag = "MainCamera";
		C<Camera>(cam).orthographicSize = CamSize;
		C<staticSpeed>(cam).googleAnalytics = ga;
		// The shop has its own camera; the main one is off while the shop is open.
		GameObject shopCam = Off(Obj("ShopCamera", null, typeof(Camera)));

		GameObject bg = Obj("background", null, typeof(SpriteRenderer), typeof(newBoundGenerator));
		C<newBoundGenerator>(bg).bg = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		Obj("walls", null, typeof(SpriteRenderer), typeof(scrollWAll));
		// The bridge under the hero: its texture follows the chosen hero (CHAR_INDEX 0 to 4).
		C<changeBrige>(At(Obj("bridge", null, typeof(Renderer), typeof(changeBrige)), 0, -13)).textures =
			Array.ConvertAll(new[] { 0, 1, 2, 3, 4 }, i => new Texture { name = "bridge" + i });
		GameObject music = Obj("bgsound", null, typeof(AudioSource));

		// The hero first, so its Start saves the new player's coins before the buttons read them.
		GameObject pl = At(Obj("player", null, typeof(Animation), typeof(Rigidbody), typeof(player)), -16, -10, -9);
		pl.tag = "Player";
		Box(pl, 3, 3);
		C<Rigidbody>(pl).constraints = RigidbodyConstraints.FreezeAll;   // free only when it dies
		// Its looping clip plays automatically (playercontrol shows a jump only while it plays).
		C<Animation>(pl)["idle"].length = float.PositiveInfinity;
		C<Animation>(pl).Play("idle");
		player p = C<player>(pl);
		p.animSpeed = 1;
		p.googleAnalytics = ga;
		p.myfont = p.labelfont = new Font();
		p.myguistyle = new GUIStyle();
		GameObject hero = Obj("hero", pl, typeof(Animator), typeof(spineboy));
		C<spineboy>(hero).heroSkin = Obj("spiderman", hero, typeof(SkeletonAnimation), typeof(playercontrol));
		p.hero = C<spineboy>(hero);
		p.startPower = Many(4, i => Off(Obj("startpower" + i, pl, typeof(EnablePower))));
		p.magicLight = Off(Obj("magiclight", pl));
		p.powereff_obj = Off(Obj("powereffect", pl));
		p.slash_obj = Off(Obj("slash", pl));
		// Sight: what the pets can see above the hero. Raycasts pass through it (Ignore Raycast).
		GameObject sight = At(Obj("Sight", pl, typeof(Sight)), -16, 10, -9);
		sight.layer = LayerMask.NameToLayer("Ignore Raycast");
		Box(sight, 10, 34);
		C<Sight>(sight).main = p;
		p.rope = Obj("rope");
		p.SuportParent = Obj("SuportParent");
		p.pet = pet;
		p.projectileSp4 = projectileSp4;
		p.projectileSp5 = projectileSp5;
		p.projectileSp6 = projectileSp6;
		p.Enemystart = enemyStart;
		p.EnemyEnd = enemyEnd;
		p.EnemyContact = contact;
		p.effDoubleCoin = doubleCoin;
		p.coinEnemy = coinEnemy;
		p.coinGoldmonster = coinGold;
		p.maincam_obj = cam;
		p.bgsoundobj = music;
		p.bgsound = C<AudioSource>(music);

		GameObject bm = Off(At(Obj("bigmonster", null, typeof(SkeletonAnimation), typeof(bigmonster)), 21, -60, -10));
		Box(bm, 6, 6);
		Kinematic(bm);
		C<bigmonster>(bm).main = p;
		p.bigMonster = bm;

		// Sounds, at the sizes SoundController's comments give.
		GameObject sc = Obj("SoundController", null, typeof(SoundController));
		SoundController s = C<SoundController>(sc);
		s.SoundEnemyStart = Sounds(sc, 23);
		s.SoundEnemyAttack = Sounds(sc, 23);
		s.SoundEnemyDie = Sounds(sc, 23);
		s.tattle = Sounds(sc, 6);
		s.PlayerDie = Sounds(sc, 3);
		s.PlayerJump = Sounds(sc, 3);
		s.PetJump = Sounds(sc, 3);
		s.SoundCage = Sounds(sc, 3);
		s.SoundEnemyContact = Sounds(sc, 11);
		s.powerSound = Sounds(sc, 5);
		s.powerEnable = Sounds(sc, 5);
		s.powerDisable = Sounds(sc, 3);
		s.audioButton = Sounds(sc, 1)[0];
		s.petattack = Sounds(sc, 1)[0];
		p.sounds = s;
		p.soundcontrolobj = sc;

		// Start screen: the shop, setting and bet buttons; the first tap elsewhere hides it.
		GameObject start = Obj("start", null, typeof(Canvas));
		Obj("menubg", start);
		Tappable("changhero", start, ShopAt, typeof(returneff));
		Tappable("setting", start, SettingAt, typeof(returneff));
		Tappable("cacuoc", start, BetAt, typeof(returneff), typeof(bet_showhide), typeof(gameEndMenu));
		p.start_obj = start;
		p.start_obj_mirror = Obj("start_mirror");
		GameObject pause = Off(Tappable("Pause", null, PauseAt, typeof(pausebtn), typeof(returneff)));
		pause.tag = "Pause";
		p.pause_btn = p.pausebtn = pause;
		Text tips = Label("tips", null);
		p.tipsmes = tips;

		// The setting form, also the pause menu, with the quit dialog.
		GameObject form = Off(Obj("setting_form", null, typeof(Canvas)));
		quitDialog = Off(Obj("quitdialog", form));
		C<askquit>(Obj("btns", Obj("box", quitDialog), typeof(askquit))).pause_obj = form;
		p.setting_form = form;

		// Shop: canvas (heroes tab, coins tab), its own camera; back brings the main camera back.
		shop = Off(Obj("shop", null, typeof(Canvas), typeof(GraphicRaycaster), typeof(AudioSource), typeof(shopcontroller), typeof(storecontroller)));
		GameObject heroes = Obj("heroes", shop), packs = Obj("coins", shop);
		AudioSource click = C<AudioSource>(shop);
		var tabs = C<shopcontroller>(shop);
		tabs.scrollview = new[] { heroes, packs };
		tabs.btn = new[] { Obj("herotab", shop, typeof(Button)), Obj("cointab", shop, typeof(Button)) };
		tabs.click = click;
		var store = C<storecontroller>(shop);
		store.click = click;
		store.netmessage_obj = Off(Obj("netmessage", shop));
		store.freegem_obj = Obj("freegem", packs, typeof(Button));
		store.removead_obj = Obj("removeads", packs, typeof(Button));
		var buy = C<Buyhero>(Obj("Buyhero", shop, typeof(Buyhero)));   // its parent holds the GraphicRaycaster
		buy.btngoldvalue = new GameObject[18];
		buy.btngem = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			GameObject b = Obj("hero" + i, heroes, typeof(Button));
			buy.btngoldvalue[i] = Obj("price" + i, b, typeof(Text), typeof(RectTransform));
			C<Text>(buy.btngoldvalue[i]).text = i == 0 ? "PLAY" : (1000 * i).ToString();
			buy.btngoldvalue[i + 9] = Obj("coinicon" + i, b);
			buy.btngem[i] = Obj("gem" + i, b, typeof(Button));
		}
		buy.mouseclick = click;
		buy.warningbox = Off(Obj("warning", shop));
		Obj("close", Obj("box", buy.warningbox), typeof(closeboxbtn));
		var back = C<back_btnshop>(Obj("back", shop, typeof(back_btnshop)));
		back.ShopGUI = new[] { shop, shopCam, cam };
		back.menubg = start.transform.Find("menubg").gameObject;

		GameObject sm = Obj("startmanager", null, typeof(startmanager));
		var mgr = C<startmanager>(sm);
		mgr.maincam_obj = cam;
		mgr.shop_obj = new[] { shop, shopCam };
		mgr.bgmusic = music;
		mgr.bgsound = p.bgsound;
		mgr.buttonitem2 = clip;
		mgr.setting_form = form;

		// Ask to buy gems (continue without enough gems): yes opens the shop on the gem tab.
		GameObject ask = Off(Obj("askbuygem", null, typeof(Canvas), typeof(checkactiveaskbuygem)));
		var askb = C<askbuygem>(Obj("btns", Obj("box", ask), typeof(askbuygem)));
		askb.maincam_obj = cam;
		askb.shop_obj = new[] { shop, shopCam };
		askb.bgmusic = music;
		askb.buttonitem2 = clip;
		askb.googleAnalytics = ga;
		p.askforbuygem_obj = ask;

		// End of run: the menu (new-best banner, UPGRADE to the shop), the continue offer, the bet.
		GameObject end = Off(Obj("endmenu", null, typeof(Canvas), typeof(gameEndMenu)));
		Obj("hightscore", end, typeof(hightscore));
		var upgrade = C<shopevent>(Tappable("UPGRADE", end, UpgradeAt, typeof(shopevent)));
		upgrade.maincam_obj = cam;
		upgrade.shop_obj = new[] { shop, shopCam, ask };
		upgrade.googleAnalytics = ga;
		upgrade.buttonitem2 = clip;
		upgrade.bgmusic = music;
		p.playAgainMenu = end;
		GameObject save = Off(Obj("saveme", null, typeof(Canvas), typeof(saveme_btn)));
		Obj("savemefree", save, typeof(disablesavemefree));   // child 0: the free (video) continue
		p.savemebtn = save;
		p.countdownsaveme = Label("countdown", save);
		p.numgemtosubdisplay = Label("numgem", save);
		GameObject bet = Off(Obj("betting", null, typeof(Canvas), typeof(YesBettClick)));
		C<YesBettClick>(bet).googleAnalytics = ga;
		C<YesBettClick>(bet).listbtn = new[] { Obj("yes", bet), Obj("no", bet) };
		p.betting = bet;
		p.targetbetvalue = Label("target", bet);
		p.failedbet_obj = Off(Obj("betresult", null, typeof(Canvas)));
		p.betresufttext = Label("text", p.failedbet_obj);

		// Runs start with these off: player turns them on at the first tap.
		GameObject score = Off(At(Obj("score", null, typeof(TextMesh), typeof(scoreDisplayer)), 0, 24, -9));
		C<scoreDisplayer>(score).incrementSpeed = 10;
		p.checkscore = score;
		GameObject gc = Off(Obj("GameController", null, typeof(GameController)));
		var game = C<GameController>(gc);
		game.objects = enemies;
		game.power = powers;
		game.xu = coins;
		game.diamonds = diamond;
		game.pet = pets;
		game.tipmes = tips;
		p.checkGameController = gc;

		// Gift box: the button opens it; the manager shows box, firework, light and reward.
		GameObject gm = Obj("giftmanager", null, typeof(gift_btnmanager));
		var gift = C<gift_btnmanager>(gm);
		gift.gift_objArray = new[] { Obj("giftbox", gm), Off(Obj("box", gm)), Off(Obj("reward", gm)), Obj("stopgift", gm) };
		gift.herolist = Many(7, i => Off(Obj(i < 3 ? "newhero" + i : i == 5 ? "firework" : i == 6 ? "light" : "unused" + i, gm)));
		gift.showtext = Label("gifttext", gm);
		gift.soundArray = Sounds(gm, 4);
		Obj("time", Tappable("gift", null, GiftAt, typeof(openbox), typeof(freegift_showhide)), typeof(TextMesh));
		Obj("time", Tappable("earngem", null, EarnGemAt, typeof(earngem_showhidecontroller)), typeof(TextMesh));

		// Balances on screen.
		GameObject ui = Obj("balances");
		Obj("gold", ui, typeof(Text), typeof(loadgold));
		Obj("diamond", ui, typeof(Text), typeof(loaddiamond));
		Obj("heartbar", ui, typeof(Scrollbar), typeof(heartbar));
		Obj("quarity", ui, typeof(TextMesh), typeof(quarity));
	}

	// ---- level 3: the intro ----

	// The hero and the controller wait switched off until player0 starts; the controller's five
	// objects come out as the score reaches each mark.
	static void Intro()
	{
		GameObject assets = Off(Obj("introprefabs"));
		GameObject controller = Off(Obj("Gamecontroller0", null, typeof(Gamecontroller0)));
		C<Gamecontroller0>(controller).objects = Many(5, i => Obj("intro" + i, assets));
		var p = C<player0>(Obj("player", null, typeof(player0)));
		p.spiderman = Off(Obj("spiderman"));
		p.gamecontroller = controller;
		C<scoreDisplayer>(Obj("score", null, typeof(TextMesh), typeof(scoreDisplayer))).incrementSpeed = 20;
	}
}
