// The economy played through the real scenes, and the price, cap and label rules it rests on.
using System.Linq;
using UnityEngine;
using Xunit;

public class EconomyTests
{
	/// <summary>
	/// Count compares whole names, so this must be a spawned worker's full name, with the (Clone)
	/// that Instantiate appends.
	/// </summary>
	const string Worker = "ScvalSpawner_Script.ScvalPrefab(Clone)";

	static int Count(string name) { return Engine.SceneObjects().Count(o => o.name == name); }

	static Color Colour(string name) { return GameObject.Find(name).GetComponent<UILabel>().color; }

	[Fact]
	public void IntroTapsShowNineSlidesThenTheTenthLoadsTheMainScene()
	{
		// The intro opens on intro_1; nine ground taps step to intro_10 and the tenth tap leaves
		// for the main scene.
		Play.Start(intro: true);
		Assert.Equal("intro_1", Play.Sprite("Intro_Script"));
		for (int slide = 2; slide <= 10; slide++)
		{
			Scenes.TapGround();
			Assert.Equal("intro_" + slide, Play.Sprite("Intro_Script"));
		}
		Scenes.TapGround();
		Assert.False(Play.Shown("Intro_Script"));
		Assert.True(Play.Shown("TotalWaterLabel_Script"));
	}

	[Fact]
	public void SkipLoadsTheMainSceneAfterPointThreeSeconds()
	{
		Play.Start(intro: true);
		// The intro is still up 0.2 seconds after Skip and gone by 0.3, when the main scene's
		// buttons are shown.
		Play.Tap("SkipBtnEvent");
		Engine.Run(0.2f);
		Assert.True(Play.Shown("SkipBtnEvent"));
		Engine.Run(0.1f);
		Assert.False(Play.Shown("SkipBtnEvent"));
		Assert.True(Play.Shown("CommandUpgradeBtnEvent"));
	}

	[Fact]
	public void IncomeIsHalvedAndRedWhileTheMonsterLivesThenFullAndGreen()
	{
		Play.Start();
		// Before any income the label reads 0 with a space, unlike the later amounts.
		Assert.Equal("0 원", Play.Label("TotalWaterLabel_Script"));
		Engine.Run(1f); // one tick at 0.5 s, the zergling arrived at 0.1 s: 500 / 2
		Assert.Equal(250UL, GameManager.TotalWater);
		Assert.Equal("250원", Play.Label("TotalWaterLabel_Script"));
		Assert.Equal("250원", Play.Label("SecondWaterLabel_Script"));
		// Red marks the halved rate while the monster lives.
		Assert.Equal(Color.red, Colour("SecondWaterLabel_Script"));
		for (int i = 0; i < 7; i++) Play.Tap("Monster_Zergling(Clone)"); // 20 HP, 3 a tap
		Engine.Run(0.1f); // its 500 coins, then the 1.5 s tick in full
		// Seven taps deal 21 against 20 HP, where six would leave it alive; then 250 + 500 coins +
		// the full 500 tick = 1250, saved as a string.
		Assert.False(MonsterScript.liveMonster);
		Assert.Equal(1250UL, GameManager.TotalWater);
		Assert.Equal("500원", Play.Label("SecondWaterLabel_Script"));
		Assert.Equal(Color.green, Colour("SecondWaterLabel_Script"));
		Assert.Equal("1250", PlayerPrefs.GetString("totalwater"));
	}

	[Fact]
	public void WorkersAreRestoredBoughtAndEachDeliversItsWater()
	{
		// Two saved workers bring back one worker object; the default of 1 has none, as the
		// purchase test shows.
		Play.Start(Play.Saved(("totalwater", "100000"), ("currentscvnum", 2)));
		Assert.Equal(1, Count(Worker));
		Play.Tap("SpawnerBtnEvent");
		Engine.Run(0.1f);
		Assert.Equal(2, Count(Worker));
		// The worker cost 10000, and the next costs 2.5 times that, 25000.
		Assert.Equal(90000UL, GameManager.TotalWater);
		Assert.Equal("3", Play.Label("CurrentScvalNum_Script"));
		Assert.Equal("20", Play.Label("ScvTotalNumLabel"));
		Assert.Equal("2만 5000원", Play.Label("ScvPriceLabel"));
		Assert.Equal("1000원", Play.Label("GetWaterLabel_Script"));
		Assert.Equal(3, PlayerPrefs.GetInt("currentscvnum"));
		Engine.Run(2.8f); // three halved ticks and one first trip per worker
		Assert.Equal(90000UL + 3 * 250 + 3 * 1000, GameManager.TotalWater);
		string pressed = null;
		// Engine.Tap runs the callback while the press is held, so the sprite read there is the
		// pressed one; afterwards it is scval again.
		Engine.Tap(new Vector3(0f, 300f, 0f), () => pressed = Play.Sprite("Scval"));
		Assert.Equal("scval_fast", pressed);
		Assert.Equal("scval", Play.Sprite("Scval"));
	}

