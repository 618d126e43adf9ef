/*
 * Checks purchases, permissions, the reward panel and the single GiftManager. Prefs, scene and
 * Instance fields are static, so the constructor wipes them before every test and then makes the
 * GiftManager that Pay uses. Scene builds the menu, spawner, player selection and a 300-price
 * soldier, then runs one frame so Start runs. Pay sends each space-separated item id to
 * PaySuccess.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one class, so the tests run one at a time.
public class GameTests
{
	GiftManager gift;
	GSF_MainMenu menu;
	NPCSpawner spawner;
	GSF_PlayerSelection selection;
	ShowImageOnButtons soldier;

	public GameTests()
	{
		// Nulling GiftManager.Instance lets the new manager take the slot instead of being removed
		// as a second one.
		PlayerPrefs.DeleteAll();
		Engine.Scene.Clear();
		GSF_MainMenu.Instance = null;
		NPCSpawner.Instance = null;
		SaveData.Instance = null;
		GiftManager.Instance = null;
		gift = Make<GiftManager>();
	}

	static T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	static bool Hidden(params GameObject[] objects) => Array.TrueForAll(objects, o => !o.activeSelf);

	static int Pref(string key) => PlayerPrefs.GetInt(key);

	void Scene()
	{
		menu = Make<GSF_MainMenu>();
		menu.sandBoxLock = new GameObject();
		menu.vipButton = new GameObject();
		spawner = Make<NPCSpawner>();
		spawner.addbutton1 = new GameObject();
		spawner.addbutton2 = new GameObject();
		spawner.vipButton = new GameObject();
		selection = Make<GSF_PlayerSelection>();
		selection.vipButton = new GameObject();
		soldier = Make<ShowImageOnButtons>();
		soldier.price = 300;
		soldier.priceText = Make<Text>();
		Engine.Update(1);
	}

	void Pay(string items)
	{
		foreach (var item in items.Split())
			gift.PaySuccess(item);
	}

	[Fact]
	public void CoinPacksWaitForLoadedProgressThenAddAndSave()
	{
		// Packs are paid before any SaveData exists; the expected 8600 (10 saved plus 60, 150,
		// 280, 800, 1800 and 5500) shows they wait for the menu's load, then add and save.
		PlayerPrefs.SetInt("Gems", 10);
		Pay("1 2 3 4 5 6");
		Engine.Update(1);
		Scene();
		Assert.Equal(10 + 60 + 150 + 280 + 800 + 1800 + 5500, Pref("Gems"));
	}

	[Fact]
	public void ItemsSevenToTenWorkWithoutTheirObjectsAndHideTheirButtons()
	{
		// The first round runs before any scene objects exist; the flags it leaves make Scene
		// start at 2, 2 and price 0.
		Pay("7 8 9 10");
		Scene();
		Assert.Equal((2, 2, "0"), (spawner.spawnCount, spawner.coinRate, soldier.priceText.text));
		// Values are reset so the second round's changes show; VIP 8 after two rounds of four
		// items is one per item.
		soldier.price = 300;
		spawner.spawnCount = spawner.coinRate = 1;
		Pay("7 8 9 10");
		Assert.Equal((8, 1, 0, 2, 2), (Pref("VIP"), Pref("SandBox"), soldier.price, spawner.spawnCount, spawner.coinRate));
		Assert.True(Hidden(menu.sandBoxLock, spawner.addbutton1, spawner.addbutton2));
	}

	[Fact]
	public void VipItemDoesAllOfSevenToTenAndHidesVipButtons()
	{
		Scene();
		Pay("11");
		Assert.Equal((5, 1, 0, 2, 2), (Pref("VIP"), Pref("SandBox"), soldier.price, spawner.spawnCount, spawner.coinRate));
		Assert.True(Hidden(menu.vipButton, spawner.vipButton, selection.vipButton, menu.sandBoxLock, spawner.addbutton1, spawner.addbutton2));
	}

	[Fact]
	public void UnknownItemChangesNothing()
	{
		Scene();
		// Item 13 has no case, so every checked value keeps its start: no gems, VIP or Guanka, and
		// price 300.
		Pay("13");
		Engine.Update(1);
		Assert.Equal((0, 0, 0, 300), (SaveData.Instance.Gems, Pref("VIP"), Pref("Guanka"), soldier.price));
	}

	[Fact]
	public void ShopOpensLevelsOnlyOncePaid()
	{
		var shop = Make<Shop>();
		var level = Make<Button>();
		level.interactable = false;
		shop.Sss = new[] { level.gameObject };
		shop.ccc = new GameObject();
		shop.vvv = new GameObject();
		shop.mai("12");
		Engine.Update(1);
		Assert.False(level.interactable);
		// Paid is cleared right after the second purchase so later tests get unpaid answers again.
		AndroidJavaObject.Paid = true;
		shop.mai("12");
		AndroidJavaObject.Paid = false;
		Engine.Update(1);
		Assert.True(level.interactable && Hidden(shop.ccc, shop.vvv));
	}

	[Fact]
	public void StoragePermissionsAskedOnceAndOnlyOnAndroid()
	{
		var log = new StringWriter();
		// Debug.Log writes to the console here, so capturing it lets the test count grant
		// messages.
		Console.SetOut(log);
		AndroidPermissionsManager.Granted.Clear();
		Application.platform = RuntimePlatform.WindowsPlayer;
		Make<GSF_MainMenu>();
		Assert.Empty(AndroidPermissionsManager.Granted);
		Application.platform = RuntimePlatform.Android;
		Make<GSF_MainMenu>();
		Make<GSF_MainMenu>();
		Assert.Equal(2, AndroidPermissionsManager.Granted.Count);
		// Three pieces mean the grant message was logged twice across the two Android menus.
		Assert.Equal(3, log.ToString().Split("permissions granted").Length);
	}

	[Fact]
	public void RewardPanelHidesAfterFifteenSecondsAndDoublesWhenTicked()
	{
		Make<Admanager>();
		var panel = Make<RewardPanel>();
		panel.Ling = new GameObject();
		panel.Dian = new GameObject();
		panel.gold = Make<Text>();
		Engine.Update(1);
		// Start ran at time 1; at 15 both objects still show, and at 16 both are hidden.
		Engine.Update(14);
		Assert.Equal(("X0", false), (panel.gold.text, Hidden(panel.Ling) || Hidden(panel.Dian)));
		Engine.Update(1);
		Assert.True(Hidden(panel.Ling, panel.Dian));
		PlayerPrefs.SetString("num", "X40");
		panel.gouxuan();
		Engine.Update(1);
		Assert.Equal("X80", panel.gold.text);
	}

	[Fact]
	public void SecondGiftManagerIsRemoved()
	{
		var second = Make<GiftManager>();
		Assert.Same(gift, GiftManager.Instance);
		Assert.DoesNotContain(second.gameObject, Engine.Scene);
	}
}
