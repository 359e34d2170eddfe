/*
 * Resolves one battle round per button press against the enemy whose clear flag is
 * FourthStageManager_01's. ClickSelectBtn01 rebuilds the player's total power and the enemy's
 * fixed power. The player strike then cuts GameManager.enemyHp and the enemy strike cuts
 * GameManager.spaceshipHp. Each strike is reported, with its damage number, to an alarm script
 * found in Start.
 */
using UnityEngine;

public class SelectBtnEvent4_01 : MonoBehaviour
{
    public GameObject WarAniObj;

    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    PlayerAlarmControl_script playeralarmScript;
    EnemyAlarmControl_Script enemyalarmScript;

    public GameObject loseAlarm;
    
    // Use this for initialization
    void Start()
    {
        // GameObject.Find only sees active objects with this exact name. If either is missing,
        // GetComponent is called on null and Start throws.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each press resolves the player strike and then the enemy strike. The second runs only
    /// while the enemy still has HP.
    /// </summary>
    public void ClickSelectBtn01()
    {
        // Unit powers count at one percent, truncated. MyPower 1000, spaceshipPower 500 and unit
        // powers summing to 12345 give 1000 + 500 + (int)123.45 = 1623.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        GameManager.enemyPower = 8300;// 적기력
 
        WarAniObj.SetActive(true);

        ShowPlayerLabel();
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    private void ShowPlayerLabel() //아군 타격 라벨
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // The int overload of Random.Range returns 0 to 99, and <= includes 3, so the enemy evades
        // 4 rolls in 100.
        int dodgePer = 3;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // By the same count the crit chance is spaceshipCritical + 1 in 100; a value of 10
            // gives 11.
            int criticalPer = GameManager.spaceshipCritical;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                // The float overload includes both ends, so a crit deals 3 to 6 times totalPower.
                // At 1623 with a roll of 1.5 that is (int)7303.5 = 7303.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange * 3);
                // Recomputed from the same roll, so the label equals the HP just subtracted.
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange * 3);

                // The flag test pays the 8900 only once. After the first kill the flag reads 1,
                // and FourthStageManager_01 saves it and reloads it from PlayerPrefs on later
                // visits.
                if (GameManager.enemyHp <= 0 && FourthStageManager_01.clearStageBool04_1 == 0)
                {
                    FourthStageManager_01.clearStageBool04_1 = 1;
                    GameManager.SecondWater += 8900;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange);

                if (GameManager.enemyHp <= 0 && FourthStageManager_01.clearStageBool04_1 == 0)
                {
                    FourthStageManager_01.clearStageBool04_1 = 1;
                    GameManager.SecondWater += 8900;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.HitEnemy();
            }
        }
    }

    private void ShowEnemyLabel() //아군 피격 라벨
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // The player's evasion follows the ship stat: spaceshipDodge 20 means 21 of 100 rolls
        // avoid the hit.
        int dodgePer = GameManager.spaceshipDodge;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            // A fixed 5 gives the enemy a 6 in 100 crit chance. Crits deal 8300 times a 1 to 2
            // roll times 3, that is 24900 to 49800.
            int criticalPer = 5;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                // Losing resets the owned ship count to 0 in memory and in PlayerPrefs and shows
                // loseAlarm; the saved spaceshipHp stays at zero or below.
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);
                    
                }
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                // Normal enemy hits deal 8300 to 16600.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);

                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * RandomAttackDmgRange);
                playeralarmScript.HitPlayer();
            }
        }
    }
}
