/*
 * Two restarts on one data folder. The first restart must bring back the water, the marine,
 * command level 2 with power 6, and the marine count. After a pref is written and flushed, the
 * next start shows the woowhan icon.
 */
using UnityEngine;
using Xunit;

public class SavedProgressTest
{
	[Fact]
	public void SecondStartContinuesWhereTheFirstStopped()
	{
		string data = Play.Start(Play.Saved(("totalwater", "100000")));
		Assert.False(Play.Shown("woowhanIcon"));
		Play.Tap("MarineSpawner_Script");
		Engine.Run(0.2f);
		Assert.Equal("1", Play.Label("MarineNumLabel_Script"));
		Play.Tap("CommandBtnEvent");
		Play.Tap("CommandUpgradeBtnEvent");
		ulong water = GameManager.TotalWater;
		Play.Start(data);
		Assert.Equal(water, GameManager.TotalWater);
		Assert.True(Play.Shown("MarineScript"));
		Assert.Equal("1", Play.Label("MarineNumLabel_Script"));
		Assert.Equal(2, CommandInfo_Script.commandCurrentLevel);
		Assert.Equal(6, GameManager.MyPower);
		Assert.Equal(1, MarineSpawner_Script.CurrentMarineNum);
		PlayerPrefs.SetInt("clearwhoowannum", 1);
		// Flush writes the pref to the folder so the restart can read it.
		Engine.Flush();
		Play.Start(data);
		Assert.True(Play.Shown("woowhanIcon"));
	}
}
