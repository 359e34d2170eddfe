// Stage battles, losing, chapters and the boss, played through the real scene.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each battle seeds UnityEngine.Random just before its tap, so the dodge, critical and multiplier
/// rolls are fixed and HP, labels and rewards can be checked exactly.
/// </summary>
public class BattleTests
{
	// Seeds for UnityEngine.Random (rolls in the order the battle scripts draw them):
	// Hit: player side 86 (no dodge), 57 (no crit), x1.9619507; enemy side 83 (no dodge), 91 (no crit), x1.8022716.
	const int Hit = 6;
	// Avoid: the enemy dodges (roll 1 <= 1), the ship dodges (roll 8 <= dodge 9).
	const int Avoid = 35;
	// Crit: player 20, 18 (<= crit 19), x1.9012301; enemy 64, 0 (<= 1), x1.23614.
	const int Crit = 66;

	/// <summary>Starts on a save with a ship of the given power and HP, opens the war menu and lets the stage managers start.</summary>
	static string OpenWar(int power, int hp, params (string, object)[] more)
	{
		// Every test starts with one ship of grade 1 and the given HP and power; the pairs in more
		// are added after these.
		var prefs = new List<(string, object)> { ("buySpaceShipNum", 1), ("currentshipgrade", 1), ("spaceshipHp", hp), ("spaceshippower", power), ("showfirstimgnum", 1) };
		prefs.AddRange(more);
		// Tests that restart hand this string back to Play.Start to reopen the same save.
		string data = Play.Start(Play.Saved(prefs.ToArray()));
		Play.Tap("SpaceWarMenuBtnEvent");
		Engine.Run(0.1f);
		return data;
	}

	static (string, object)[] Cleared(int chapter, int stages)
	{
		// Clears stages 1 to stages of the chapter and marks its complete alarm as shown, e.g.
		// Cleared(3, 7) gives clearstage3-1 to clearstage3-7 and showalarmnum03.
		return Enumerable.Range(1, stages).Select(k => ("clearstage" + chapter + "-" + k, (object)1))
			.Append(("showalarmnum0" + chapter, (object)1)).ToArray();
	}

	/// <summary>Opens the war menu with every stage before the given one cleared and shows its chapter.</summary>
	static void Frontier(int chapter, int stage, int power, int hp)
	{
		// Stage counts of chapters 1 to 7: earlier chapters are cleared in full, this one up to
		// stage - 1, e.g. Frontier(2, 5) clears all 13 of chapter 1 and stages 2-1 to 2-4.
		int[] stages = { 13, 13, 7, 8, 17, 7, 11 };
		var clears = Enumerable.Range(1, chapter - 1).SelectMany(c => Cleared(c, stages[c - 1]))
			.Concat(Enumerable.Range(1, stage - 1).Select(k => ("clearstage" + chapter + "-" + k, (object)1)));
		OpenWar(power, hp, clears.ToArray());
		// One Next tap per earlier chapter, each after 3 seconds for the saved clears to open that
		// chapter's chain; the last wait does the same for the chapter shown.
		for (int c = 1; c < chapter; c++)
		{
			Engine.Run(3f);
			Play.Tap("NextStageBtnEvent");
		}
		Engine.Run(3f);
	}

	static string Button(int chapter, int stage)
	{
		// Chapter 1's buttons carry no number: Button(1, 3) is SelectBtnEvent_03, Button(5, 17) is
		// SelectBtnEvent5_17.
		return "SelectBtnEvent" + (chapter == 1 ? "" : chapter.ToString()) + "_" + stage.ToString("00");
	}

	static void Battle(string button, int seed)
	{
		Random.InitState(seed);
		Play.Tap(button);
	}

