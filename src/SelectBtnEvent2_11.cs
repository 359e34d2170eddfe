using UnityEngine;

/// <summary>
/// Stage 2-11 attack button. One click plays one round: the player fires first, then the enemy fires
/// back.
/// </summary>
public class SelectBtnEvent2_11 : MonoBehaviour {
	public GameObject WarAniObj;
	
	public GameObject playerAlarm; // 아군 알람 오브젝트
	public GameObject enemyAlarm;  // 적군 알람 오브젝트
	private PlayerAlarmControl_script playeralarmScript;
	private EnemyAlarmControl_Script enemyalarmScript;
	public GameObject loseAlarm;
	
	// Use this for initialization
	void Start () {
		// GameObject.Find only sees active objects, so both controllers must be active when Start
		// runs.
		playeralarmScript = GameObject.Find ("PlayerAlarmController").GetComponent<PlayerAlarmControl_script> ();
		enemyalarmScript = GameObject.Find ("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Unit power counts at one percent, truncated. For example, units totalling 250 add 2.
	/// </summary>
	public void ClickSelectBtn01(){
		// 아군 파워 : 내 파워, 부대 파워, 우주선 파워의 합
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower 
			+ (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		Debug.Log("totalPower : " + GameManager.totalPower);
		// 적군 파워 : 4600
		GameManager.enemyPower = 4600;
		
		WarAniObj.SetActive (true);
		
		// The enemy fires back only while it still has HP after this shot.
		ShowPlayerLabel ();
		if (GameManager.enemyHp > 0) ShowEnemyLabel ();
		
	}
	
	private void ShowPlayerLabel(){
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);
		
		// 적군 회피 확률 : 1
		int dodge = 1;
		// Range(0, 100) gives 0 to 99, and both 0 and 1 pass, so the enemy dodges 2 times in 100.
		// A dodge skips damage and the clear check.
		int dodgeRandom = Random.Range (0, 100);
		// 적군 회피
		if (dodgeRandom <= dodge){
			enemyalarmScript.AvoidEnemy ();
		}
		// 크리티컬
		else{
			int critical = GameManager.spaceshipCritical;
			// Crit chance is spaceshipCritical + 1 in 100.
			int criticalRandom = Random.Range (0, 100);
			// 아군 치명타
			if (criticalRandom <= critical){
				// One ratio in [1, 2] feeds both the HP loss and the label, so they match. Power
				// 3000 at 1.5 crits for 13500.
				float damageRatio = Random.Range(1f, 2f); // 1~2 배
				// 적군 HP 줄이기
				GameManager.enemyHp = GameManager.enemyHp - (int)(GameManager.totalPower * damageRatio * 3);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * damageRatio * 3);
				
				if (GameManager.enemyHp <= 0 && SecondStageManager_11.clearStageBool02_11 == 0){
					// 11번 스테이지 클리어
					SecondStageManager_11.clearStageBool02_11 = 1;
					GameManager.SecondWater += 7000;
					// Currency is saved as a string under "secondwater".
					PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
				}
				
				enemyalarmScript.CriticalHitEnemy ();
				
			}
			// 아군 일반 공격
			else{
				float damageRatio = Random.Range(1f, 2f); // 1~2 배
				// 적군 HP 줄이기
				GameManager.enemyHp = GameManager.enemyHp - (int)(GameManager.totalPower * damageRatio);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * damageRatio);
				if (GameManager.enemyHp <= 0 && SecondStageManager_11.clearStageBool02_11 == 0){
					// 11번 스테이지 클리어
					SecondStageManager_11.clearStageBool02_11 = 1;
					GameManager.SecondWater += 7000;
					PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
				}
				
				enemyalarmScript.HitEnemy ();
			}
		}
	}
	
	private void ShowEnemyLabel(){
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);
		
		// 아군 회피
		int dodge = GameManager.spaceshipDodge;
		// Dodge chance is spaceshipDodge + 1 in 100.
		int dodgeRandom = Random.Range (0, 100);
		// 아군 회피
		if (dodgeRandom <= dodge){
			playeralarmScript.AvoidPlayer ();
		}
		// 크리티컬
		else{
			int critical = 3;
			// Values 0 to 3 pass, so the enemy crits 4 times in 100.
			int criticalRandom = Random.Range (0, 100);
			// 적군 치명타
			if (criticalRandom <= critical){
				// Power 4600 at ratio 1.5 crits for 20700; a plain hit does 6900.
				float damageRatio = Random.Range(1f, 2f); // 1~2 배
				// 우주선 HP 줄이기
				GameManager.spaceshipHp = GameManager.spaceshipHp - (int)(GameManager.enemyPower * damageRatio * 3);
				PlayerPrefs.SetInt ("spaceshipHp", GameManager.spaceshipHp);
				// 적군 발사 뷰 : playerAlarmControl_script
				
				// 우주선 HP = 0
				if (GameManager.spaceshipHp <= 0){
					// At zero HP the ship is lost: its purchase count is zeroed and saved.
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum", 0);
					
					loseAlarm.SetActive (true);
				}
				
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * damageRatio * 3);
				playeralarmScript.CriticalHitPlayer ();
			}
			// 적군 일반 공격
			else{
				float damageRatio = Random.Range(1f, 2f); // 1~2 배
				// 우주선 HP 줄이기
				GameManager.spaceshipHp = GameManager.spaceshipHp - (int)(GameManager.enemyPower * damageRatio);
				PlayerPrefs.SetInt ("spaceshipHp", GameManager.spaceshipHp);
				// 적군 발사 뷰 : playerAlarmControl_script
				
				// 우주선 HP = 0
				if (GameManager.spaceshipHp <= 0){
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum", 0);
					
					loseAlarm.SetActive (true);
				}
				
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * damageRatio);
				playeralarmScript.HitPlayer ();
			}
		}
	}
	
}
