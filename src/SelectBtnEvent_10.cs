/*
 * Each ClickSelectBtn10 call runs one battle exchange. It recomputes the player's total power and
 * sets the enemy power to 1050. ShowPlayerLabel then rolls a miss, critical or normal hit against
 * GameManager.enemyHp, and if the enemy survives, ShowEnemyLabel rolls the counterattack against
 * GameManager.spaceshipHp. Both methods pass the damage to the alarm scripts found in Start before
 * calling their display methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectBtnEvent_10 : MonoBehaviour
{
    public GameObject WarAniObj;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    /// <summary>
    /// Filled in Start by finding objects named PlayerAlarmController and EnemyAlarmController, so
    /// those objects and components must exist before the first click.
    /// </summary>
    PlayerAlarmControl_script playeralarmScript;
    EnemyAlarmControl_Script enemyalarmScript;
    public GameObject loseAlarm;


    void Start()
    {
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }


    void Update()
    {
    }

    public void ClickSelectBtn10()
    {

        // Own power and ship power count in full, while the four unit powers count at one
        // hundredth, truncated: 100 + 200 + (int)(1050 * 0.01 = 10.5) gives 310.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)(((GameManager.UnitPower_marine * 1) + (GameManager.UnitPower_bulseo * 1) + (GameManager.UnitPower_goliyat * 1) + (GameManager.UnitPower_tank * 1)) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);
        // ShowEnemyLabel reads this value, so it must be set before the exchange below.
        GameManager.enemyPower = 1050;


        WarAniObj.SetActive(true);
        // The player attacks before the enemy. So on a winning blow, the enemy does not hit back in
        // the same click.
        ShowPlayerLabel();
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    void ShowPlayerLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        // Random.Range(0, 100) yields 0 to 99 and the test is inclusive, so 0 or 1 misses: a 2 in
        // 100 chance, with no HP change.
        int playerRandomAvoidPer = 1;
        int playerRandomAvoid = Random.Range(0, 100);
        if (playerRandomAvoid <= playerRandomAvoidPer)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // Same inclusive rule: a spaceshipCritical of 9 crits on 0..9, a 10 in 100 chance.
            int randomSpaceshipCriticalPer = GameManager.spaceshipCritical;
            int randomSpaceshipCritical = Random.Range(0, 100);
            if (randomSpaceshipCritical <= randomSpaceshipCriticalPer)
            {
                // The float range includes both ends. With totalPower 1000 and a ratio of 1.5, a
                // crit removes 4500 HP and a normal hit removes 1500. The label repeats the same
                // expression, so it shows the HP taken.
                float CriSpaceshipDmgRatio = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)((GameManager.totalPower) * CriSpaceshipDmgRatio * 3);
                enemyalarmScript.enemyDamageLabelNum = (int)((GameManager.totalPower) * CriSpaceshipDmgRatio * 3);
                // The flag check pays the 3800 reward once, and later kills pay nothing while the
                // flag stays 1. The new total is saved as a string.
                if (GameManager.enemyHp <= 0 && FirstStageManager_10.clearStageBool01_10 == 0)
                {
                    FirstStageManager_10.clearStageBool01_10 = 1;
                    GameManager.SecondWater += 3800;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                float SpaceshipDmgRatio = Random.Range(1.0f, 2.0f);
                GameManager.enemyHp -= (int)((GameManager.totalPower) * SpaceshipDmgRatio);
                enemyalarmScript.enemyDamageLabelNum = (int)((GameManager.totalPower) * SpaceshipDmgRatio);
                if (GameManager.enemyHp <= 0 && FirstStageManager_10.clearStageBool01_10 == 0)
                {
                    FirstStageManager_10.clearStageBool01_10 = 1;
                    GameManager.SecondWater += 3800;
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

        // A spaceshipDodge of 5 dodges on 0..5, a 6 in 100 chance, and no HP is lost.
        int spaceshipAvoidPer = GameManager.spaceshipDodge;
        int spaceshipAvoid = Random.Range(0, 100);
        if (spaceshipAvoid <= spaceshipAvoidPer)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            int enemyCritical = 1;
            int randomEnemyCritical = Random.Range(0, 100);
            // An enemyCritical of 1 crits on 0 or 1. With a ratio of 1.5, a normal hit takes 1575
            // HP and a crit takes 4725.
            if (randomEnemyCritical <= enemyCritical)
            {
                float enemyCriDmg = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * enemyCriDmg * 3);
                // HP is saved after every hit and is not clamped, so it can go below zero. At zero
                // or less, the saved ship count is cleared and the loss panel is shown.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * enemyCriDmg * 3);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                float enemyDmg = Random.Range(1.0f, 2.0f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * enemyDmg);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * enemyDmg);
                playeralarmScript.HitPlayer();
            }
        }
    }
}
