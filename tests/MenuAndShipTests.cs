// Menus, buying and repairing a spaceship, the space war menu and the ranking, played through the real scenes.
using System;
using System.IO;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuAndShipTests
{
	/// <summary>
	/// The six main-screen buttons. Every menu test expects all of them disabled while a menu is
	/// open and enabled again once it closes.
	/// </summary>
	static readonly string[] MainButtons = { "CommandBtnEvent", "UnitMenuBtnEvent", "SpaceShipMenuBtnEvent", "SpaceWarMenuBtnEvent", "ItemShopMenuBtnEvent", "RankingMenuBtnEvent" };
	/// <summary>
	/// Fifteen ship-purchase buttons. They are all enabled on a fresh start and all disabled once
	/// any one ship has been bought.
	/// </summary>
	static readonly string[] ShipButtons =
	{
		"NiceBtnEvent_Script", "BalkiriBtnEvent_Script", "SchooljuiBtnEvent_Script", "CursaewooBtnEvent_Script", "CyansbaetsalBtnEvent_Script",
		"DripshitBtnEvent_Script", "DivawoolerBtnEvent_Script", "SabetBtnEvent_Script", "BoyscoutBtnEvent_Script", "BreadShuttleBtnEvent_Script",
		"GardigunBtnEvent_Script", "AbitamBtnEvent_Script", "YamadonBtnEvent_Script", "CarridaBtnEvent_Script", "BattlescroojiBtnEvent_Script",
	};

	/// <summary>
	/// GameObject.Find only returns active objects, so callers use this only on buttons they expect
	/// to be on screen.
	/// </summary>
	static bool Enabled(string name) { return GameObject.Find(name).GetComponent<UIButton>().isEnabled; }
	static bool Music() { return GameObject.Find("sound_back").GetComponent<AudioSource>().isPlaying; }
	/// <summary>
	/// The tuple order is hp, critical, dodge, power, grade. For example, (2500, 3, 2, 300, 1) is
	/// the grade 1 ship.
	/// </summary>
	static (int, int, int, int, int) Stats() { return (GameManager.spaceshipHp, GameManager.spaceshipCritical, GameManager.spaceshipDodge, GameManager.spaceshipPower, GameManager.CurrentShipGrade); }

	/// <summary>
	/// Builds a saved folder where a ship is already owned (buySpaceShipNum 1). The numbers are
	/// passed as ints, so Saved stores them as int prefs. Setting shown to 1 marks the first-time
	/// picture as already seen, so it won't cover the war menu.
	/// </summary>
	static string Ship(int grade, int crystals = 0, int hp = 0, int shown = 0)
	{
		return Play.Saved(("buySpaceShipNum", 1), ("currentshipgrade", grade), ("mycristalnum", crystals), ("spaceshipHp", hp), ("showfirstimgnum", shown));
	}

	[Fact]
	public void MenusOpenAndCloseAndLockTheMainButtonsWhileOpen()
	{
		Play.Start();
		// The space war menu is left out here because opening it needs a ship. It has its own
		// tests.
		foreach (var (open, menu, close) in new[] { ("CommandBtnEvent", "commandMenu", "CommandMenuCloseEvent"), ("UnitMenuBtnEvent", "UnitMenu", "UnitMenuCloseEvent"),
			("SpaceShipMenuBtnEvent", "spaceshipMenu", "SpaceShipMenuCloseEvent"), ("ItemShopMenuBtnEvent", "ShopMenu", "ItemShopMenuCloseEvent") })
		{
			// Opening any of these menus must lock all six main buttons. Tapping the war button
			// next proves it is really disabled, because without a ship an enabled tap would raise
			// the need-ship alarm.
			Play.Tap(open);
			Assert.True(Play.Shown(menu), menu);
			Assert.All(MainButtons, b => Assert.False(Enabled(b)));
			Play.Tap("SpaceWarMenuBtnEvent"); // locked: no need-ship alarm
			Assert.False(Play.Shown("NeedSpaceshipAlarm_Script"));
			Play.Tap(close);
			Assert.False(Play.Shown(menu), menu);
			Assert.All(MainButtons, b => Assert.True(Enabled(b)));
		}
	}

	[Fact]
	public void BuyingAShipSpendsItsPriceShowsItAndLocksEveryShipButton()
	{
		// Water is saved as a string because it is a ulong. Buying the first ship leaves
		// 5,000,000, so it costs 5,700,000 − 5,000,000 = 700,000.
		Play.Start(Play.Saved(("totalwater", "5700000")));
		Assert.All(ShipButtons, b => Assert.True(Enabled(b)));
		Play.Tap("SpaceShipMenuBtnEvent");
		Play.Tap("NiceBtnEvent_Script");
		Assert.True(Play.Shown("BuyAlarm"));
		Assert.Equal(5000000UL, GameManager.TotalWater);
		Assert.Equal("5000000", PlayerPrefs.GetString("totalwater"));
		Assert.Equal((2500, 3, 2, 300, 1), Stats());
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("buySpaceShipNum"), PlayerPrefs.GetInt("currentshipgrade")));
		Assert.Equal("spaceship1", Play.Sprite("SpaceshipImgController"));
		Assert.All(ShipButtons, b => Assert.False(Enabled(b)));
		Play.Tap("BalkiriBtnEvent_Script"); // affordable but locked
		Assert.Equal(5000000UL, GameManager.TotalWater);
		Assert.Equal(1, GameManager.CurrentShipGrade);
		// The purchase alarm hides itself after one second.
		Engine.Run(1f);
		Assert.False(Play.Shown("BuyAlarm"));
	}

	[Fact]
	public void ShipPriceIsCheckedBeforeBuyingAndTheGradeSetsItsStats()
	{
		// The balance is one short of the 5,000,000 price of the second ship.
		Play.Start(Play.Saved(("totalwater", "4999999")));
		Play.Tap("BalkiriBtnEvent_Script");
		Assert.True(Play.Shown("needMoneyAlarm"));
		Assert.Equal((0, 4999999UL), (GameManager.buySpaceShipNum, GameManager.TotalWater));
		// Before any purchase, every stat is 0 except power, which is 100.
		Assert.Equal((0, 0, 0, 100, 0), Stats());
		Engine.Run(1.5f); // one income payment passes the price
		Assert.False(Play.Shown("needMoneyAlarm"));
		ulong before = GameManager.TotalWater;
		Assert.True(before >= 5000000UL);
		Play.Tap("BalkiriBtnEvent_Script");
		Assert.Equal(before - 5000000UL, GameManager.TotalWater);
		Assert.Equal((5000, 5, 3, 1000, 2), Stats());
		Assert.Equal(1, GameManager.buySpaceShipNum);
		Assert.Equal("spaceship2", Play.Sprite("SpaceshipImgController"));
	}

	[Theory]
	[InlineData("BalkiriBtnEvent_Script", "5000000")]
	[InlineData("SchooljuiBtnEvent_Script", "15000000")]
	[InlineData("CursaewooBtnEvent_Script", "60000000")]
	[InlineData("CyansbaetsalBtnEvent_Script", "180000000")]
	[InlineData("DripshitBtnEvent_Script", "540000000")]
	[InlineData("DivawoolerBtnEvent_Script", "1080000000")]
	[InlineData("SabetBtnEvent_Script", "37366945313")]
	[InlineData("GardigunBtnEvent_Script", "3405062891602")]
	public void ABoughtShipHasItsSavedStatsAndKeepsThemAfterARestart(string button, string price)
	{
		// Each case starts with exactly the ship's price. The returned folder is reused to restart
		// on what the first run saved.
		string data = Play.Start(Play.Saved(("totalwater", price)));
		Play.Tap("SpaceShipMenuBtnEvent");
		Play.Tap(button);
		var bought = Stats();
		Assert.Equal(PlayerPrefs.GetInt("currentshipgrade"), GameManager.CurrentShipGrade);
		// Restarting on the same folder must reload the same five stats from PlayerPrefs.
		Play.Start(data);
		Assert.Equal(bought, Stats());
	}

	[Fact]
	public void RepairSpendsFiveCrystalsForTheShipsFullHp()
	{
		// A grade 1 ship at 100 hp with 20 crystals, and the first-time picture already seen.
		Play.Start(Ship(1, crystals: 20, hp: 100, shown: 1));
		Play.Tap("SpaceWarMenuBtnEvent");
		Assert.Equal("100", Play.Label("PlayerCurrentEnergy_Script"));
		Play.Tap("ShipHealBtnEvetn");
		// Repair restores grade 1's full 2500 hp and costs 5 crystals, so 20 becomes 15.
		Assert.Equal((2500, 15), (GameManager.spaceshipHp, GameManager.myCristalNum));
		Assert.Equal((2500, 15), (PlayerPrefs.GetInt("spaceshipHp"), PlayerPrefs.GetInt("mycristalnum")));
		Assert.Equal("2500", Play.Label("PlayerCurrentEnergy_Script"));
		Assert.Equal("X 15", Play.Label("CurrentCristalLabel_Script"));
	}

	[Theory]
	[InlineData(4, 4, 10, 4)] // too few crystals: nothing
	[InlineData(4, 5, 23000, 0)] // grade 4 full HP, as bought, for exactly 5 crystals
	[InlineData(8, 5, 10, 5)] // grades past 7 have no repair case: nothing
	public void RepairNeedsFiveCrystalsAndGivesTheGradesHp(int grade, int crystals, int hp, int left)
	{
		// Every case starts at 10 hp, so an hp of 10 afterwards means the repair did nothing.
		Play.Start(Ship(grade, crystals, hp: 10, shown: 1));
		Play.Tap("SpaceWarMenuBtnEvent");
		Play.Tap("ShipHealBtnEvetn");
		Assert.Equal((hp, left), (GameManager.spaceshipHp, GameManager.myCristalNum));
		Assert.Equal((hp, left), (PlayerPrefs.GetInt("spaceshipHp"), PlayerPrefs.GetInt("mycristalnum")));
	}

	[Fact]
	public void WarMenuOpensWithAShipPausesTheMusicAndClosingUndoesIt()
	{
		// Ship(1) leaves shown at 0, which is why the first-time picture appears once the menu
		// opens.
		Play.Start(Ship(1));
		Assert.True(Music());
		Play.Tap("SpaceWarMenuBtnEvent");
		Assert.True(Play.Shown("spacewarMenu"));
		// Seven numbered war buttons plus the event button.
		for (int i = 1; i <= 7; i++) Assert.True(Play.Shown("SpaceWarBtnEvent0" + i));
		Assert.True(Play.Shown("EventWarBtn"));
		Assert.All(MainButtons, b => Assert.False(Enabled(b)));
		Assert.False(Music());
		Assert.True(Play.Shown("FirstshowImg_Script"));
		Play.Tap("FirstshowCloseBtn_Script");
		Assert.False(Play.Shown("FirstshowImg_Script"));
		// Closing hides the war buttons as well, unlocks the main buttons and restarts the music.
		Play.Tap("SpaceWarMenuCloseEvent");
		Assert.False(Play.Shown("spacewarMenu"));
		Assert.False(Play.Shown("SpaceWarBtnEvent01"));
		Assert.All(MainButtons, b => Assert.True(Enabled(b)));
		Assert.True(Music());
	}

	[Fact]
	public void WarMenuWithoutAShipShowsTheNeedShipAlarmForOneSecondAndOpensNothing()
	{
		// A fresh folder has no ship saved, so the war button only raises the alarm.
		Play.Start();
		Play.Tap("SpaceWarMenuBtnEvent");
		Assert.True(Play.Shown("NeedSpaceshipAlarm_Script"));
		Assert.False(Play.Shown("spacewarMenu"));
		Assert.All(MainButtons, b => Assert.True(Enabled(b)));
		Assert.True(Music());
		Engine.Run(1f);
		Assert.False(Play.Shown("NeedSpaceshipAlarm_Script"));
	}

	[Fact]
	public void FirstTimePictureShowsOnlyOnceAcrossRestarts()
	{
		// Opening the war menu writes showfirstimgnum = 1. The restart below reads that value back
		// and skips the picture.
		string data = Play.Start(Ship(1));
		Play.Tap("SpaceWarMenuBtnEvent");
		Assert.True(Play.Shown("FirstshowImg_Script"));
		Assert.Equal(1, PlayerPrefs.GetInt("showfirstimgnum"));
		Play.Start(data);
		Play.Tap("SpaceWarMenuBtnEvent");
		Assert.True(Play.Shown("spacewarMenu"));
		Assert.False(Play.Shown("FirstshowImg_Script"));
	}

	[Fact]
	public void RankingReportsTheSavedIncomeAndShowsTheLeaderboard()
	{
		// The stand-in keeps best scores in a static that Play.Start does not reset; start it afresh as a new program would.
		typeof(PlayGamesPlatform).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		// The leaderboard reports go to the console, so output is captured and the console is
		// restored even if a step throws.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			// The intro is kept so that its ranking button can be tapped before skipping, as
			// Play.Start would otherwise skip it.
			Play.Start(Play.Saved(("secondwater", "123456789012")), intro: true);
			Play.Tap("StartRankingShowBtnEvent");
			Play.Tap("SkipBtnEvent");
			// Waits the same half second after skipping that Play.Start does.
			Engine.Run(0.5f);
			Play.Tap("RankingMenuBtnEvent");
		}
		finally { Console.SetOut(console); }
		// The saved income (secondwater 123456789012) is reported once to each of two
		// leaderboards, with the local player ranked first.
		Assert.Equal(new[] { "Leaderboard YOUR_LEADERBOARD_ID: 1. local player 123456789012", "Leaderboard LEADERBOARD_ID_PLACEHOLDER: 1. local player 123456789012" },
			output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		Assert.All(MainButtons, b => Assert.True(Enabled(b))); // the ranking button opens no menu and locks nothing
		Assert.False(Play.Shown("RankingMenuCloseEvent.rankingMenu"));
	}
}