	[Fact]
	public void WorkerIncomeUpgradeAddsFivePercentToEachDelivery()
	{
		Play.Start(Play.Saved(("totalwater", "100000")));
		// 10000 buys level 2; the next costs 15% more, 11500, and each delivery rises 5%, 1000 to
		// 1050.
		Play.Tap("ScvMoneyUpgradeBtnEvent");
		Assert.Equal(90000UL, GameManager.TotalWater);
		Assert.Equal("LV. 2", Play.Label("MoneyLevelLabel"));
		Assert.Equal("1만 1500원", Play.Label("MoneyUpgradeLabel"));
		Assert.Equal("1050원", Play.Label("GetWaterLabel_Script"));
		Assert.Equal("1050", PlayerPrefs.GetString("scvalwater"));
		Engine.Run(2.6f); // three halved ticks and the first trip
		Assert.Equal(90000UL + 750 + 1050, GameManager.TotalWater);
	}

	[Fact]
	public void UpgradesBoughtDuringA10xBoostSaveTheIncomeWithoutIt()
	{
		// While boosted the rates are ten times the base, 10 x 1050 and 10 x 515; the restart
		// shows only the base was saved.
		string data = Play.Start(Play.Saved(("totalwater", "100000"), ("mycristalnum", 10)));
		Play.Tap("ScvMoneyUpBtnEvent");
		Play.Tap("SecondMoneyUpBtnEvent");
		Play.Tap("ScvMoneyUpgradeBtnEvent");
		Play.Tap("CommandBtnEvent");
		Play.Tap("CommandUpgradeBtnEvent");
		Assert.Equal((10500UL, 5150L), (GameManager.ScvalWater, GameManager.SecondWater));
		Play.Start(data);
		Assert.Equal((1050UL, 515L), (GameManager.ScvalWater, GameManager.SecondWater));
	}

	[Fact]
	public void AttackUpgradeRaisesEveryUnitKindAndOwnedUnitsPower()
	{
		Play.Start(Play.Saved(("totalwater", "100000"), ("currentmarinenum", 2), ("unitpowermarine", 20)));
		// 30000 buys level 2, the next costs 17% more, 35100; each kind's attack rises 10% from
		// 10, 20, 30 and 40, the two marines' 20 power becomes 22, and unowned tanks stay at 0.
		Play.Tap("AttackUpgradeBtnEvent");
		Assert.Equal(70000UL, GameManager.TotalWater);
		Assert.Equal("LV. 2", Play.Label("AttackLevelLabel"));
		Assert.Equal("3만 5100원", Play.Label("AttackUpgradeLabel"));
		Assert.Equal(22, GameManager.UnitPower_marine);
		Assert.Equal(0, GameManager.UnitPower_tank);
		Assert.Equal(new[] { 11, 22, 33, 44 }, new[] { GameManager.marineAttackPower, GameManager.bulseoAttackPower, GameManager.goliyatAttackPower, GameManager.tankAttackPower });
		Assert.Equal(2, PlayerPrefs.GetInt("attackupgradenum"));
	}

	[Fact]
	public void CommandUpgradeToLevel50RaisesPowerIncomePriceAndGrade()
	{
		// 10000 buys level 50: the per-second rate rises 500 to 515 with 530 next, the price 6% to
		// 10600, and level 50 brings grade 2 and the second building.
		Play.Start(Play.Saved(("totalwater", "100000"), ("commandcurrentlevel", 49), ("commandnextlevel", 50)));
		Assert.False(Play.Shown("UpgradeBuildingController_Script.UpgradeBuilding_02"));
		Play.Tap("CommandBtnEvent");
		Play.Tap("CommandUpgradeBtnEvent");
		Assert.Equal(90000UL, GameManager.TotalWater);
		Assert.Equal(6, GameManager.MyPower);
		Assert.Equal(515L, GameManager.SecondWater);
		Assert.Equal("50", Play.Label("CurrentLevelNum_Script"));
		Assert.Equal("51", Play.Label("NextLevelNum_Script"));
		Assert.Equal("515원", Play.Label("CurrentLevelBonusNum_Script"));
		Assert.Equal("530원", Play.Label("NextLevelBonusNum_Script"));
		Assert.Equal("1만0600원", Play.Label("CommandPriceLabel_Script"));
		Assert.Equal("2", Play.Sprite("CurrentGradeImg_Controller"));
		Assert.Equal("2", Play.Sprite("NextGradeImg_Controller"));
		Assert.True(Play.Shown("UpgradeBuildingController_Script.UpgradeBuilding_02"));
		Assert.Equal("10600", PlayerPrefs.GetString("upgradeprice"));
	}

