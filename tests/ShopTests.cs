using System;
using GoogleMobileAds.Api;
using OnePF;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Shop, buying a hero, in-app purchase, free gem: from the gameplay level's start
// screen or end menu, as a player reaches them.
public class ShopTests : GameTest
{
	// The start screen's changhero button.
	static void OpenShop()
	{
		Host.Tap(Scenes.ShopAt.x, Scenes.ShopAt.y);
		Host.Frame();
	}

	// The run starts, the score is set, and the hero runs into a knight; then the end menu or the
	// continue offer (score 100 or more) shows.
	static void Die(float score)
	{
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Run(1);
		scoreDisplayer.score = score;
		Touch("Knight1");
		Host.Run(3);
	}

	// A prefab (enemy or pick-up) reaches the hero.
	static void Touch(string prefab)
	{
		GameObject go = Scenes.prefabs.transform.Find(prefab).gameObject;
		UnityEngine.Object.Instantiate(go, GameObject.Find("player").transform.position, Quaternion.identity);
		Host.Frame();
	}

	static T Shop<T>(string child = null) where T : Component
	{
		return (child == null ? Scenes.shop : Scenes.shop.transform.Find(child).gameObject).GetComponent<T>();
	}

	static bool On(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void ShopOpensFromTheStartScreenSwitchesTabsAndBackCloses()
	{
		Gameplay();
		OpenShop();
		Assert.True(Scenes.shop.activeSelf);
		Assert.False(On("Main Camera"));
		Assert.True(startmanager.changehero);
		// Taps go to the shop, not the game: the run does not start.
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Run(1);
		Assert.True(On("start"));
		Assert.Equal(0, scoreDisplayer.score);

		var tabs = Shop<shopcontroller>();
		Assert.True(tabs.scrollview[0].activeSelf);
		tabs.Click("coin");
		Assert.True(tabs.scrollview[1].activeSelf && !tabs.scrollview[0].activeSelf);
		Assert.False(tabs.btn[1].GetComponent<Button>().interactable);
		tabs.Click("hero");
		Assert.True(tabs.scrollview[0].activeSelf && !tabs.scrollview[1].activeSelf);

		Shop<back_btnshop>("back").Click();
		Host.Run(1);
		// Closed for good (opened once), the start screen back, and the next tap starts the run.
		Assert.False(Scenes.shop.activeSelf);
		Assert.True(On("Main Camera") && On("start"));
		Assert.True(GameObject.Find("start").GetComponent<Canvas>().enabled);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Run(3);
		Assert.False(On("start"));
		Assert.True(scoreDisplayer.score > 0);
	}

	[Fact]
	public void ShopOpensFromTheEndMenuAndTheAskToBuyGemPrompt()
	{
		Gameplay();
		Die(50);
		Assert.True(On("endmenu"));
		Host.Tap(Scenes.UpgradeAt.x, Scenes.UpgradeAt.y);
		Assert.True(Scenes.shop.activeSelf);
		Assert.True(player.blocksaveme);
		Shop<back_btnshop>("back").Click();
		Host.Run(3);
		Assert.False(Scenes.shop.activeSelf);
		Assert.True(On("endmenu") && On("Main Camera"));
		Assert.False(On("saveme"));
		// Leaving the shop shows the interstitial.
		Assert.Equal(1, InterstitialAd.shows);

		// Too few gems to continue: the prompt's yes opens the shop on the gem tab.
		Gameplay();
		PlayerPrefs.SetInt("keydiamond", 0);
		Die(150);
		saveme_btn.savemepressed = true;
		Host.Frame();
		GameObject ask = GameObject.Find("askbuygem");
		ask.transform.Find("box/btns").GetComponent<askbuygem>().clickyesshop();
		Host.Frame();
		Assert.True(Scenes.shop.activeSelf);
		Assert.True(Shop<shopcontroller>().scrollview[1].activeSelf);
		Assert.False(ask.activeSelf);
		// A paid gem pack: callbackshop opens the shop again through startmanager.
		Shop<storecontroller>().Button(6);
		OpenIAB.PayFromTest("gem_item_20_stt_6");
		Host.Frame();
		Assert.Equal(20, PlayerPrefs.GetInt("keydiamond"));
		Assert.True(Scenes.shop.activeSelf && startmanager.changehero && !storecontroller.callbackshop);
		Shop<back_btnshop>("back").Click();
		Host.Run(1);
		Assert.False(Scenes.shop.activeSelf);
		Assert.False(startmanager.callshop || startmanager.changehero);
		// Back to the continue offer, now paid for.
		Assert.True(On("saveme"));
	}

	[Fact]
	public void BuyHeroThreeWithCoinsThenPlayItOnTheNextRun()
	{
		Gameplay();
		OpenShop();
		var buy = Shop<Buyhero>("Buyhero");
		// A new player has 1000 coins: too few.
		buy.SetHero(3);
		buy.BuyheroCoin(3000);
		Assert.True(buy.warningbox.activeSelf);
		Assert.Equal(1000, PlayerPrefs.GetInt("keysu"));
		Assert.False(PlayerPrefs.HasKey("unlockchar3") || PlayerPrefs.HasKey("CHAR_INDEX"));
		buy.warningbox.transform.Find("box/close").GetComponent<closeboxbtn>().pressclosebox();
		Assert.False(buy.warningbox.activeSelf);

		PlayerPrefs.SetInt("keysu", 5000);
		buy.BuyheroCoin(3000);
		Assert.Equal(2000, PlayerPrefs.GetInt("keysu"));
		Assert.Equal(3, PlayerPrefs.GetInt("CHAR_INDEX"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockchar3"));
		Assert.Equal("PLAY", buy.btngoldvalue[3].GetComponent<Text>().text);
		// PLAY chooses it and closes the shop.
		buy.BuyheroCoin(3000);
		Host.Frame();
		Assert.False(Scenes.shop.activeSelf);
		Assert.Equal(2000, PlayerPrefs.GetInt("keysu"));

		// The next run: the bridge and the jump are hero 3's.
		Gameplay();
		Assert.Equal("bridge3", GameObject.Find("bridge").renderer.material.mainTexture.name);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Run(1);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Assert.Equal("blue_jump", playercontrol.skeletonAnimation.AnimationName);
		Host.Run(0.6f);   // the jump plays once, then the hero crawls again
		Assert.Equal("crawl_all", playercontrol.skeletonAnimation.AnimationName);
	}

	[Fact]
	public void HeroesWithGemsTooFewGemsAndAnOwnedHero()
	{
		PlayerPrefs.SetInt("keydiamond", 30);
		Gameplay();
		OpenShop();
		var buy = Shop<Buyhero>("Buyhero");
		buy.SetHero(2);
		buy.BuyheroGem(20);
		Assert.Equal(10, PlayerPrefs.GetInt("keydiamond"));
		Assert.Equal(2, PlayerPrefs.GetInt("CHAR_INDEX"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockchar2"));
		Assert.Equal("PLAY", buy.btngoldvalue[2].GetComponent<Text>().text);
		// Too few gems: the warning, and the shop's buttons blocked.
		buy.SetHero(4);
		buy.BuyheroGem(40);
		Assert.True(buy.warningbox.activeSelf);
		Assert.False(Scenes.shop.GetComponent<GraphicRaycaster>().enabled);
		Assert.Equal(10, PlayerPrefs.GetInt("keydiamond"));
		Assert.False(PlayerPrefs.HasKey("unlockchar4"));

		// Hero 2 is owned on the next run: PLAY chooses it again, nothing spent.
		PlayerPrefs.SetInt("CHAR_INDEX", 0);
		Gameplay();
		OpenShop();
		buy = Shop<Buyhero>("Buyhero");
		Assert.Equal("PLAY", buy.btngoldvalue[2].GetComponent<Text>().text);
		buy.SetHero(2);
		buy.BuyheroCoin(2000);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("CHAR_INDEX"));
		Assert.Equal(1000, PlayerPrefs.GetInt("keysu"));
		Assert.False(Scenes.shop.activeSelf);
	}

	[Fact]
	public void CoinPackIsCreditedOnlyWhenPaid()
	{
		Gameplay();
		OpenShop();
		var store = Shop<storecontroller>();
		store.Button(1);
		Host.Frame();
		Assert.Equal(new[] { "coin_item_5000_stt1" }, OpenIAB.requested);
		Assert.Equal(1000, PlayerPrefs.GetInt("keysu"));
		Assert.False(storecontroller.callbackshop);

		OpenIAB.PayFromTest("coin_item_5000_stt1");
		Assert.Equal(6000, PlayerPrefs.GetInt("keysu"));
		Host.Frame();
		Assert.True(Scenes.shop.activeSelf && startmanager.changehero);
		Assert.False(storecontroller.callbackshop);
	}

	[Fact]
	public void GemAndNoAdsPacksAndNoWifi()
	{
		Gameplay();
		OpenShop();
		var store = Shop<storecontroller>();
		// Button 7, the 50-gem pack, asks for its item (named ..._20_stt_7) and gives 50 gems.
		store.Button(7);
		OpenIAB.PayFromTest(OpenIAB.requested[0]);
		Assert.Equal(60, PlayerPrefs.GetInt("keydiamond"));

		store.Button(0);
		Assert.Equal("noads_item", OpenIAB.requested[1]);
		Assert.False(PlayerPrefs.HasKey("isnoadsdata"));
		OpenIAB.PayFromTest("noads_item");
		Host.Frame();
		Assert.False(store.removead_obj.GetComponent<Button>().interactable);

		// Mobile data counts as no Wi-Fi: the network message, nothing asked for.
		Host.reachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		store.Button(2);
		Assert.True(store.netmessage_obj.activeSelf);
		Assert.Equal(2, OpenIAB.requested.Count);

		// The bought gems stay when the run then picks up a gem.
		Shop<back_btnshop>("back").Click();
		Host.Run(1);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		Host.Run(1);
		Touch("diamond");
		Host.Frame();
		Assert.Equal(61, PlayerPrefs.GetInt("keydiamond"));

		// The next run requests no ads.
		BannerView.requests = InterstitialAd.requests = 0;
		Gameplay();
		Assert.Equal(0, BannerView.requests + InterstitialAd.requests);
	}

	[Fact]
	public void FreeGemAddsOneGemAndLocksItself()
	{
		Gameplay();
		OpenShop();
		var store = Shop<storecontroller>();
		Button free = store.freegem_obj.GetComponent<Button>();
		Assert.True(free.interactable);
		store.Button(5);
		Host.Frame();
		Assert.Equal(11, PlayerPrefs.GetInt("keydiamond"));
		Assert.False(free.interactable);
		store.Button(5);
		Host.Run(1);
		Assert.Equal(11, PlayerPrefs.GetInt("keydiamond"));
		Assert.False(free.interactable);
	}

	[Fact]
	public void FreeGemLockCountsWholeMinutes()
	{
		// Got 1 h 2 min ago: usable (the minutes part alone, 2, would lock it).
		PlayerPrefs.SetString("cangetfreegemshop", DateTime.Now.AddMinutes(-62).ToBinary().ToString());
		Gameplay();
		OpenShop();
		Host.Frame();
		Assert.True(Shop<storecontroller>().freegem_obj.GetComponent<Button>().interactable);
		Shop<storecontroller>().Button(5);
		Host.Frame();
		Assert.Equal(11, PlayerPrefs.GetInt("keydiamond"));

		// Got 2 min ago: locked, and pressing gives nothing.
		PlayerPrefs.SetString("cangetfreegemshop", DateTime.Now.AddMinutes(-2).ToBinary().ToString());
		Gameplay();
		OpenShop();
		Host.Frame();
		Assert.False(Shop<storecontroller>().freegem_obj.GetComponent<Button>().interactable);
		Shop<storecontroller>().Button(5);
		Host.Frame();
		Assert.Equal(11, PlayerPrefs.GetInt("keydiamond"));
	}
}
