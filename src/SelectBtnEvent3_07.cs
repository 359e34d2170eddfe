/*
 * Runs one battle exchange per press through static state shared with GameManager and
 * ThirdStageManager_07. ClickSelectBtn01 rebuilds the player's power and sets the enemy's.
 * ShowPlayerLabel rolls dodge, critical and damage against GameManager.enemyHp, which
 * ThirdStageManager_07.Start sets, and ShowEnemyLabel does the same against
 * GameManager.spaceshipHp. Both dodge and critical odds here are higher than the fixed values in
 * the other stage buttons.
 */
using UnityEngine;

public class SelectBtnEvent3_07 : MonoBehaviour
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
        // The lookups run once and are cached. If either named object is absent, GameObject.Find
        // returns null and this line throws.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Player strike first, then enemy strike, which runs only while the enemy still has HP.
    /// </summary>
    public void ClickSelectBtn01()
    {
        // One percent of the four unit powers is added, truncated: a total of 2550 adds (int)25.5
        // = 25.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        GameManager.enemyPower = 7500;// 적기력
 
        WarAniObj.SetActive(true);

        ShowPlayerLabel();
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    private void ShowPlayerLabel() //아군 타격 라벨
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // Random.Range(0, 100) yields 0 to 99, so "<= 5" matches six values. The enemy dodges 6%
        // of attacks and takes no damage.
        int dodgePer = 5;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // By the same rule, a spaceshipCritical of 10 gives an 11% critical chance.
            int criticalPer = GameManager.spaceshipCritical;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                // The float Random.Range includes both ends, so the multiplier is 1.0 to 2.0,
                // tripled on a critical. With totalPower 1000 at 1.5 the enemy loses 4500, and the
                // label repeats the expression and shows 4500.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange * 3);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange * 3);

                // The flag test pays the 9000 reward once. After the flag is 1, or once a cleared
                // save has loaded it as 1, kills pay nothing. ThirdStageManager_07.Update watches
                // the flag.
                if (GameManager.enemyHp <= 0 && ThirdStageManager_07.clearStageBool03_7 == 0)
                {
                    ThirdStageManager_07.clearStageBool03_7 = 1;
                    GameManager.SecondWater += 9000;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                // A normal hit has no triple: totalPower 1000 at 1.5 deals 1500.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * RandomAttackDmgRange);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * RandomAttackDmgRange);

                if (GameManager.enemyHp <= 0 && ThirdStageManager_07.clearStageBool03_7 == 0)
                {
                    ThirdStageManager_07.clearStageBool03_7 = 1;
                    GameManager.SecondWater += 9000;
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

        // The player's dodge chance is spaceshipDodge plus one percent. A dodge leaves spaceshipHp
        // and its saved value untouched.
        int dodgePer = GameManager.spaceshipDodge;
        int evadeRandomNum = Random.Range(0, 100);
        if (evadeRandomNum <= dodgePer)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            // "<= 5" matches six of the hundred values, a fixed 6% enemy critical.
            int criticalPer = 5;
            int StrikeRandomNum = Random.Range(0, 100);
            if (StrikeRandomNum <= criticalPer)
            {
                // With enemy power 7500 at 1.5, a critical removes 33750 and a normal hit removes
                // 11250.
                float RandomAttackDmgRange = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * RandomAttackDmgRange * 3);
                // HP is saved after every hit, so damage carries over a reload.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                // HP is not clamped. At zero or below, the owned spaceship count is reset and
                // saved, and the lose notice shows.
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
