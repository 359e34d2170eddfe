/*
 * Resolves one round of combat for each click. ClickSelectBtn01 computes the player's total power,
 * fixes enemy power at 80 and plays the war animation. The player then strikes the enemy, and only
 * if enemy hp stays above zero does the enemy strike back. Each strike rolls dodge, then critical,
 * then a damage ratio, and reports the result through the alarm controller scripts fetched in
 * Start. Enemy hp at zero or below clears stage 1-1 through FirstStageManager_01's static flag and
 * pays a reward. Ship hp at zero or below clears ship ownership, which enables the ship buy
 * buttons again.
 */
using UnityEngine;

public class SelectBtnEvent_01 : MonoBehaviour 
{
    public GameObject WarAniObj;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    PlayerAlarmControl_script playeralarmScript;
    EnemyAlarmControl_Script enemyalarmScript;

    public GameObject loseAlarm;

    void Start () 
    {
        // Both objects must exist and be active when Start runs, or GameObject.Find returns null
        // and these lookups throw.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    void Update () 
    {
    
    }

    public void ClickSelectBtn01()
    {
        // Unit powers are summed, scaled by 0.01 and truncated. For example, MyPower 10,
        // spaceshipPower 50 and units totalling 250 give 10 + 50 + 2 = 62.
        GameManager.totalPower = (GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine 
                                                                                    + GameManager.UnitPower_bulseo
                                                                                    + GameManager.UnitPower_goliyat
                                                                                    + GameManager.UnitPower_tank)
                                                                                    * 0.01));
        Debug.Log("totalPower : " + GameManager.totalPower);
        GameManager.enemyPower = 80;
        WarAniObj.SetActive(true);
        ShowPlayerLabel();
        // The enemy answers only if the player's hit left it alive.
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }

    void ShowPlayerLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);
        // Random.Range with ints excludes 100, so the roll is 0 to 99. Because the test is <=,
        // chance 1 succeeds on rolls 0 and 1, which is 2 in 100.
        int dodgeChance = 1;
        int dodgeRoll = Random.Range(0,100);

        if(dodgeRoll <= dodgeChance)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // With critical 20, rolls 0 to 20 succeed, which is 21 in 100.
            int criticalChance = GameManager.spaceshipCritical;
            int criticalRoll = Random.Range(0,100);
            if(criticalRoll <= criticalChance)
            {
                // The float Range includes both ends, so damageRatio runs from 1 to 2. A critical
                // hit deals 3 to 6 times totalPower. With power 100 and damageRatio = 1.5, that is 450.
                float damageRatio = Random.Range(1f,2);
                GameManager.enemyHp -= (int)((GameManager.totalPower) * (damageRatio)*3);
                // The roll is computed again from the same damageRatio; it matches the damage already dealt.
                enemyalarmScript.enemyDamageLabelNum = (int)((GameManager.totalPower) * (damageRatio)*3);
                // Checking the flag together with hp keeps further hits on a dead enemy from
                // paying the reward again.
                if(GameManager.enemyHp <= 0 && FirstStageManager_01.clearStageBool01_1 == 0)
                {
                    FirstStageManager_01.clearStageBool01_1 = 1;
                    // The 500 reward is paid once, when hp first drops to zero or below.
                    GameManager.SecondWater += 500;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                // A normal hit deals 1 to 2 times totalPower. With power 62 and ratio 1.5, that is
                // 93.
                float damageRatio = Random.Range(1f,2);
                GameManager.enemyHp -= (int)((GameManager.totalPower) * (damageRatio));
                enemyalarmScript.enemyDamageLabelNum = (int)((GameManager.totalPower) * (damageRatio));
                // This uses the same clear check as the critical branch, so whichever branch first
                // brings hp to zero sets the flag and pays.
                if(GameManager.enemyHp <= 0 && FirstStageManager_01.clearStageBool01_1 == 0)
                {
                    FirstStageManager_01.clearStageBool01_1 = 1;
                    GameManager.SecondWater += 500;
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
        // The ship's dodge stat drives the enemy's miss chance. Dodge 10 lets rolls 0 to 10 avoid,
        // which is 11 in 100.
        int dodgeChance = GameManager.spaceshipDodge;
        int dodgeRoll = Random.Range(0,100);

        if(dodgeRoll <= dodgeChance)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            // The enemy's critical chance is fixed: rolls 0 and 1, or 2 in 100.
            int criticalChance = 1;
            int criticalRoll = Random.Range(0,100);
            if(criticalRoll <= criticalChance)
            {
                // With enemy power 80, a critical hit deals 240 to 480.
                float damageRatio = Random.Range(1f,2);
                GameManager.spaceshipHp -= (int)((GameManager.enemyPower) * (damageRatio) *3);
                // Hp is saved after every hit, including when it goes below zero.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                if(GameManager.spaceshipHp <= 0)
                {
                    // Resetting ownership to 0 lets the ship buy buttons' Update enable them
                    // again, and saving it keeps that across sessions.
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    //내 우주선 파괴되면 출력될 메시지
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)((GameManager.enemyPower) * (damageRatio) *3);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                // A normal enemy hit with power 80 deals 80 to 160. With ratio 1.5, that is 120.
                float damageRatio = Random.Range(1f,2);
                GameManager.spaceshipHp -= (int)((GameManager.enemyPower) * (damageRatio));
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                if(GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    //내 우주선 파괴되면 출력될 메시지
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)((GameManager.enemyPower) * (damageRatio));
                playeralarmScript.HitPlayer();
            }
        }
    }
}
