/*
 * Plays out one round of the fight that clears FourthStageManager_03, with the enemy power fixed
 * at 8600. The press handler sets both powers, and the player strike runs first against
 * GameManager.enemyHp. The enemy strike follows only if that HP is still above 0, and it damages
 * and saves GameManager.spaceshipHp.
 */
using UnityEngine;

public class SelectBtnEvent4_03 : MonoBehaviour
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
        // Find ignores inactive objects, so both controllers must be active when Start runs.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ClickSelectBtn01()
    {
        // Only one percent of the four unit powers is added, truncated, so unit sums under 100 add
        // nothing.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        GameManager.enemyPower = 8600;// 적기력
 
        WarAniObj.SetActive(true);

        ShowPlayerLabel();
        // A killing blow ends the round, and the enemy does not strike back.
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    private void ShowPlayerLabel() //아군 타격 라벨
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // This gives 4 in 100 enemy evasion, since rolls 0 through 3 pass the <= test.
        int dodgePer = 3;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // A negative spaceshipCritical never passes, and 99 or more always does.
            int criticalPer = GameManager.spaceshipCritical;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                // Crits range from 3 to 6 times totalPower, truncated; 1000 at a roll of 1.2 gives
                // 3600.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange * 3);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange * 3);

                // The 9700 reward needs the flag at 0. It is paid once per clear, and not again
                // once FourthStageManager_03 has saved the stage as cleared.
                if (GameManager.enemyHp <= 0 && FourthStageManager_03.clearStageBool04_3 == 0)
                {
                    FourthStageManager_03.clearStageBool04_3 = 1;
                    GameManager.SecondWater += 9700;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange);

                if (GameManager.enemyHp <= 0 && FourthStageManager_03.clearStageBool04_3 == 0)
                {
                    FourthStageManager_03.clearStageBool04_3 = 1;
                    GameManager.SecondWater += 9700;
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

        // The ship's evasion is spaceshipDodge + 1 in 100.
        int dodgePer = GameManager.spaceshipDodge;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            // This gives 6 in 100 crits for the enemy.
            int criticalPer = 5;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                // A crit from 8600 power deals 25800 to 51600.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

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
                // Normal enemy hits deal 8600 to 17200.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                // Defeat zeroes buySpaceShipNum in memory and in PlayerPrefs and shows loseAlarm.
                // The round's label still updates afterwards.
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
