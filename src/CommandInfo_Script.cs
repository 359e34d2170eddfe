/*
 * Loads the command upgrade state from PlayerPrefs into static fields shared by the price label,
 * upgrade button and grade image scripts; defaults apply on first run.
 */
using UnityEngine;

public class CommandInfo_Script : MonoBehaviour {

    public static int commandCurrentLevel;
    public static int commandNextLevel;
    public static ulong CurrentSecondWater;
    public static ulong NextSecondWater;
    public static ulong UpgradePrice;

	// Use this for initialization
	void Awake () {
        commandCurrentLevel = PlayerPrefs.GetInt("commandcurrentlevel", 1);
        commandNextLevel = PlayerPrefs.GetInt("commandnextlevel", 2);
        // The 64-bit values are read as strings and converted, since PlayerPrefs stores only int,
        // float and string.
        CurrentSecondWater = System.Convert.ToUInt64(PlayerPrefs.GetString("currentsecondwater", "500"));
        NextSecondWater = System.Convert.ToUInt64(PlayerPrefs.GetString("nextsecondwater", "515"));
        UpgradePrice = System.Convert.ToUInt64(PlayerPrefs.GetString("upgradeprice", "10000"));
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