	[Fact]
	public void CombatUnitsAreBoughtUpToTheirFirstCapOfOne()
	{
		Play.Start(Play.Saved(("totalwater", "1000000")));
		// The second marine tap is refused by the cap of 1; each next price is 1.37 times the
		// first, e.g. 15000 x 1.37 = 20550.
		foreach (string spawner in new[] { "MarineSpawner_Script", "BulseoSpawner_Script", "GoliyatSpawner_Script", "TankSpawner_Script", "MarineSpawner_Script" })
			Play.Tap(spawner);
		Assert.Equal(1000000UL - 15000 - 30000 - 70000 - 150000, GameManager.TotalWater);
		Assert.Equal(new[] { "1", "1", "1", "1" }, new[] { "MarineNumLabel_Script", "BulseoNumLabel_Script", "GoliyatNumLabel_Script", "TankNumLabel_Script" }.Select(Play.Label));
		Assert.Equal(new[] { "1", "1", "1", "1" }, new[] { "MarineTotalNumLabel", "BulseoTotalNumLabel", "GoliyatTotalNumLabel", "TankTotalNumLabel" }.Select(Play.Label));
		Assert.Equal(new[] { "2만 0550원", "4만 1100원", "9만 5900원", "20만 5500원" }, new[] { "MarinePriceLabel", "BulseoPriceLabel", "GoliyatPriceLabel", "TankPriceLabel" }.Select(Play.Label));
		Assert.True(Play.Shown("MarineScript") && Play.Shown("TankScript"));
		Assert.Equal(10, GameManager.UnitPower_marine);
		Assert.Equal(40, GameManager.UnitPower_tank);
	}

	[Fact]
	public void PurchaseWithoutEnoughWaterChangesNothing()
	{
		// 9999 is one short of the cheapest of these prices, 10000, so every tap is refused and
		// the worker price is never saved.
		Play.Start(Play.Saved(("totalwater", "9999")));
		foreach (string button in new[] { "SpawnerBtnEvent", "ScvMoneyUpgradeBtnEvent", "CommandUpgradeBtnEvent", "MarineSpawner_Script" })
			Play.Tap(button);
		Assert.Equal(9999UL, GameManager.TotalWater);
		Assert.Equal(1, ScvalSpawner_Script.CurrentScvNum);
		Assert.Equal(0, Count(Worker));
		Assert.Equal(1, GameManager.scvUpgradeNum);
		Assert.Equal(1, CommandInfo_Script.commandCurrentLevel);
		Assert.Equal(0, MarineSpawner_Script.CurrentMarineNum);
		Assert.Equal("1만 0000원", Play.Label("ScvPriceLabel"));
		Assert.Equal("none", PlayerPrefs.GetString("scvprice", "none"));
	}

	[Fact]
	public void WaterAndPriceLabelsSwitchUnitsAtEachBandEdge()
	{
		// Each unit covers four digits, so labels switch at 10^4, 10^8, 10^12 and 10^16; totals
		// run the groups together and prices space them, lower groups always four digits.
		var bands = new (ulong value, string total, string price)[]
		{
			(9999, "9999원", "9999원"),
			(10000, "1만0000원", "1만 0000원"),
			(99999999, "9999만9999원", "9999만 9999원"),
			(100000000, "1억0000만0000원", "1억 0000만 0000원"),
			(999999999999, "9999억9999만9999원", "9999억 9999만 9999원"),
			(1000000000000, "1조0000억0000만0000원", "1조 0000억 0000만 0000원"),
			(9999999999999999, "9999조9999억9999만9999원", "9999조 9999억 9999만 9999원"),
			(10000000000000000, "1경0000조0000억0000만0000원", "1경 0000조 0000억 0000만 0000원"),
		};
		foreach (var (value, total, price) in bands)
		{
			// the per-second label shows half of 2v+1 (rounded down) while the monster lives
			Play.Start(Play.Saved(("totalwater", value.ToString()), ("marineprice", value.ToString()), ("secondwater", (2 * value + 1).ToString())));
			// E.g. v = 9999: 2v + 1 = 19999, halved down to 9999, so the per-second label matches
			// the total.
			Assert.Equal(total, Play.Label("TotalWaterLabel_Script"));
			Assert.Equal(price, Play.Label("MarinePriceLabel"));
			Assert.Equal(total, Play.Label("SecondWaterLabel_Script"));
			Assert.Equal(Color.red, Colour("SecondWaterLabel_Script"));
		}
	}

