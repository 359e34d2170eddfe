/*
 * Settles one combat round whenever ClickSelectBtn01 fires: totalPower is rebuilt, the player's
 * attack is applied, and the enemy counterattacks only while its hp is above zero. Each side rolls
 * 0 to 99 to dodge and again to crit, and deals power times a random 1 to 2, or three times that
 * on a critical. The damage figures go to the alarm scripts looked up in Start. State lives in
 * GameManager statics, with the ship's hp, ship count and reward saved to PlayerPrefs.
 */
using UnityEngine;

public class SelectBtnEvent2_06 : MonoBehaviour
{
    public GameObject WarAniObj;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;

    private PlayerAlarmControl_script playeralarmScript;
    private EnemyAlarmControl_Script enemyalarmScript;

    public GameObject loseAlarm;

    /// <summary>
    /// Both named controllers must be active at Start for GameObject.Find to return them, and both
    /// attack methods call into the scripts found here.
    /// </summary>
    void Start()
    {
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    void Update()
    {

    }

    public void ClickSelectBtn01()
    {
        // Unit power contributes a truncated hundredth: MyPower 900, spaceshipPower 600 and units
        // of 520 yield 900 + 600 + 5 = 1505.
        GameManager.totalPower = (GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo +
            GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01));
        Debug.Log("totalPower : " + GameManager.totalPower);
        GameManager.enemyPower = 3450;

        WarAniObj.SetActive(true);
        ShowPlayerLabel();
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    private void ShowPlayerLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        //회피확률
        int avoidPossibility = 1;
        int avoidRandNum = Random.Range(0, 100);

        // An inclusive threshold of 1 against 0 to 99 gives the enemy a 2 in 100 dodge.
        if (avoidRandNum <= avoidPossibility)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            //치명타 확률
            int criticalPossibility = GameManager.spaceshipCritical;
            int criticalRandNum = Random.Range(0, 100);

            // The player's critical lands on rolls up to spaceshipCritical, spaceshipCritical + 1
            // times in 100.
            if (criticalRandNum <= criticalPossibility)
            {
                float rand = Random.Range(1f, 2f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * rand * 3);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * rand * 3);

                // The 5800 reward is paid while the flag is 0, and the flag is then set to 1 so
                // that further kills do not pay again.
                if (GameManager.enemyHp <= 0 && SecondStageManager_06.clearStageBool02_6 == 0)
                {
                    SecondStageManager_06.clearStageBool02_6 = 1;

                    GameManager.SecondWater += 5800;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }

                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                float rand = Random.Range(1f, 2f);
                // With totalPower 1505 and rand 1.5, the product 2257.5 truncates to 2257 for both
                // the hp loss and the label.
                GameManager.enemyHp -= (int)(GameManager.totalPower * rand);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * rand);

                if (GameManager.enemyHp <= 0 && SecondStageManager_06.clearStageBool02_6 == 0)
                {
                    SecondStageManager_06.clearStageBool02_6 = 1;

                    GameManager.SecondWater += 5800;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }

                enemyalarmScript.HitEnemy();
            }
        }
    }

    private void ShowEnemyLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        //회피확률
        int avoidPossibility = GameManager.spaceshipDodge;
        int avoidRandNum = Random.Range(0, 100);

        // The ship's dodge chance is spaceshipDodge + 1 in 100 under the inclusive check.
        if (avoidRandNum <= avoidPossibility)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            //치명타 확률
            int criticalPossibility = 3;
            int criticalRandNum = Random.Range(0, 100);

            // Rolls 0 to 3 make the enemy crit, 4 in 100; enemyPower 3450 at rand 1.5 deals 15525
            // on a critical and 5175 on a normal hit.
            if (criticalRandNum <= criticalPossibility)
            {
                float rand = Random.Range(1f, 2f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * rand * 3);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                // Once the ship's hp is at zero or below, buySpaceShipNum is zeroed in memory and
                // PlayerPrefs and loseAlarm is shown, while the hit display still plays.
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }

                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * rand * 3);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                float rand = Random.Range(1f, 2f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * rand);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }

                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * rand);
                playeralarmScript.HitPlayer();
            }
        }
    }
}
