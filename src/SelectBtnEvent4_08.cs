/*
 * Resolves one exchange of a fight when the select button is clicked. It recomputes the player's
 * total power and fixes the enemy's power at 9300. The player strikes first, and the enemy strikes
 * back only while its HP stays above zero. Shared state lives in static GameManager fields, and
 * Start must find both alarm controllers before any click.
 */
using DigitalRuby.LightningBolt;
using System;
using UnityEngine;

public class SelectBtnEvent4_08 : MonoBehaviour
{  
    public GameObject WarAniObj;

    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    PlayerAlarmControl_script playeralarmScript;
    EnemyAlarmControl_Script enemyalarmScript;

    public GameObject loseAlarm;

    // Start is called before the first frame update
    void Start()
    {
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Total power is MyPower plus spaceshipPower plus one percent of the four unit powers, with
    /// only that percent truncated; e.g. 100 + 50 + (int)(12345 * 0.01) = 100 + 50 + 123 = 273.
    /// </summary>
    public void ClickSelectBtn01()
    {
        GameManager.totalPower = GameManager.MyPower 
            + GameManager.spaceshipPower 
            + (int)((GameManager.UnitPower_marine 
            + GameManager.UnitPower_bulseo 
            + GameManager.UnitPower_goliyat 
            + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);

        GameManager.enemyPower = 9300;

        WarAniObj.SetActive(true);


        ShowPlayerLabel();
        // A kill by the player's strike leaves enemyHp at zero or below, which skips the
        // counterattack.
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
        
    }
    void ShowPlayerLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        int DodgeProb_enemy = 7;
        // Range(0, 100) yields 0 to 99, so the test dodgeRand <= 7 matches eight values, giving an
        // 8 percent enemy dodge.
        int dodgeRand = UnityEngine.Random.Range(0, 100);

        if (dodgeRand <= DodgeProb_enemy)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {
            // 크리티컬 여부 판단
            int MyCriticalProb = GameManager.spaceshipCritical;
            int criticalRand = UnityEngine.Random.Range(0, 100);
            if (criticalRand <= MyCriticalProb)
            {
                float damageRand = UnityEngine.Random.Range(1f, 2f);
                // Damage is totalPower times a float from 1 to 2, tripled on a critical and
                // truncated: 273 * 1.5 * 3 = 1228.5 gives 1228. The label reuses the same roll, so
                // it matches the HP loss.
                GameManager.enemyHp -= (int)(GameManager.totalPower * damageRand * 3f);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * damageRand * 3f);
                // The flag check pays the 13000 SecondWater reward only on the first kill, since
                // the flag is 1 afterwards; the total is saved under "secondwater" as a string.
                if (GameManager.enemyHp <= 0 && FourthStageManager_08.clearStageBool04_8 == 0)
                {
                    FourthStageManager_08.clearStageBool04_8 = 1;
                    GameManager.SecondWater = GameManager.SecondWater + 13000;
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            }
            else
            {
                float damageRand = UnityEngine.Random.Range(1f, 2f);
                // Normal hit: 273 * 1.5 = 409.5 is recorded as 409.
                GameManager.enemyHp -= (int)(GameManager.totalPower * damageRand);
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * damageRand);

                if (GameManager.enemyHp <= 0 && FourthStageManager_08.clearStageBool04_8 == 0)
                {
                    FourthStageManager_08.clearStageBool04_8 = 1;
                    GameManager.SecondWater = GameManager.SecondWater + 13000;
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
        // By the same inclusive test against 0 to 99, the player's dodge chance is spaceshipDodge
        // + 1 percent.
        int DodgeProb_Player = GameManager.spaceshipDodge;
        int dodgeRand = UnityEngine.Random.Range(0, 100);

        if (dodgeRand <= DodgeProb_Player)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {
            // 크리티컬 여부 판단
            int EnemyCriticalProb = 6;
            // The enemy lands a critical when criticalRand <= 6, which is seven chances in 100.
            int criticalRand = UnityEngine.Random.Range(0, 100);
            if (criticalRand <= EnemyCriticalProb)
            {
                float damageRand = UnityEngine.Random.Range(1f, 2f);
                // Enemy critical damage: 9300 * 1.5 * 3 = 41850, and a normal hit is 9300 * 1.5 =
                // 13950. spaceshipHp is saved after every hit so that the loss persists.
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * damageRand * 3f);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                // At zero or below, buySpaceShipNum is reset and saved as 0 and the lose popup
                // appears; the damage label still follows.
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }

                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * damageRand * 3f);
                playeralarmScript.CriticalHitPlayer();
            }
            else
            {
                float damageRand = UnityEngine.Random.Range(1f, 2f);
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * damageRand);
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);

                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum", 0);
                    loseAlarm.SetActive(true);
                }

                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * damageRand);
                playeralarmScript.HitPlayer();
            }
        }
    }
}
