// Monsters, crystal boosts, the crystal shop, the review reward and exit, played through the real scene.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MonsterAndItemTests
{
	// No income and no worker deliveries, so TotalWater moves only by what a test does.
	static readonly (string, object) NoIncome = ("secondwater", "0"), NoDelivery = ("scvalwater", "0");

	[Fact]
	public void MonsterTakesTapsAndUnitHitsThenPaysAndIsGone()
	{
		// No income and no deliveries mean every change in water here comes from the marine and
		// the kill. The kill pays 500 and the end balance is 500, so the marine costs the full
		// 15,000.
		Play.Start(Play.Saved(("totalwater", "15000"), NoIncome, NoDelivery));
		Play.Tap("MarineSpawner_Script");
		Assert.Equal(20, MonsterScript.monsterHp);
		// A tap takes 3 hp at the starting tap power, so 20 becomes 17.
		Play.Tap("Monster_Zergling(Clone)");
		Assert.Equal(17, MonsterScript.monsterHp);
		Engine.Run(2.2f); // arrives 2 s after its spawn; the marine (power 10) hits at once
		// The marine's hit takes 10, so 17 becomes 7.
		Assert.Equal(7, MonsterScript.monsterHp);
		Assert.True(MonsterScript.liveMonster);
		Engine.Run(1f); // second hit a second later: dead, pays 500
		Assert.False(MonsterScript.liveMonster);
		Assert.Equal(500UL, GameManager.TotalWater);
		Assert.Equal("500", PlayerPrefs.GetString("totalwater"));
		// The dead monster stays on screen for a short while before it is removed.
		Assert.True(Play.Shown("Monster_Zergling(Clone)"));
		Engine.Run(3f);
		Assert.False(Play.Shown("Monster_Zergling(Clone)"));
		// The total elapsed time becomes 2.2 + 1 + 3 + 54 = 60.2 s, which passes the 60 s tick.
		Engine.Run(54f); // the next 60 s tick sends a new one
		Assert.True(Play.Shown("Monster_Zergling(Clone)"));
		Assert.Equal(20, MonsterScript.monsterHp);
	}

	[Fact]
	public void MonsterHpAndCoinsFollowTheCommandLevelBands()
	{
		// Each pair straddles a band edge; for example, level 30 gives a zergling and level 31
		// gives the next monster.
		var bands = new (int level, string name, int hp, ulong coins)[]
		{
			(30, "Monster_Zergling(Clone)", 20, 500), (31, "Monster_gozilrut(Clone)", 5000, 50000),
			(151, "Monster_Rocker(Clone)", 30000, 350000), (421, "Monster_ulderarisk(Clone)", 1500000, 10000000),
		};
		foreach (var b in bands)
		{
			// Tap power is saved equal to the band's HP so that one tap kills. Water starts at 0,
			// so the final balance equals the reward.
			Play.Start(Play.Saved(("commandcurrentlevel", b.level), ("mypower", b.hp), NoIncome, NoDelivery));
			Engine.Run(2.2f);
			Assert.Equal(b.hp, MonsterScript.monsterHp);
			Play.Tap(b.name); // one tap of exactly its HP brings it to 0
			Engine.Run(0.1f);
			Assert.Equal(b.coins, GameManager.TotalWater);
			Assert.False(MonsterScript.liveMonster);
		}
	}

	[Fact]
	public void IncomeBoostSpendsFiveCrystalsOnce()
	{
		// The boost multiplies the default per-second income of 500 by ten, to 5000, for 5
		// crystals, leaving 15.
		Play.Start(Play.Saved(("mycristalnum", 20)));
		Assert.Equal("X 20", Play.Label("CurrentCristalLabel_Script"));
		Play.Tap("SecondMoneyUpBtnEvent");
		Play.Tap("SecondMoneyUpBtnEvent"); // a second tap while it runs does nothing
		Assert.Equal(5000L, GameManager.SecondWater);
		Assert.True(Play.Shown("SecondMoneyUpIcon_Script"));
		Assert.Equal("X 15", Play.Label("CurrentCristalLabel_Script"));
		Assert.Equal(15, PlayerPrefs.GetInt("mycristalnum"));
	}

	[Fact]
	public void BoostWithoutEnoughCrystalsChangesNothing()
	{
		// Four crystals is one short of the 5 each boost needs. Both incomes should stay at their
		// defaults of 1000 and 500.
		Play.Start(Play.Saved(("mycristalnum", 4)));
		Play.Tap("ScvMoneyUpBtnEvent");
		Play.Tap("SecondMoneyUpBtnEvent");
		Assert.Equal(1000UL, GameManager.ScvalWater);
		Assert.Equal(500L, GameManager.SecondWater);
		Assert.False(Play.Shown("ScvMoneyUpIcon_Script"));
		Assert.False(Play.Shown("SecondMoneyUpIcon_Script"));
		Assert.Equal("X 4", Play.Label("CurrentCristalLabel_Script"));
	}

	[Fact]
	public void BoostsRevertAfterTenSeconds()
	{
		// A saved critical of 7 shows that the revert brings back the saved value. Owning a ship
		// lets the war menu open.
		Play.Start(Play.Saved(("mycristalnum", 20), ("buySpaceShipNum", 1), ("currentshipgrade", 1), ("spaceshipCritical", 7)));
		Play.Tap("ScvMoneyUpBtnEvent");
		Play.Tap("SpaceWarMenuBtnEvent");
		Play.Tap("CriticalUpBtnEvent");
		// The worker income goes from 1000 to 10000, and critical is set to 100. The two boosts
		// cost 10 crystals, so 20 becomes 10.
		Assert.Equal(10000UL, GameManager.ScvalWater);
		Assert.Equal("100 %", Play.Label("PlayerCritical_Script"));
		Assert.True(Play.Shown("CriticalUpBtnEvent.CriticalAlarmImg"));
		Assert.Equal(10, GameManager.myCristalNum);
		// Both boosts are still active at 9.5 s and have reverted by 10.1 s.
		Engine.Run(9.5f);
		Assert.Equal(10000UL, GameManager.ScvalWater);
		Assert.Equal(100, GameManager.spaceshipCritical);
		Engine.Run(0.6f);
		Assert.Equal(1000UL, GameManager.ScvalWater);
		Assert.Equal("7 %", Play.Label("PlayerCritical_Script"));
		Assert.False(Play.Shown("ScvMoneyUpIcon_Script"));
		Assert.False(Play.Shown("CriticalUpBtnEvent.CriticalAlarmImg"));
	}

	[Fact]
	public void CrystalShopGrantsOnlyPaidPurchases()
	{
		Play.Start(Play.Saved(("mycristalnum", 3)));
		Play.Tap("ItemShopMenuBtnEvent");
		// While purchases are answered as unpaid, the crystal count stays at 3.
		Play.Tap("Buy1000BtnEvent");
		Engine.Run(0.1f);
		Assert.Equal("X 3", Play.Label("CurrentCristalLabel_Script"));
		Assert.Equal(3, PlayerPrefs.GetInt("mycristalnum"));
		try
		{
			// This is reset in finally so that a failed assertion can't leave later tests with
			// paid answers.
			GoogleIAB.answerPaid = true;
			Play.Tap("Buy1000BtnEvent");
			Engine.Run(0.02f);
			Assert.Equal("X 1003", Play.Label("CurrentCristalLabel_Script"));
			Play.Tap("Buy5500BtnEvent");
			Engine.Run(0.02f);
			// The running total is 3 + 1000 + 5500 = 6503, and it is saved to PlayerPrefs.
			Assert.Equal("X 6503", Play.Label("CurrentCristalLabel_Script"));
			Assert.Equal(6503, PlayerPrefs.GetInt("mycristalnum"));
		}
		finally { GoogleIAB.answerPaid = false; }
	}

	[Fact]
	public void ReviewButtonShowsAfterAMinuteAndOpensTheStore()
	{
		Play.Start();
		// The button is still hidden at 59 s and appears at 60 s.
		Engine.Run(59f);
		Assert.False(Play.Shown("ReviewBtnEvent"));
		Engine.Run(1f);
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { Play.Tap("ReviewBtnEvent"); }
		finally { Console.SetOut(console); }
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.weight.universalrich", output.ToString());
		// The review reward is 10 crystals, added to a start of 0.
		Assert.Equal("X 10", Play.Label("CurrentCristalLabel_Script"));
		Assert.False(Play.Shown("ReviewBtnEvent"));
	}

	[Fact]
	public void ReviewRewardIsGivenOnceAndClosingKeepsItHidden()
	{
		string data = Play.Start();
		Engine.Run(60f);
		Play.Tap("ReviewBtnEvent");
		Engine.Run(5f);
		Assert.False(Play.Shown("ReviewBtnEvent"));
		Play.Start(data);
		Engine.Run(61f);
		Assert.False(Play.Shown("ReviewBtnEvent"));
		Assert.Equal(10, GameManager.myCristalNum);

		data = Play.Start();
		Engine.Run(60f);
		// Closing the review button instead gives no crystals, but it still keeps the button
		// hidden after a restart.
		Play.Tap("ReviewCloseBtnEvent");
		Engine.Run(5f);
		Assert.False(Play.Shown("ReviewBtnEvent"));
		Assert.Equal(0, GameManager.myCristalNum);
		Play.Start(data);
		Engine.Run(61f);
		Assert.False(Play.Shown("ReviewBtnEvent"));
	}

	[Fact]
	public void BackKeyAsksBeforeQuitting()
	{
		Play.Start();
		Assert.False(Play.Shown("ExitObj"));
		// The back key only opens the exit dialog. Cancel closes it without quitting, and OK
		// quits.
		Engine.Back();
		Assert.True(Play.Shown("ExitObj"));
		Play.Tap("CancelBtnEvent");
		Assert.False(Play.Shown("ExitObj"));
		Assert.False(Engine.QuitRequested);
		Engine.Back();
		Play.Tap("OKBtnEvent_Script");
		Assert.True(Engine.QuitRequested);
	}
}
