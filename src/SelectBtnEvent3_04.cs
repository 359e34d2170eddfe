/*
 * Runs one battle exchange per press through static state shared with GameManager and
 * ThirdStageManager_04. ClickSelectBtn01 rebuilds the player's power and sets the enemy's.
 * ShowPlayerLabel rolls dodge, critical and damage against GameManager.enemyHp, which
 * ThirdStageManager_04.Start sets, and ShowEnemyLabel does the same against
 * GameManager.spaceshipHp. Each alarm script is handed its damage number before its hit method
 * runs.
 */
using UnityEngine;

/// <summary>
/// Battle button for stage 3-4: each press runs one exchange, with the player attacking first and
/// the enemy striking back.
/// </summary>
public class SelectBtnEvent3_04 : MonoBehaviour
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
        // The lookups run once and are cached. A missing named object makes GameObject.Find return
        // null, and this line throws.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ClickSelectBtn01()
    {
        // One percent of the four unit powers is added, truncated: 2550 in total adds (int)25.5 =
        // 25.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);
        GameManager.enemyPower = 6680;
        WarAniObj.SetActive(true);
        // Player attack runs first, so a killing blow sets the clear flag and the enemy does not
        // strike back in the same press.
        ShowPlayerLabel();
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    void ShowPlayerLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // Random.Range(0, 100) gives 0 to 99, so "<= 2" matches three values. The enemy dodges 3%
        // of attacks, and a dodge takes no damage.
        int enemyDodgeNum = 2;
        int dodgeRandomNum = Random.Range(0, 100);
        if (dodgeRandomNum <= enemyDodgeNum)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // The same "<=" rule applies, so a spaceshipCritical of 10 yields an 11% critical
            // chance.
            int spaceCriticalNum = GameManager.spaceshipCritical;
            int criticalRandomNum = Random.Range(0, 100);
            if (criticalRandomNum <= spaceCriticalNum)
            {
                // Both ends of the float Random.Range are included, giving a multiplier of 1.0 to
                // 2.0 that a critical triples. With totalPower 1000 at 1.5 the enemy loses 4500,
                // and the label shows the same 4500.
                float criticalNum = Random.Range(1f, 2f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * criticalNum * 3);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * criticalNum * 3);
                // The flag test grants the 8500 reward once. Kills after the flag is 1, including
                // after a cleared save loaded it as 1, pay nothing. ThirdStageManager_04.Update
                // reacts to the flag.
                if (GameManager.enemyHp <= 0 && ThirdStageManager_04.clearStageBool03_4 == 0)
                {
                    ThirdStageManager_04.clearStageBool03_4 = 1;
                    GameManager.SecondWater = GameManager.SecondWater + 8500;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {

                // A normal hit is untripled: totalPower 1000 at 1.5 deals 1500.
                float attackNum = Random.Range(1f, 2f);
                GameManager.enemyHp -= (int)(GameManager.totalPower * attackNum);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * attackNum);
                if (GameManager.enemyHp <= 0 && ThirdStageManager_04.clearStageBool03_4 == 0)
                {
                    ThirdStageManager_04.clearStageBool03_4 = 1;
                    GameManager.SecondWater = GameManager.SecondWater + 8500;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.HitEnemy();
            }
        }
    }

    void ShowEnemyLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // The player dodges with a chance of spaceshipDodge plus one percent. A dodge changes
        // neither spaceshipHp nor its saved value.
        int spaceDodgeNum = GameManager.spaceshipDodge;
        int dodgeRandomNum = Random.Range(0, 100);
        if (dodgeRandomNum <= spaceDodgeNum)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {

            // "<= 4" matches five values, a fixed 5% enemy critical.
            int enemyCriticalNum = 4;
            int criticalRandomNum = Random.Range(0, 100);
            if (criticalRandomNum <= enemyCriticalNum)
            {
                // With enemy power 6680 at 1.5, a critical removes 30060 and a normal hit removes
                // 10020.
                float criticalNum = Random.Range(1f, 2f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * criticalNum * 3);
                // HP is saved after each hit, so damage survives a reload.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                // HP is not clamped. At zero or below, the owned spaceship count is reset and
                // saved, and the lose notice appears.
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * criticalNum * 3);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                float attackNum = Random.Range(1f, 2f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * attackNum);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * attackNum);
                playeralarmScript.HitPlayer();
            }
        }
    }
}
