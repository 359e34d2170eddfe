/*
 * One click plays one exchange of battle. ClickSelectBtn01 computes the player's power, fixes the
 * enemy's at 11500, and runs the player's shot in ShowPlayerLabel before the enemy's reply in
 * ShowEnemyLabel. The dodge and critical rolls are out of 100, with higher enemy dodge and
 * critical odds here, and damage is scaled by a ratio between 1 and 2. Results go to GameManager
 * statics and PlayerPrefs and to the alarm scripts cached in Start. The first kill pays 30000
 * SecondWater, and a loss resets the owned-ship count.
 */
using UnityEngine;

public class SelectBtnEvent5_17 : MonoBehaviour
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
		// Both controllers are found by name, so they must already be in the scene when Start
		// runs.
		playeralarmScript = GameObject.Find ("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find ("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ClickSelectBtn01()
	{
		// The unit total counts at 1%, truncated. 1550 adds 15, so MyPower 900 and spaceshipPower
		// 900 give totalPower 1815.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		
		Debug.Log("totalPower : " + GameManager.totalPower);
		
		GameManager.enemyPower = 11500;
		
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
		int totalEnemyAvoid = 8;
		
		// Rolls run from 0 to 99, and 0 to 8 pass, so this enemy dodges 9 times in 100.
		int avoid = Random.Range(0,100);
		
		if(avoid<=totalEnemyAvoid)
		{
			enemyalarmScript.AvoidEnemy();
		}
		else
		{
			int totalMyCt = GameManager.spaceshipCritical;
			
			int myCt = Random.Range(0,100);
			
			// The critical chance is spaceshipCritical plus 1 out of 100, since 0 passes too.
			if(myCt<=totalMyCt)
			{
				float damageRatio = Random.Range(1f,2f);
				
				// The label reuses the same damageRatio. totalPower 1815 at ratio 1.0 deals 5445
				// on a critical and 1815 otherwise.
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio*3);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio*3);
				
				// Health is not clamped; the clear flag keeps the 30000 from being paid again.
				if(GameManager.enemyHp<=0 && FifthStageManager_17.clearStageBool05_17 == 0)
				{
					FifthStageManager_17.clearStageBool05_17 = 1;

					GameManager.SecondWater += 30000;
					// The reward total is saved as a string under secondwater.
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				
				enemyalarmScript.CriticalHitEnemy();
			}
			else
			{
				float damageRatio = Random.Range(1f,2f);
				
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio);
				
				if(GameManager.enemyHp<=0 && FifthStageManager_17.clearStageBool05_17 == 0)
				{
					FifthStageManager_17.clearStageBool05_17 = 1;

					GameManager.SecondWater += 30000;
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
		
		// The player dodges on spaceshipDodge plus 1 of the 100 rolls.
		if(avoid<=totalMyAvoid)
		{
			playeralarmScript.AvoidPlayer();
		}
		else
		{
			//적유닛의 CT 확률
			int totalEnemyCt = 8;//적유닛의 크리티컬 발동 확률!!!
			
			int enemyCt = Random.Range(0,100);
			
			// Rolls 0 to 8 give the enemy a critical, 9 in 100.
			if(enemyCt<=totalEnemyCt)
			{
				float damageRatio = Random.Range(1f,2f);
				
				// At enemyPower 11500, a critical costs 34500 to 69000 health and a normal hit
				// 11500 to 23000. The value is saved every hit without clamping.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower*damageRatio*3);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				
				if(GameManager.spaceshipHp<=0)
				{
					// Losing the ship resets and saves the owned-ship count before the lose screen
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
