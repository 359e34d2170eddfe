using UnityEngine;

/// <summary>
/// One click plays one exchange: the player's attack, then the enemy's counterattack.
/// </summary>
public class SelectBtnEvent5_12 : MonoBehaviour
{
	public GameObject WarAniObj;
	
	public GameObject playerAlarm;//플레이어 경고창
	public GameObject enemyAlarm;//에너미 경고창	
	private PlayerAlarmControl_script playeralarmScript;
	private EnemyAlarmControl_Script enemyalarmScript;
	
	public GameObject loseAlarm;//전쟁 패배

	// Use this for initialization
	void Start ()
	{
		// GameObject.Find only sees active objects, so both controllers must be active under these
		// names when Start runs.
		playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ClickSelectBtn01()
	{
		// Unit power counts at one percent, truncated: a unit sum of 250 adds 2.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank)*0.01);
		Debug.Log("totalPower : " + GameManager.totalPower);
		
		GameManager.enemyPower = 10600;
		
		WarAniObj.SetActive(true);
		
		// The counterattack runs only if this attack has not cleared the stage.
		ShowPlayerLabel();
		if (GameManager.enemyHp > 0) ShowEnemyLabel();
	}
	
	/// <summary>
	/// The player's attack. The stage is cleared and paid only on a hit that brings enemyHp to zero
	/// or below.
	/// </summary>
	void ShowPlayerLabel()
	{
		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);
		
		//에너미 회피 (4%) - 변화하지 않음
		int enemyDodge = 4;		
		// Range(0, 100) gives 0 to 99, so 0 through 4 pass: 5 chances in 100.
		int enemyAvoid = Random.Range(0, 100);		
		if(enemyAvoid <= enemyDodge)
		{
			enemyalarmScript.AvoidEnemy();
		}
		else
		{
			//에너미 크리티컬 확률 - 변화하지 않음
			int enemyCritical = GameManager.spaceshipCritical;
			int enemyCriticalNum = Random.Range(0, 100);			
			if(enemyCriticalNum <= enemyCritical)
			{
				//에너미 크리티컬 계산 (3~6 고정) - 변화하지 않음
				float enemyCriticalDamage = Random.Range(1f, 2f);
				// The float range includes both ends, so a critical deals 3 to 6 times totalPower;
				// 1000 at a roll of 1.5 is 4500.
				GameManager.enemyHp -= (int)((GameManager.totalPower*enemyCriticalDamage)*3f);	
				enemyalarmScript.enemyDamageLabelNum = (int)((GameManager.totalPower*enemyCriticalDamage)*3f);

				
				//게임 승리
				if(GameManager.enemyHp <= 0 && FifthStageManager_12.clearStageBool05_12 == 0)
				{
					//전쟁 승리
					FifthStageManager_12.clearStageBool05_12 = 1;
					
					//전쟁 승리 보상
					GameManager.SecondWater = GameManager.SecondWater + 20000;
					PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);
				
				}//if
				enemyalarmScript.CriticalHitEnemy();
			}
			else//크리티컬이 적용되지 않을 경우
			{
				//일반 데미지
				float enemyDamage = Random.Range(1f,2f);
				GameManager.enemyHp -= (int)((GameManager.totalPower*enemyDamage));
				enemyalarmScript.enemyDamageLabelNum = (int)((GameManager.totalPower*enemyDamage));
				
				
				//게임 승리
				if(GameManager.enemyHp <= 0 && FifthStageManager_12.clearStageBool05_12 == 0)
				{
					//전쟁 승리
					FifthStageManager_12.clearStageBool05_12 = 1;
					
					//전쟁 승리 보상
					GameManager.SecondWater = GameManager.SecondWater + 20000;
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
		
		//플레이어 우주선 회피
		int spaceshipDodge = GameManager.spaceshipDodge;		
		int spaceshipAvoid = Random.Range(0, 100);		
		if(spaceshipAvoid <= spaceshipDodge)
		{
			playeralarmScript.AvoidPlayer();
		}
		else
		{
			//플레이어 크리티컬 계산
			//크리티컬 확률 - 변화하지 않음
			int playerCritical = 6;
			int playerCriticalNum = Random.Range(0, 100);			
			if(playerCriticalNum <= playerCritical)
			{
				//크리티컬 배율 계산 (3~6 고정) - 변화함
				float playerCriticalDamage = Random.Range(1f, 2f);
				// At 10600 enemy power a critical takes 31800 to 63600, and a normal hit below
				// takes 10600 to 21200.
				GameManager.spaceshipHp -= (int)((GameManager.enemyPower*playerCriticalDamage)*3f);
				PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
				
				
				//게임 패배
				if(GameManager.spaceshipHp <= 0)
				{
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum", 0);
					
					loseAlarm.SetActive(true);
				}
				playeralarmScript.playerDamageLabelNum = (int)((GameManager.enemyPower*playerCriticalDamage)*3f);
				playeralarmScript.CriticalHitPlayer();	
				
			}
			else//크리티컬이 적용되지 않을 경우이면
			{				
				//일반 데미지
				float playerDamage = Random.Range(1f,2f);
				GameManager.spaceshipHp -= (int)((GameManager.enemyPower*playerDamage));				
				PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);
				
				//게임 패배
				if(GameManager.spaceshipHp <= 0)
				{
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum", 0);
					
					loseAlarm.SetActive(true);
				}//if
				playeralarmScript.playerDamageLabelNum = (int)((GameManager.enemyPower*playerDamage));
				playeralarmScript.HitPlayer();	
			}	
		}//else
		
	}
}//class