	[Fact]
	public void WorkerPriceGrowsTwoAndAHalfTimesUpToTwentyWorkers()
	{
		// Zero income and delivery rates keep the total exact while the saved workers come back.
		Play.Start(Play.Saved(("totalwater", "100000"), ("currentscvnum", 18), ("secondwater", "0"), ("scvalwater", "0")));
		Engine.Run(2f); // the 17 saved workers come back
		// Taps at 18 and 19 workers pay 10000 and 25000; the third is refused at the cap of 20,
		// and the shown price is 25000 x 2.5 = 62500.
		for (int i = 0; i < 3; i++) Play.Tap("SpawnerBtnEvent");
		Assert.Equal(100000UL - 10000 - 25000, GameManager.TotalWater);
		Assert.Equal(62500UL, GameManager.scvPrice);
		Assert.Equal("20", Play.Label("CurrentScvalNum_Script"));
		Assert.Equal("6만 2500원", Play.Label("ScvPriceLabel"));
		Assert.Equal(19, Count(Worker));
	}

	[Fact]
	public void UpgradesGrowInPriceAndStopAtTheirCaps()
	{
		// Each upgrade starts one step below its cap, so of two taps only the first is paid:
		// 10000, 30000 and 10000.
		Play.Start(Play.Saved(("totalwater", "1000000"), ("secondwater", "0"), ("scvupgradenum", 199), ("attackupgradenum", 199),
			("commandcurrentlevel", 499), ("commandnextlevel", 500), ("marinemax", 95)));
		Play.Tap("CommandBtnEvent");
		foreach (string button in new[] { "ScvMoneyUpgradeBtnEvent", "AttackUpgradeBtnEvent", "CommandUpgradeBtnEvent" })
		{
			Play.Tap(button);
			Play.Tap(button);
		}
		Assert.Equal(1000000UL - 10000 - 30000 - 10000, GameManager.TotalWater);
		Assert.Equal("LV. 200", Play.Label("MoneyLevelLabel"));
		Assert.Equal("1만 1500원", Play.Label("MoneyUpgradeLabel"));
		Assert.Equal(1050UL, GameManager.ScvalWater);
		Assert.Equal("LV. 200", Play.Label("AttackLevelLabel"));
		Assert.Equal("3만 5100원", Play.Label("AttackUpgradeLabel"));
		Assert.Equal(11, GameManager.marineAttackPower);
		Assert.Equal("500", Play.Label("CurrentLevelNum_Script"));
		// At level 500 the next level also reads 500; the marine cap of 100 is the saved 95 plus
		// the 5 that level 500 adds.
		Assert.Equal("500", Play.Label("NextLevelNum_Script"));
		Assert.Equal("1만0600원", Play.Label("CommandPriceLabel_Script"));
		Assert.Equal("100", Play.Label("MarineTotalNumLabel"));
	}

	[Fact]
	public void UnitCapsOpenAtCommandLevel25AndRiseByFiveEvery25Levels()
	{
		// Level 25 opens a cap of 5 for every kind; each marine costs 1.37 times the last,
		// truncated, so 20550 x 1.37 = 28153.5 gives 28153.
		Play.Start(Play.Saved(("totalwater", "1000000"), ("secondwater", "0"), ("commandcurrentlevel", 24), ("commandnextlevel", 25)));
		Play.Tap("CommandBtnEvent");
		Play.Tap("CommandUpgradeBtnEvent");
		Assert.Equal(new[] { "5", "5", "5", "5" }, new[] { "MarineTotalNumLabel", "BulseoTotalNumLabel", "GoliyatTotalNumLabel", "TankTotalNumLabel" }.Select(Play.Label));
		for (int i = 0; i < 6; i++) Play.Tap("MarineSpawner_Script"); // 15000, 20550, 28153, 38569, 52839, then the cap
		Assert.Equal("5", Play.Label("MarineNumLabel_Script"));
		Assert.Equal("7만 2389원", Play.Label("MarinePriceLabel"));
		// Five marines cost 15000 + 20550 + 28153 + 38569 + 52839 = 155111, plus 10000 for the
		// level; the refused sixth leaves 52839 x 1.37 = 72389 shown.
		Assert.Equal(1000000UL - 10000 - 155111, GameManager.TotalWater);
		Assert.Equal(5, PlayerPrefs.GetInt("tankmax"));

		Play.Start(Play.Saved(("totalwater", "1000000"), ("commandcurrentlevel", 49), ("commandnextlevel", 50),
			("marinemax", 5), ("bulseomax", 5), ("goliyatmax", 5), ("tankmax", 5)));
		Play.Tap("CommandBtnEvent");
		Play.Tap("CommandUpgradeBtnEvent");
		// Level 50 lifts every cap from 5 to 10.
		Assert.Equal("10", Play.Label("TankTotalNumLabel"));
		Play.Tap("CommandUpgradeBtnEvent"); // level 51 adds nothing
		Assert.Equal("51", Play.Label("CurrentLevelNum_Script"));
		Assert.Equal(new[] { 10, 10, 10, 10 }, new[] { GameManager.marineMax, GameManager.bulseoMax, GameManager.goliyatMax, GameManager.tankMax });
	}
}