	[Fact]
	public void WinningStage1_1SavesTheClearShowsTheMarkOpensStage2AndPaysTheReward()
	{
		string data = OpenWar(1000, 2500);
		Battle("SelectBtnEvent_01", Hit); // 1003 x 1.96 = 1967 >= 500
		Engine.Run(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("clearstage1-1"));
		Assert.True(Play.Shown("FirstStageManager_01.clearMark"));
		Assert.False(Play.Shown("SelectBtnEvent_01")); // no second reward
		Assert.True(Play.Shown("FirstStageManager_02"));
		Assert.Equal(850, GameManager.enemyHp); // stage 1-2's enemy
		// 500 at the start plus stage 1-1's reward of 500; the saved copy is a string.
		Assert.Equal(1000L, GameManager.SecondWater);
		Assert.Equal("1000", PlayerPrefs.GetString("secondwater"));
		Play.Tap("AniCloseBtnEvent_Script");
		Assert.False(Play.Shown("WarAniObj") || Play.Shown("playerAlarm") || Play.Shown("enemyAlarm"));

		// Restarting on the same data shows that the clear and the opened stage 1-2 were saved.
		Play.Start(data);
		Play.Tap("SpaceWarMenuBtnEvent");
		Engine.Run(0.3f);
		Assert.True(Play.Shown("FirstStageManager_01.clearMark") && Play.Shown("FirstStageManager_02"));
		Assert.False(Play.Shown("SelectBtnEvent_01"));
	}

	[Fact]
	public void ClearingAllOfChapter1ShowsTheCompleteAlarmWhichItsButtonCloses()
	{
		OpenWar(100000, 1000000);
		for (int k = 1; k <= 13; k++)
		{
			Battle("SelectBtnEvent_" + k.ToString("00"), Hit);
			Engine.Run(0.2f);
			Assert.True(Play.Shown("FirstStageManager_" + k.ToString("00") + ".clearMark"), "stage 1-" + k);
		}
		// 500 at the start + 500+1000+1500+2000+2200+2500+3000+3300+3500+3800+4200+4400+5000
		Assert.Equal(37400L, GameManager.SecondWater);
		// The complete alarm is not shown right after the last win, only within 1.5 seconds more.
		Assert.False(Play.Shown("CompleteAlarm"));
		Engine.Run(1.5f);
		Assert.True(Play.Shown("CompleteAlarm"));
		Assert.False(Play.Shown("WarAniObj"));
		Assert.Equal(1, PlayerPrefs.GetInt("clearstage1-13"));
		Assert.Equal(1, PlayerPrefs.GetInt("showalarmnum01"));
		Play.Tap("CompleteAlarmBtnEvent");
		Engine.Run(1.5f);
		Assert.False(Play.Shown("CompleteAlarm"));
	}

