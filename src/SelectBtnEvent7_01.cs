/*
 * Runs one battle round each time the button handler is called: it sets the player's total power
 * and a fixed enemy power in GameManager's static fields, shows the battle animation, then
 * resolves the player's attack and, if the enemy survives, its counterattack. Each attack rolls a
 * dodge, then a critical, then a damage multiplier, and passes the result to the alarm scripts
 * found in Start. HP, the clear flag and the reward currency persist across clicks in those
 * statics.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectBtnEvent7_01 : MonoBehaviour {
	//전투 에니메이션 오브젝트
	public GameObject WarAniObj;
   
    //플레이어 공격 알람오브젝트
    public GameObject playerAlarm;
    
    //몬스터 공격 알람오브젝트
    public GameObject enemyAlarm;
    
    //플레이어 공격 알람 스크립트
    private PlayerAlarmControl_script playeralarmScript;
    //적 공격 알람 스크립트
    private EnemyAlarmControl_Script enemyalarmScript;

    //패배시 알람오브젝트
    public GameObject loseAlarm;   

    // Use this for initialization
    void Start () {
	    //플레이어 알람 스크립트 할당
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        //에너미 알람 스크립트 할당
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
    }

    void Update () {
		
	}

    /// <summary>
    /// A killing blow ends the round, because the enemy strikes back only while its HP is above
    /// zero.
    /// </summary>
    public void ClickSelectBtn01 () {

        // Unit powers add only one percent, truncated: a unit sum of 250 gives 2.5, cast to 2.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + ((int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank)*0.01));  
        // Set on every click, before ShowEnemyLabel reads it.
        GameManager.enemyPower = 13620 ;
        
        //전투에니메이션 보여주기
        WarAniObj.SetActive(true);
        //플레이어 전투라벨 보여주기
         ShowPlayerLabel();
        //적 전투라벨 보여주기
        if (GameManager.enemyHp > 0) ShowEnemyLabel();
    }
    
    void ShowPlayerLabel () {
 
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);

        int enemyEvasion = 6;
        // The integer overload excludes the top, so this yields 0 to 99; with the <= test, 0 to 6
        // dodge, a 7 percent chance.
        int enemy_random_number = Random.Range(0, 100);  //0에서 100사이의 값을 임의의 값을 변수에 할당

        if (enemy_random_number <= enemyEvasion) {
            //적 회피 함수 호출
            enemyalarmScript.AvoidEnemy();

        }else {        
            int criticalNo = GameManager.spaceshipCritical;
            int random_number = Random.Range(0, 100);  //0에서 100사이의 값을 임의의 값을 변수에 할당

            // The <= test gives criticalNo + 1 percent: a spaceshipCritical of 10 crits on 11 of
            // 100 rolls.
            if (random_number <= criticalNo) {
                // The float overload is used because of 2.0f, so the multiplier is any value from
                // 1 to 2.
                float playerRandomDamage = Random.Range(1, 2.0f);

                // A critical triples the hit: totalPower 10000 at multiplier 1.5 removes 45000 HP,
                // against 15000 on a normal hit.
                GameManager.enemyHp = GameManager.enemyHp - ((int)((GameManager.totalPower) * playerRandomDamage*3));
                // The same expression and multiplier make the label match the HP removed.
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * playerRandomDamage*3);
                // The flag pays the reward only on the first kill of this stage.
                if (GameManager.enemyHp <= 0 && SeventhStageManager_01.clearStageBool07_1 == 0) {
                    SeventhStageManager_01.clearStageBool07_1 = 1;
                    GameManager.SecondWater += 42000;                   
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.CriticalHitEnemy();
            } else {
                float playerRandomDamage = Random.Range(1, 2.0f);
                
                GameManager.enemyHp = GameManager.enemyHp - ((int)((GameManager.totalPower) * playerRandomDamage));                
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * playerRandomDamage);
                if (GameManager.enemyHp <= 0 && SeventhStageManager_01.clearStageBool07_1 == 0) {
                    SeventhStageManager_01.clearStageBool07_1 = 1;
                    GameManager.SecondWater += 42000;                   
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
                }
                enemyalarmScript.HitEnemy();                
            }
        }


    }

    void ShowEnemyLabel () {

        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);
        // Same inclusive test: a spaceshipDodge of 5 dodges on 6 of 100 rolls.
        int playerEvasion = GameManager.spaceshipDodge;

        int player_random_number = Random.Range(0, 100);  //0에서 100사이의 값을 임의의 값을 변수에 할당

        if (player_random_number <= playerEvasion) {
            //아군 회피 함수 호출
            playeralarmScript.AvoidPlayer();
        }else {
            // Values 0 to 8 pass, a fixed 9 percent enemy critical chance.
            int criticalNo = 8;
            int random_number = Random.Range(0, 100);  //0에서 100사이의 값을 임의의 값을 변수에 할당

            if (random_number <= criticalNo) {
                float enemyRandomDamage = Random.Range(1, 2.0f);

                GameManager.spaceshipHp = GameManager.spaceshipHp - (int)(GameManager.enemyPower * enemyRandomDamage*3);
                // Saved after every hit, so damage carries over between rounds.
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0) {
                    // At zero or below, buySpaceShipNum is cleared in memory and in PlayerPrefs
                    // before the lose alarm shows; the damage label still follows.
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum",0);
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * enemyRandomDamage*3);
                //아군 치명타  함수 호출
                playeralarmScript.CriticalHitPlayer();
            } else {
                float enemyRandomDamage = Random.Range(1, 2.0f);
                GameManager.spaceshipHp = GameManager.spaceshipHp - (int)(GameManager.enemyPower * enemyRandomDamage);                
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
                if (GameManager.spaceshipHp <= 0) {
                    GameManager.buySpaceShipNum = 0;
                    PlayerPrefs.SetInt("buySpaceShipNum",0);
                    loseAlarm.SetActive(true);
                }
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * enemyRandomDamage);
                //아군 히트 함수 호출
                playeralarmScript.HitPlayer();
            }
        }
    }


}
