/*
 * Each click plays out one exchange of a battle. ClickSelectBtn01 works out the player's attack
 * power, fixes the enemy's at 10700, then calls ShowPlayerLabel for the player's shot and
 * ShowEnemyLabel for the reply. Each roll uses dodge and critical chances out of 100 and a damage
 * ratio between 1 and 2. The results go into shared GameManager statics and PlayerPrefs, and the
 * damage number is handed to the alarm scripts cached in Start. A kill pays 21000 SecondWater
 * once, and a loss resets the owned-ship count.
 */
using UnityEngine;

public class SelectBtnEvent5_13 : MonoBehaviour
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
		// Both controllers are looked up by name, so objects with these exact names must be in the
		// scene before the first click.
		playeralarmScript = GameObject.Find ("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find ("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void ClickSelectBtn01()
	{
		// Unit powers count for only 1%, and the result is truncated. Summed unit power 2550 gives
		// 25, so MyPower 300 and spaceshipPower 700 make totalPower 1025.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);

		Debug.Log("totalPower : " + GameManager.totalPower);
		
		GameManager.enemyPower = 10700;
		
		WarAniObj.SetActive (true);
		
		// Player shot is resolved first, so the enemy does not shoot back on the click that drops
		// its health to zero or below.
		ShowPlayerLabel();
		if (GameManager.enemyHp > 0) ShowEnemyLabel ();
	}

	void ShowPlayerLabel()
	{
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);

		//회피 확률을 구한다.
		int totalEnemyAvoid = 4;

		// The integer Random.Range excludes 100, so it returns 0 to 99, and the <= test gives the
		// enemy a dodge on 5 of those 100 values.
		int avoid = Random.Range(0,100);

		if(avoid<=totalEnemyAvoid)
		{
			enemyalarmScript.AvoidEnemy();
		}
		else
		{
			int totalMyCt = GameManager.spaceshipCritical;
			
			int myCt = Random.Range(0,100);

			// 0 also passes this test, so the critical chance is spaceshipCritical plus 1 out of
			// 100.
			if(myCt<=totalMyCt)
			{
				float damageRatio = Random.Range(1f,2f);

				// The same damageRatio feeds the label, so the shown damage matches the damage
				// taken. With totalPower 1000 and ratio 1.5, a critical deals 4500 and a normal
				// hit 1500.
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio*3);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio*3);
				
				// Health is not clamped; the clear flag keeps further hits at or below zero from
				// paying the reward again.
				if(GameManager.enemyHp<=0 && FifthStageManager_13.clearStageBool05_13 == 0)
				{
					FifthStageManager_13.clearStageBool05_13 = 1;

					GameManager.SecondWater += 21000;
					// SecondWater is saved as a string under secondwater, not as an int.
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				
				enemyalarmScript.CriticalHitEnemy();
			}
			else
			{
				float damageRatio = Random.Range(1f,2f);
				
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio);
				
				if(GameManager.enemyHp<=0 && FifthStageManager_13.clearStageBool05_13 == 0)
				{
					FifthStageManager_13.clearStageBool05_13 = 1;

					GameManager.SecondWater += 21000;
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
		
		// The player's dodge chance is spaceshipDodge plus 1 out of 100, because 0 also counts.
		if(avoid<=totalMyAvoid)
		{
			playeralarmScript.AvoidPlayer();
		}
		else
		{
			//적유닛의 CT 확률
			int totalEnemyCt = 7;//적유닛의 크리티컬 발동 확률!!!
			
			int enemyCt = Random.Range(0,100);
			
			// The enemy lands a critical on 0 to 7, which is 8 in 100.
			if(enemyCt<=totalEnemyCt)
			{
				float damageRatio = Random.Range(1f,2f);
				
				// With enemyPower 10700, a critical removes 32100 to 64200 health and a normal hit
				// removes 10700 to 21400. The new value is saved on every hit, even when it drops
				// below zero.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower*damageRatio*3);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				
				if(GameManager.spaceshipHp<=0)
				{
					// A destroyed ship sets the owned-ship count to 0 and saves it before the lose
					// screen is shown.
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
