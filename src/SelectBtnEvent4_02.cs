/*
 * Handles one attack exchange per press for the fight that clears FourthStageManager_02.
 * ClickSelectBtn01 fixes both sides' power for the round. ShowPlayerLabel subtracts from the
 * shared enemy HP and may pay the 9300 clear reward. ShowEnemyLabel subtracts from and saves the
 * ship's HP, and shows loseAlarm when it reaches zero or below.
 */
using UnityEngine;

public class SelectBtnEvent4_02 : MonoBehaviour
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
        // Both controllers are looked up by name once here, and the strikes use these cached
        // references on every press.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// One press runs the player strike, then the enemy strike if the enemy still has HP.
    /// </summary>
    public void ClickSelectBtn01()
    {
        // Recomputed on each press so that stat changes since the last round apply. For example,
        // 2000 + 800 + (int)(5000 * 0.01) = 2850.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        GameManager.enemyPower = 8500;// 적기력
 
        WarAniObj.SetActive(true);

        ShowPlayerLabel();
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    private void ShowPlayerLabel() //아군 타격 라벨
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // Rolls run from 0 to 99 and the test is <=, so a fixed 3 becomes a 4 in 100 enemy
        // evasion.
        int dodgePer = 3;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // Crit chance is spaceshipCritical + 1 in 100, so even a value of 0 crits on a roll of
            // 0.
            int criticalPer = GameManager.spaceshipCritical;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                // Crits deal 3 to 6 times totalPower; with 2850 and a 2.0 roll that is 17100.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange * 3);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange * 3);

                // Only the first kill pays 9300, because the flag then reads 1. The flag is also 1
                // from the start once the stage has been saved as cleared.
                if (GameManager.enemyHp <= 0 && FourthStageManager_02.clearStageBool04_2 == 0)
                {
                    FourthStageManager_02.clearStageBool04_2 = 1;
                    GameManager.SecondWater += 9300;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange);

                if (GameManager.enemyHp <= 0 && FourthStageManager_02.clearStageBool04_2 == 0)
                {
                    FourthStageManager_02.clearStageBool04_2 = 1;
                    GameManager.SecondWater += 9300;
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

        // Player evasion is spaceshipDodge + 1 in 100, so a value of 99 or more dodges every roll.
        int dodgePer = GameManager.spaceshipDodge;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            // A fixed 5 means 6 crit rolls in 100 for the enemy.
            int criticalPer = 5;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                // Saved right after each hit, before the defeat check.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                // At zero or below, the owned ship count is cleared in memory and in PlayerPrefs.
                // The label number is still set and the hit is still shown.
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);

                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                // Normal enemy hits deal 8500 to 17000.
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