	[Theory]
	[InlineData(2, 13)]
	[InlineData(3, 7)]
	[InlineData(4, 8)]
	[InlineData(5, 17)]
	[InlineData(6, 7)]
	[InlineData(7, 11)]
	public void TheLastStagesCompleteAlarmShowsOnceAndStaysClosed(int chapter, int stage)
	{
		// Power large enough for the Hit rolls to win every stage; earlier chapters' alarms are
		// marked shown, this chapter's is not.
		Frontier(chapter, stage, 10000000, 1000000);
		Battle(Button(chapter, stage), Hit);
		Engine.Run(1.6f);
		Assert.True(Play.Shown("CompleteAlarm"));
		Assert.Equal(1, PlayerPrefs.GetInt("showalarmnum0" + chapter));
		Play.Tap("CompleteAlarmBtnEvent");
		Engine.Run(1.5f);
		Assert.False(Play.Shown("CompleteAlarm"));
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 1)]
	[InlineData(2, 2)]
	[InlineData(2, 3)]
	[InlineData(2, 4)]
	[InlineData(2, 5)]
	[InlineData(3, 1)]
	[InlineData(4, 5)]
	[InlineData(4, 6)]
	[InlineData(5, 7)]
	[InlineData(5, 8)]
	[InlineData(5, 9)]
	[InlineData(6, 2)]
	[InlineData(6, 3)]
	[InlineData(6, 4)]
	[InlineData(6, 5)]
	[InlineData(6, 6)]
	[InlineData(6, 7)]
	[InlineData(7, 1)]
	public void AnEnemyBroughtToZeroDoesNotStrikeBack(int chapter, int stage)
	{
		Frontier(chapter, stage, 10000000, 1); // any enemy hit would sink the ship
		Battle(Button(chapter, stage), Hit);
		Engine.Run(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("clearstage" + chapter + "-" + stage));
		// With 1 HP and one ship, any enemy strike would lose the ship and lower buySpaceShipNum,
		// as in the losing test.
		Assert.Equal((1, 1), (GameManager.spaceshipHp, GameManager.buySpaceShipNum));
		Assert.False(Play.Shown("loseAlarm"));
	}

	[Fact]
	public void ExchangesFollowTheRollsForDodgeHitAndCritical()
	{
		// Critical 19 and dodge 9 are the thresholds the Avoid and Crit rolls fall under (8 <= 9,
		// 18 <= 19).
		OpenWar(47, 2500, ("spaceshipCritical", 19), ("spaceshipDodge", 9)); // totalPower 3 + 47 = 50
		Battle("SelectBtnEvent_01", Avoid);
		Assert.Equal("플레이어의 공격을 피하였습니다.", Play.Label("EnemyAlarmController"));
		Assert.Equal("적의 공격을 피하였습니다.", Play.Label("PlayerAlarmController"));
		// Both sides dodged, so stage 1-1's enemy keeps its 500 HP and the ship its 2500.
		Assert.Equal((500, 2500), (GameManager.enemyHp, GameManager.spaceshipHp));

		Battle("SelectBtnEvent_01", Hit); // 50 x 1.9619507 = 98; 80 x 1.8022716 = 144
		Assert.Equal("98의 피해를 입었습니다.", Play.Label("EnemyAlarmController"));
		Assert.Equal("144의 피해를 입었습니다.", Play.Label("PlayerAlarmController"));
		// 500 - 98 = 402 and 2500 - 144 = 2356; damage is cut to a whole number, 98.1 giving 98.
		Assert.Equal((402, 2356), (GameManager.enemyHp, GameManager.spaceshipHp));

		Battle("SelectBtnEvent_01", Crit); // 50 x 1.9012301 x 3 = 285; 80 x 1.23614 x 3 = 296
		Assert.Equal("285의 크리티컬 피해를 입었습니다.", Play.Label("EnemyAlarmController"));
		Assert.Equal("296의 크리티컬 피해를 입었습니다.", Play.Label("PlayerAlarmController"));
		// 296.67 became 296, so criticals are truncated too: 402 - 285 = 117 and 2356 - 296 =
		// 2060, and the ship's new HP is already saved.
		Assert.Equal((117, 2060), (GameManager.enemyHp, GameManager.spaceshipHp));
		Assert.Equal(2060, PlayerPrefs.GetInt("spaceshipHp"));

		Engine.Run(0.1f);
		Assert.Equal("117", Play.Label("EnemyCurrentEnergy_Script"));
		Assert.Equal("2060", Play.Label("PlayerCurrentEnergy_Script"));
		Assert.Equal("50", Play.Label("PlayerAttack_Script"));
		Assert.Equal("80", Play.Label("EnemyAttack_Script"));
		Assert.Equal("19 %", Play.Label("PlayerCritical_Script"));
		// The enemy is still alive at 117, so no clear and no reward: SecondWater stays at the
		// starting 500.
		Assert.Equal(0, PlayerPrefs.GetInt("clearstage1-1"));
		Assert.Equal(500L, GameManager.SecondWater);
	}

	[Fact]
	public void LosingTheShipShowsTheLoseAlarmAndItsButtonReturnsWithoutTheShip()
	{
		OpenWar(100, 144); // the enemy's hit of 144 leaves exactly 0 HP
		AudioSource music = GameObject.Find("sound_back").GetComponent<AudioSource>();
		// The background music is off in the war menu and must play again after the lose button.
		Assert.False(music.isPlaying);
		Battle("SelectBtnEvent_01", Hit);
		Engine.Run(0.1f);
		Assert.True(Play.Shown("loseAlarm"));
		Assert.Equal("0", Play.Label("PlayerCurrentEnergy_Script"));
		// The lost ship is saved before the lose button is tapped; the default 1 makes a missing
		// key fail this check.
		Assert.Equal(0, PlayerPrefs.GetInt("buySpaceShipNum", 1));

		Play.Tap("LoseBtnEvent_Script");
		Assert.False(Play.Shown("spacewarMenu") || Play.Shown("WarAniObj") || Play.Shown("playerAlarm") || Play.Shown("loseAlarm"));
		Assert.Equal(0, GameManager.buySpaceShipNum);
		Assert.True(music.isPlaying);
		// Back on the main screen the command button works again and the war menu asks for a ship
		// instead of opening.
		Assert.True(GameObject.Find("CommandBtnEvent").GetComponent<UIButton>().isEnabled);
		Play.Tap("SpaceWarMenuBtnEvent");
		Assert.True(Play.Shown("NeedSpaceshipAlarm_Script"));
		Assert.False(Play.Shown("spacewarMenu"));
	}

	[Fact]
	public void NextChapterOpensOnlyAfterTheLastStageIsClearedAndPrevGoesBack()
	{
		OpenWar(100, 2500, Cleared(1, 13));
		Engine.Run(2f); // the saved clears open the chain up to stage 1-13
		Assert.True(Play.Shown("FirstStageManager_13.clearMark"));
		Play.Tap("NextStageBtnEvent");
		Engine.Run(0.1f);
		// currentStageNum counts chapters from 0, so 1 is chapter 2, shown as stage02.
		Assert.Equal(1, GameManager.currentStageNum);
		Assert.True(Play.Shown("StageController_Script.stage02") && Play.Shown("SecondStageManager_01"));
		Assert.False(Play.Shown("StageController_Script.stage01"));

		Play.Tap("NextStageBtnEvent"); // chapter 2 is not cleared
		Engine.Run(0.1f);
		Assert.Equal(1, GameManager.currentStageNum);
		Assert.False(Play.Shown("StageController_Script.stage03"));

		Play.Tap("PrevStageBtnEvent");
		Engine.Run(0.1f);
		Assert.Equal(0, GameManager.currentStageNum);
		Assert.True(Play.Shown("StageController_Script.stage01"));
		Assert.False(Play.Shown("StageController_Script.stage02"));
	}

	[Fact]
	public void BossShowsItsCutsceneFirstThenABeatenBossPaysAndShowsTheWinCutsceneAndIcon()
	{
		// Three cleared chapters and three Next taps bring up stage04, so currentStageNum is 3.
		OpenWar(400000, 1000000, Cleared(1, 13).Concat(Cleared(2, 13)).Concat(Cleared(3, 7)).ToArray());
		for (int chapter = 1; chapter <= 3; chapter++)
		{
			Engine.Run(2f);
			Play.Tap("NextStageBtnEvent");
		}
		Engine.Run(0.1f);
		Assert.Equal(3, GameManager.currentStageNum);
		Assert.True(Play.Shown("StageController_Script.stage04"));

		// The first boss tap shows the cutscene instead of a battle and saves whoowananinum as 1;
		// three taps step through scean_1 and scean_2 and close it.
		Play.Tap("WhoowanBtnEvent");
		Assert.True(Play.Shown("WhoowanAniScript"));
		Assert.False(Play.Shown("WarAniObj"));
		Assert.Equal(1, PlayerPrefs.GetInt("whoowananinum"));
		Play.Tap("WhoowanAniScript");
		Assert.Equal("scean_1", Play.Sprite("WhoowanAniScript"));
		Play.Tap("WhoowanAniScript");
		Assert.Equal("scean_2", Play.Sprite("WhoowanAniScript"));
		Play.Tap("WhoowanAniScript");
		Assert.False(Play.Shown("WhoowanAniScript"));

		Battle("WhoowanBtnEvent", Hit); // 400003 x 1.96 >= 160000; a beaten boss does not hit back
		Assert.Equal(1000000, GameManager.spaceshipHp);
		Assert.Equal(3000UL, GameManager.ScvalWater);
		Assert.Equal("3000", PlayerPrefs.GetString("scvalwater"));
		Assert.Equal(1, PlayerPrefs.GetInt("clearwhoowannum"));
		Assert.True(Play.Shown("woowhanIcon"));
		// The win cutscene appears between 1.3 and 1.5 seconds after the battle, and the boss
		// button stays disabled.
		Engine.Run(1.3f);
		Assert.False(Play.Shown("WhoowanWinAniScript"));
		Engine.Run(0.2f);
		Assert.True(Play.Shown("WhoowanWinAniScript"));
		Assert.False(GameObject.Find("WhoowanBtnEvent").GetComponent<UIButton>().isEnabled);
	}
}
