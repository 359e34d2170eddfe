/*
 * Every frame, chooses the sprite showing the grade for CommandInfo_Script.commandNextLevel.
 * Levels are split into bands of 50, and the matching sprite name is written to this object's
 * UISprite, which Start caches.
 */
using UnityEngine;

public class NextGradeImg_Controller : MonoBehaviour 
{
	UISprite NextCommandSp;
	/// <summary>
	/// Public and static, so any script can reach it without a reference to this component.
	/// </summary>
	public static int NextCommandSpNum;
	void Start () 
	{
		NextCommandSp = GetComponent<UISprite>();
		// Assigns a new name to the atlas the sprite already uses; the sprite's atlas reference
		// itself is unchanged.
		NextCommandSp.atlas.name = "CommandAtlas";
	}

	void Update () 
	{
		// Levels 1 to 49 map to "1", 50 to 99 to "2", and so on in steps of 50. For example, 275
		// falls in 250 to 299 and shows "6".
		if(CommandInfo_Script.commandNextLevel > 0 && CommandInfo_Script.commandNextLevel < 50)
		{
			NextCommandSp.spriteName = "1";
		}
		else if(CommandInfo_Script.commandNextLevel >= 50 && CommandInfo_Script.commandNextLevel < 100)
		{
			NextCommandSp.spriteName = "2";
		}
		else if(CommandInfo_Script.commandNextLevel >= 100 && CommandInfo_Script.commandNextLevel < 150)
		{
			NextCommandSp.spriteName = "3";
		}
		else if(CommandInfo_Script.commandNextLevel >= 150 && CommandInfo_Script.commandNextLevel < 200)
		{
			NextCommandSp.spriteName = "4";
		}
		else if(CommandInfo_Script.commandNextLevel >= 200 && CommandInfo_Script.commandNextLevel < 250)
		{
			NextCommandSp.spriteName = "5";
		}
		else if(CommandInfo_Script.commandNextLevel >= 250 && CommandInfo_Script.commandNextLevel < 300)
		{	
			NextCommandSp.spriteName = "6";
		}
		else if(CommandInfo_Script.commandNextLevel >= 300 && CommandInfo_Script.commandNextLevel < 350)
		{
			NextCommandSp.spriteName = "7";
		}
		else if(CommandInfo_Script.commandNextLevel >= 350 && CommandInfo_Script.commandNextLevel < 400)
		{
			NextCommandSp.spriteName = "8";
		}
		else if(CommandInfo_Script.commandNextLevel >= 400 && CommandInfo_Script.commandNextLevel < 450)
		{
		NextCommandSp.spriteName = "9";
		}
		else if(CommandInfo_Script.commandNextLevel >= 450 && CommandInfo_Script.commandNextLevel < 500)
		{
			NextCommandSp.spriteName = "10";
		}
		else //command level is 500 over
		{
			// Reached for level 500 or above, and also for 0 or negative levels, since the first
			// band starts above 0. This branch and the 450 to 499 band both show "10".
			NextCommandSp.spriteName = "10";
		}
	}
}
