/*
 * Plays out one battle exchange on a button click: it sums the player's power, fixes the enemy
 * attack at 12000 and shows the war animation. The player's strike is rolled first against
 * GameManager.enemyHp, and the counterattack against GameManager.spaceshipHp runs only while the
 * enemy is still alive. Each strike tries a dodge, then a critical, then a normal hit with a
 * random 1 to 2 multiplier, and hands the number to the alarm controllers cached in Start. A kill
 * pays a reward once per stage flag, and a destroyed ship resets the bought-ship count.
 */
using UnityEngine;

public class SelectBtnEvent6_02 : MonoBehaviour
{

    /// <summary>
    /// Switched on at every click and never switched off by this class.
    /// </summary>
    public GameObject WarAniObj;

    /// <summary>
    /// Both panels are turned on by each label method, so they show even on a dodge.
    /// </summary>
    public GameObject playerAlarm;
    public GameObject enemyAlarm;

    //플레이어(우리우주선공격데미지) 알람
    PlayerAlarmControl_script playeralarmScript;
    //적우주선(적공격데미지) 알람
    EnemyAlarmControl_Script enemyalarmScript;

    /// <summary>
    /// Shown when a counterattack leaves GameManager.spaceshipHp at zero or below.
    /// </summary>
    public GameObject loseAlarm;

    // Start is called before the first frame update
    void Start()
    {
        // Looked up by scene object name. GameObject.Find returns null when no object has that
        // name, and the chained GetComponent then throws, so both controllers must exist in the
        // scene.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The strike order matters because the counterattack is skipped when enemyHp has already
    /// dropped. Example: MyPower 1000, spaceshipPower 500 and a unit power sum of 25000 give 1000 +
    /// 500 + (int)250.0 = 1750; unit sums under 100 add nothing after truncation.
    /// </summary>
    public void ClickSelectBtn01()
    {
        //21번 이벤트 -> 12000 이하여야 이김
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        //하드코딩으로 21번에이벤트 12000
        GameManager.enemyPower = 12000;

        WarAniObj.SetActive(true);

        ShowPlayerLabel();
        // A killing blow means no damage comes back that turn.
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    //플레이어(우리우주선공격데미지) UI 알람
    void ShowPlayerLabel()
    {
        //플레이어 
        playerAlarm.SetActive(true);
        //적우주선
        enemyAlarm.SetActive(true);

        //회피
        int DodgeChance = 5;
        // The int roll runs 0 to 99 because the upper bound is excluded. With <= 5, six outcomes
        // of 100 dodge, and enemyHp is unchanged.
        int DodgeValue = Random.Range(0, 100);
        if (DodgeValue <= DodgeChance)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            //크리티컬
            int criticalChance = GameManager.spaceshipCritical;
            // Compared with a 0 to 99 roll: a threshold of 10 crits on eleven outcomes, a negative
            // value never crits and 99 or more always does.
            int criticalNum = Random.Range(0, 100);
            if (criticalNum <= criticalChance)
            {
                // The float overload includes both ends, so the multiplier is 1 to 2. With
                // totalPower 1750 at 1.5, a critical takes (int)(1750 * 1.5 * 3) = 7875.
                float randomNum = Random.Range(1f, 2f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * randomNum * 3);
                // Uses the same randomNum as the subtraction, so the label matches the damage
                // dealt.
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomNum * 3);

                // The flag check pays the 32000 reward once, even when later clicks push enemyHp
                // further below zero.
                if (GameManager.enemyHp <= 0 && SixthStageManager_02.clearStageBool06_2 == 0)
                {
                    SixthStageManager_02.clearStageBool06_2 = 1;
                    GameManager.SecondWater += 32000;
                    // SecondWater is persisted as a string under the secondwater key.
                    PlayerPrefs.SetString("secondwater", string.Empty + (GameManager.SecondWater));

                }
                enemyalarmScript.CriticalHitEnemy();
            }
            //일반
            else
            {
                float randomNum = Random.Range(1f, 2f);
                // A normal hit with totalPower 1750 at 1.5 takes 2625.
                GameManager.enemyHp -= (int)(GameManager.totalPower * randomNum);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomNum);

                if (GameManager.enemyHp <= 0 && SixthStageManager_02.clearStageBool06_2 == 0)
                {
                    SixthStageManager_02.clearStageBool06_2 = 1;
                    GameManager.SecondWater += 32000;
                    PlayerPrefs.SetString("secondwater", string.Empty + (GameManager.SecondWater));
                }

                enemyalarmScript.HitEnemy();
            }
        }
    }

    //적우주선(적공격데미지) UI 알람
    void ShowEnemyLabel()
    {
        //플레이어 
        playerAlarm.SetActive(true);
        //적우주선
        enemyAlarm.SetActive(true);

        /*
        플레이어 : 빠져나감 -> 데미지 0
        플레이어 : 빠져나가지 못함 -> 맞음
        ㄴ 맞았을 경우 크리티컬(적 공격력 *3) 또는 일반 (적 공격력)
        */
        //회피
        int DodgeChance = GameManager.spaceshipDodge;
        int DodgeValue = Random.Range(0, 100);
        // The player's chance here is GameManager.spaceshipDodge, while the enemy's chance against
        // the player's strike is fixed.
        if (DodgeValue <= DodgeChance)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            //크리티컬
            int criticalChance = 7;
            // The enemy's threshold of 7 crits on rolls 0 through 7, eight outcomes of 100.
            int criticalNum = Random.Range(0, 100);
            if (criticalNum <= criticalChance)
            {
                float randomNum = Random.Range(1f, 2f);
                // With enemyPower 12000, a critical takes from 36000 to 72000.
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomNum * 3);
                // Saved after every hit, so a value below zero is written as it is.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0)
                {
                    // The purchase count is cleared in memory and in PlayerPrefs before the lose
                    // panel shows.
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);
                }

                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomNum * 3);
                playeralarmScript.CriticalHitPlayer();
            }
            //일반
            else
            {
                float randomNum = Random.Range(1f, 2f);
                // A normal enemy hit takes from 12000 to 24000.
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomNum);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);
                }

                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomNum);
                playeralarmScript.HitPlayer();
            }
        }
    }


}
