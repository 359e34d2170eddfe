using UnityEngine;

/// <summary>
/// Battle button handler for stage 3-6. Enemy HP is set by the stage manager's Start, so this only
/// subtracts from it and checks for zero.
/// </summary>
public class SelectBtnEvent3_06 : MonoBehaviour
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
        // Both controllers are looked up by name once, so the scene must contain objects named
        // exactly "PlayerAlarmController" and "EnemyAlarmController".
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// One press runs one full exchange: the player's strike is resolved first, then the enemy's
    /// strike, each with its own dodge and critical rolls.
    /// </summary>
    public void ClickSelectBtn01()
    {
        // Unit powers count at one percent, truncated toward zero: unit sum 250 adds 2, and a sum
        // under 100 adds nothing.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        // Fixed enemy attack power for this stage; it scales every hit the ship takes below.
        GameManager.enemyPower = 6950;// 적기력
 
        WarAniObj.SetActive(true);

        ShowPlayerLabel();
        ShowEnemyLabel();
    }

    private void ShowPlayerLabel() //아군 타격 라벨
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        int explorerDodgePer = 2;
        // Random.Range with ints excludes 100, so the roll is 0..99. With "<=", a value of 2 gives
        // 3 dodges in 100.
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= explorerDodgePer)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            int spaceshipCriticalPer = GameManager.spaceshipCritical;
            int StrikeRandomNum = Random.Range(0, 100);
            // The same "<=" rule applies, so a critical stat of 10 crits on 11 of 100 rolls, and 0
            // still crits on a roll of 0.
            if (StrikeRandomNum <= spaceshipCriticalPer)
            {
                // The float overload includes both ends, so the multiplier is 1.0 to 2.0. A
                // critical then deals 3x to 6x: power 1000 with roll 1.5 deals 4500.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange * 3);
                // The label recomputes the same expression from the same roll, so it matches the
                // amount just subtracted.
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange * 3);

                if (GameManager.enemyHp <= 0)
                {
                    // Setting this static flag makes the stage manager persist the clear and
                    // unlock the next stage on its next Update.
                    ThirdStageManager_06.clearStageBool03_6 = 1;
                    GameManager.SecondWater += 8700;
                    // The currency is saved as a string, so readers of "secondwater" must parse it
                    // back from text.
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                // Normal hit: power 1000 with roll 1.5 deals 1500.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange);

                if (GameManager.enemyHp <= 0)
                {
                    ThirdStageManager_06.clearStageBool03_6 = 1;
                    GameManager.SecondWater += 8700;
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

        int explorerDodgePer = GameManager.spaceshipDodge;
        int evadeRandomNum = Random.Range(0, 100);
        // The ship's dodge stat uses the same 0..99 roll with "<=", so a value of 99 or more
        // always dodges.
        if (evadeRandomNum <= explorerDodgePer)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            int spaceshipCriticalPer = 4;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= spaceshipCriticalPer)
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                // Ship HP is saved right after every hit, so damage carries over into later
                // battles and sessions.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                if (GameManager.spaceshipHp <= 0)
                {
                    // Defeat clears the owned-ship count in memory and in prefs; HP itself stays
                    // at its negative value.
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);

                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                // Normal enemy hit: enemyPower 6950 with roll 1.5 deals 10425.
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
