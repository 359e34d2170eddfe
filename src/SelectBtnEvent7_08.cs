/*
 * Resolves one exchange of the stage 7-8 fight per click: the player strikes first, and the enemy
 * strikes back only if it survives. HP and power live in static GameManager fields, and the alarm
 * controllers found in Start get the damage number before their hit, critical or dodge method
 * runs. A kill sets SeventhStageManager_08's clear flag, which that manager polls each frame, and
 * pays the reward once.
 */
using UnityEngine;

public class SelectBtnEvent7_08 : MonoBehaviour
{
	public GameObject WarAniObj;
	
	public GameObject playerAlarm;
	public GameObject enemyAlarm;
	
	private PlayerAlarmControl_script playeralarmScript;
	private EnemyAlarmControl_Script enemyalarmScript;
	
	public GameObject loseAlarm;
	
	void Start()
	{
		// Found by name once, so both controller objects must be active when Start runs, or Find
		// returns null and later calls throw.
		playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
	}
	
	void Update()
	{
	}
	
	public void ClickSelectBtn01()//행성-공격버튼
	{
		// Unit powers count for one percent: a summed unit power of 250 gives 2.5, which is
		// truncated to 2.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		GameManager.enemyPower = 14880;
			
		
		WarAniObj.SetActive(true);
		ShowPlayerLabel(); //Player의 AlarmController 스크립트로 이동
		// Tested after the player's hit, so a killing blow skips the counterattack.
		if (GameManager.enemyHp > 0) ShowEnemyLabel();//Enemy의 AlarmController 스크립트로 이동
	}
	
	void ShowPlayerLabel()
	{
		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		int enemyAvoidNum = 6;// 적의 마킹쓰등 피하기확률
		int enemyAvoidRandom = Random.Range(0, 100);//피하기 확률
		
		// Random.Range(0, 100) returns 0 to 99 and the test uses <=, so the values 0 to 6 dodge,
		// which is 7 chances in 100.
		if(enemyAvoidRandom<=enemyAvoidNum)//적의 100프로 피하기 범위 확률 이내이면
		{
			enemyalarmScript.AvoidEnemy();
		}
		else
		{
			int criticalprob = GameManager.spaceshipCritical;
			int criticalrandom = Random.Range(0, 100);
			// With the same <= test, a critical stat of 100 makes every hit critical, and 0 still
			// leaves 1 chance in 100.
			if(criticalrandom<=criticalprob)
			{
				// Drawn once, from 1 to 2 inclusive, so the HP loss and the label match:
				// totalPower 10000 at 1.5 takes 45000 on a critical.
				float damagerandom = Random.Range(1f, 2f);
				GameManager.enemyHp -= (int)(GameManager.totalPower * damagerandom * 3); //적의 체력수치 파괴력 * 치명타 증폭계수 3
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * damagerandom * 3);
				// Once the clear flag is set, later hits at or below zero pay nothing more.
				if(GameManager.enemyHp <= 0 && SeventhStageManager_08.clearStageBool07_8 == 0)
				{
					SeventhStageManager_08.clearStageBool07_8 = 1;
					
					//내가 받게 될 빨간물 양은 49000
					GameManager.SecondWater += 49000;
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				enemyalarmScript.CriticalHitEnemy();
			}
			else
			{
				float damagerandom = Random.Range(1f, 2f);
				GameManager.enemyHp -= (int)(GameManager.totalPower * damagerandom); //적의 체력수치 파괴력
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * damagerandom);
				if(GameManager.enemyHp <= 0 && SeventhStageManager_08.clearStageBool07_8 == 0)
				{
					SeventhStageManager_08.clearStageBool07_8 = 1;
					
					//내가 받게 될 빨간물 양은 49000
					GameManager.SecondWater += 49000;
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				enemyalarmScript.HitEnemy();
			}
		}
	}
	
	
	void ShowEnemyLabel()
	{
		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);
		
		int AvoidProb = GameManager.spaceshipDodge; // 피하기확률
		
		int rand = Random.Range(0,100);
		
		// A ship dodge stat of d gives d + 1 chances in 100 under this <= test.
		if(rand<=AvoidProb)// 100프로 피하기 범위 확률 이내이면
		{
			playeralarmScript.AvoidPlayer();
		}
		else
		{
			int enemycriticalProb = 8; // 적의 크리티컬이 터질 확률
		
			int enemyrand = Random.Range(0,100);
			if(enemyrand<=enemycriticalProb)
			{
				float damagerandom = Random.Range(1f, 2f);
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * damagerandom * 3); //적의 공격력 * 치명타 증폭계수 3
				PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
				if(GameManager.spaceshipHp <= 0)
				{
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum", 0);
					loseAlarm.SetActive(true);
				}
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * damagerandom * 3);
				playeralarmScript.CriticalHitPlayer();
			}
			else
			{
				float damagerandom = Random.Range(1f, 2f);
				// Enemy power 14880 at a draw of 1.5 takes 22320 HP, and the critical branch at
				// the same draw takes 66960.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * damagerandom); //적의 공격력
				PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
				if(GameManager.spaceshipHp <= 0)
				{
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum", 0);
					loseAlarm.SetActive(true);
				}
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * damagerandom); 
				playeralarmScript.HitPlayer();
			}
		}
	}
}
