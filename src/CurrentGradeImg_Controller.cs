/*
 * Picks the command grade sprite every frame from the current command level, mapping each 50-level
 * band to a sprite name from "1" to "10".
 */
using UnityEngine;

public class CurrentGradeImg_Controller : MonoBehaviour {
    UISprite CurrentCommandSp;
    public static int currentCommandSpNum;

	// Use this for initialization
	void Start () {
        // Start caches the UISprite on the same GameObject; Update only changes its spriteName.
        CurrentCommandSp = GetComponent<UISprite>();
        CurrentCommandSp.atlas.name = "CommandAtlas";
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Bands are half-open: 1–49 gives "1", 50–99 gives "2", and so on, so level 137 falls in
        // 100–149 and shows "3".
        if(CommandInfo_Script.commandCurrentLevel > 0 && CommandInfo_Script.commandCurrentLevel < 50)
        {
            CurrentCommandSp.spriteName = "1";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 50 && CommandInfo_Script.commandCurrentLevel < 100)
        {
            CurrentCommandSp.spriteName = "2";
        }
        else if(CommandInfo_Script.commandCurrentLevel >= 100 && CommandInfo_Script.commandCurrentLevel < 150)
        {
            CurrentCommandSp.spriteName = "3";
        }
        else if(CommandInfo_Script.commandCurrentLevel >= 150 && CommandInfo_Script.commandCurrentLevel < 200)
        {
            CurrentCommandSp.spriteName = "4";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 200 && CommandInfo_Script.commandCurrentLevel < 250)
        {
            CurrentCommandSp.spriteName = "5";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 250 && CommandInfo_Script.commandCurrentLevel < 300)
        {
            CurrentCommandSp.spriteName = "6";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 300 && CommandInfo_Script.commandCurrentLevel < 350)
        {
            CurrentCommandSp.spriteName = "7";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 350 && CommandInfo_Script.commandCurrentLevel < 400)
        {
            CurrentCommandSp.spriteName = "8";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 400 && CommandInfo_Script.commandCurrentLevel < 450)
        {
            CurrentCommandSp.spriteName = "9";
        }
        else if (CommandInfo_Script.commandCurrentLevel >= 450 && CommandInfo_Script.commandCurrentLevel < 500)
        {
            CurrentCommandSp.spriteName = "10";
        }
        else
        {
            CurrentCommandSp.spriteName = "10";
        }
    }
}
