/*
 * Handles the command upgrade button. When the player has enough water and the command level is
 * below 500, it spends the current price, raises power and level, scales income and price by
 * integer percentages, and saves each changed value to PlayerPrefs. It works on the static state
 * loaded by CommandInfo_Script and on GameManager's totals. After each level-up it checks the new
 * level against fixed thresholds and raises the four unit caps at every 25th level, saving those
 * as well.
 */
using UnityEngine;

public class CommandUpgradeBtnEvent : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Hooked to the upgrade button's click; every step reads and writes static fields, so the
    /// changes are seen at once by every script reading them.
    /// </summary>
    public void clickCommandUpgradBtn()
    {
        // The affordability check comes first; when it fails nothing changes and only a log line
        // is written.
        if (GameManager.TotalWater >= CommandInfo_Script.UpgradePrice)
        {
            // Levels stop at 500: a click at level 499 still upgrades to 500, and from then on the
            // price check can pass but nothing is spent or changed, only the price is logged.
            if (CommandInfo_Script.commandCurrentLevel < 500)
            {
                // The old price is taken off before the price is raised below, so the player pays
                // the price the label was showing.
                GameManager.TotalWater -= CommandInfo_Script.UpgradePrice;
                // Power rises by a flat 3 per level, unlike the percentage-based values below.
                GameManager.MyPower += 3;
                // Current and next level move together, keeping next one above current.
                CommandInfo_Script.commandCurrentLevel++;
                CommandInfo_Script.commandNextLevel++;

                // Growth is integer arithmetic on unsigned values, so each percentage is
                // truncated: a rate of 515 gains 515*3/100 = 15 to become 530, and a rate under 34
                // gains nothing at 3%.
                GameManager.SecondWater += (GameManager.SecondWater * 3) / 100;
                // The shown current and next income values follow the same 3% rule, each truncated
                // on its own.
                CommandInfo_Script.CurrentSecondWater += (CommandInfo_Script.CurrentSecondWater * 3) / 100;
                CommandInfo_Script.NextSecondWater += (CommandInfo_Script.NextSecondWater * 3) / 100;
                // Price grows 6% per level, twice the income rate: 10000 becomes 10000 + 600 =
                // 10600, and the next upgrade adds 636 to give 11236.
                CommandInfo_Script.UpgradePrice += (CommandInfo_Script.UpgradePrice * 6) / 100;

                // Values are saved as strings, the same form CommandInfo_Script reads back with
                // GetString and a number conversion.
                PlayerPrefs.SetString("totalwater", string.Empty + GameManager.TotalWater);
                PlayerPrefs.SetInt("mypower", GameManager.MyPower);
                // Both levels are saved as ints under the keys CommandInfo_Script reads in Awake.
                PlayerPrefs.SetInt("commandcurrentlevel", CommandInfo_Script.commandCurrentLevel);
                PlayerPrefs.SetInt("commandnextlevel", CommandInfo_Script.commandNextLevel);
                // While the 10x boost runs, the value without it is saved.
                PlayerPrefs.SetString("secondwater", string.Empty + (SecondMoneyUpBtnEvent.clickbtn ? GameManager.SecondWater / 10 : GameManager.SecondWater));
                // The current, next and price values go under the same keys CommandInfo_Script
                // loads, so a restart restores exactly these numbers.
                PlayerPrefs.SetString("currentsecondwater", string.Empty + CommandInfo_Script.CurrentSecondWater);
                PlayerPrefs.SetString("nextsecondwater", string.Empty + CommandInfo_Script.NextSecondWater);
                PlayerPrefs.SetString("upgradeprice", string.Empty + CommandInfo_Script.UpgradePrice);
                // Runs after the level was raised, so the threshold check sees the new level;
                // reaching 25 with this click triggers that level's cap change.
                UpgradeUnitMaxNum();
            }
            // Logged on every affordable click, including clicks at the level cap where nothing
            // changed.
            Debug.Log("upgrade price : " + CommandInfo_Script.UpgradePrice);
        }
        else
        {
            Debug.Log("need more water");
        }
    }

    /// <summary>
    /// Raises the four unit caps at level thresholds: level 25 sets each cap to 5 outright, and
    /// each multiple of 25 from 50 to 500 adds 5 more. The level rises by one per upgrade, so each
    /// threshold is passed once while climbing; from 5 at level 25, the 19 later thresholds bring
    /// each cap to 100 at level 500. Each case saves all four caps right away so the new limits are
    /// kept across restarts.
    /// </summary>
    void UpgradeUnitMaxNum()
    {
        // The level logged here was already incremented by the caller.
        Debug.Log("commandCurrentLevel : " + CommandInfo_Script.commandCurrentLevel);
        // Only exact matches count; the one-step increment in the caller is what makes every
        // threshold get hit.
        switch (CommandInfo_Script.commandCurrentLevel)
        {
            // This case assigns rather than adds, so whatever the caps held before level 25 is
            // replaced by 5.
            case 25:
                {
                    GameManager.marineMax = 5;
                    GameManager.bulseoMax = 5;
                    GameManager.goliyatMax = 5;
                    GameManager.tankMax = 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            // From here each case is the same step of +5 to every cap followed by a save; only the
            // matching level differs.
            case 50:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 75:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 100:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 125:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 150:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 175:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 200:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 225:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 250:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 275:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 300:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 325:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 350:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 375:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 400:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 425:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 450:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            case 475:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            // Level 500 is the last threshold, matching the level cap in the click handler, so no
            // cap changes come after it.
            case 500:
                {
                    GameManager.marineMax += 5;
                    GameManager.bulseoMax += 5;
                    GameManager.goliyatMax += 5;
                    GameManager.tankMax += 5;
                    PlayerPrefs.SetInt("marinemax", GameManager.marineMax);
                    PlayerPrefs.SetInt("bulseomax", GameManager.bulseoMax);
                    PlayerPrefs.SetInt("goliyatmax", GameManager.goliyatMax);
                    PlayerPrefs.SetInt("tankmax", GameManager.tankMax);
                }
                break;
            // Levels between thresholds leave the caps unchanged.
            default:
                break;
        }
    }
}
