/*
 * One exchange of battle runs per click. ClickSelectBtn01 computes the player's power, fixes the
 * enemy's at 10900, and runs ShowPlayerLabel before ShowEnemyLabel. Each side's roll checks a
 * dodge, then a critical out of 100, then scales power by a ratio between 1 and 2. The results
 * update GameManager statics and PlayerPrefs and feed the damage labels of the alarm scripts
 * cached in Start. The first kill pays 23000 SecondWater, and a loss clears the owned-ship count.
 */
using UnityEngine;

public class SelectBtnEvent5_15 : MonoBehaviour
{
	public GameObject WarAniObj;
	public GameObject playerAlarm;
	public GameObject enemyAlarm;
	PlayerAlarmControl_script playeralarmScript;
	EnemyAlarmControl_Script enemyalarmScript;
	
	public GameObject loseAlarm;
	
	// Use this for initialization
	void Start ()
	{
		// These name lookups assume objects called PlayerAlarmController and EnemyAlarmController
		// are already in the scene.
		playeralarmScript = GameObject.Find ("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find ("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ClickSelectBtn01()
	{
		// Only 1% of the unit powers counts, and it is truncated. Units totalling 4280 add 42, so
		// 800 plus 400 plus 42 gives totalPower 1242.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		
		Debug.Log("totalPower : " + GameManager.totalPower);
		
		GameManager.enemyPower = 10900;
		
		WarAniObj.SetActive (true);
		
		// Player strikes first; the enemy does not answer on the killing click.
		ShowPlayerLabel();
		if (GameManager.enemyHp > 0) ShowEnemyLabel ();
	}
	
	void ShowPlayerLabel()
	{
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);
		
		//회피 확률을 구한다.
		int totalEnemyAvoid = 4;
		
		// The roll covers 0 to 99, because the integer Random.Range excludes 100. The <= test
		// gives a 5-in-100 enemy dodge.
		int avoid = Random.Range(0,100);
		
		if(avoid<=totalEnemyAvoid)
		{
			enemyalarmScript.AvoidEnemy();
		}
		else
		{
			int totalMyCt = GameManager.spaceshipCritical;
			
			int myCt = Random.Range(0,100);
			
			// A roll of 0 also passes, so the critical chance is spaceshipCritical plus 1 percent.
			if(myCt<=totalMyCt)
			{
				float damageRatio = Random.Range(1f,2f);
				
				// The label and the subtraction share one damageRatio. totalPower 1242 at ratio 2
				// deals 7452 on a critical and 2484 otherwise.
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio*3);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio*3);
				
				// No clamp on enemy health; the clear flag keeps later hits from paying 23000 again.
				if(GameManager.enemyHp<=0 && FifthStageManager_15.clearStageBool05_15 == 0)
				{
					FifthStageManager_15.clearStageBool05_15 = 1;

					GameManager.SecondWater += 23000;
					// PlayerPrefs keeps SecondWater as text under secondwater.
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				
				enemyalarmScript.CriticalHitEnemy();
			}
			else
			{
				float damageRatio = Random.Range(1f,2f);
				
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio);
				
				if(GameManager.enemyHp<=0 && FifthStageManager_15.clearStageBool05_15 == 0)
				{
					FifthStageManager_15.clearStageBool05_15 = 1;

					GameManager.SecondWater += 23000;
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				
				enemyalarmScript.HitEnemy();
			}
		}
	}
	
	void ShowEnemyLabel()
	{
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);
		
		int totalMyAvoid = GameManager.spaceshipDodge;
		
		int avoid = Random.Range(0,100);
		
		// The dodge chance is spaceshipDodge plus 1 out of 100.
		if(avoid<=totalMyAvoid)
		{
			playeralarmScript.AvoidPlayer();
		}
		else
		{
			//적유닛의 CT 확률
			int totalEnemyCt = 7;//적유닛의 크리티컬 발동 확률!!!
			
			int enemyCt = Random.Range(0,100);
			
			// Rolls 0 to 7 trigger the enemy critical, 8 chances in 100.
			if(enemyCt<=totalEnemyCt)
			{
				float damageRatio = Random.Range(1f,2f);
				
				// At enemyPower 10900, a critical removes 32700 to 65400 health and a normal hit
				// 10900 to 21800. The value is saved each time and can go negative.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower*damageRatio*3);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				
				if(GameManager.spaceshipHp<=0)
				{
					// On a loss, the owned-ship count is reset and saved before the lose screen
					// appears.
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum",0);
					
					loseAlarm.SetActive(true);
				}
				
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower*damageRatio*3);
				playeralarmScript.CriticalHitPlayer();
			}
			//적유닛의 CT 발동이 안되면
			else
			{
				float damageRatio = Random.Range(1f,2f);
				
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower*damageRatio);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				
				if(GameManager.spaceshipHp<=0)
				{
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum",0);
					loseAlarm.SetActive(true);
				}
				
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower*damageRatio);
				playeralarmScript.HitPlayer();
			}
		}
	}
}
