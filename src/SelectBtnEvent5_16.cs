/*
 * Each click resolves one exchange of battle. ClickSelectBtn01 builds the player's power from
 * GameManager statics, fixes the enemy's at 11000, then has the player strike through
 * ShowPlayerLabel and the enemy reply through ShowEnemyLabel. Dodge and critical rolls are out of
 * 100, and damage is power times a ratio between 1 and 2. The results are written back to
 * GameManager and PlayerPrefs and shown through the alarm scripts cached in Start. The first kill
 * pays 24000 SecondWater, and a loss resets the owned-ship count.
 */
using UnityEngine;

public class SelectBtnEvent5_16 : MonoBehaviour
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
		// Both lookups go by name, so the named controller objects must exist when Start runs.
		playeralarmScript = GameObject.Find ("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find ("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ClickSelectBtn01()
	{
		// Unit powers add a truncated 1%. A unit total of 3333 adds 33, so MyPower 1000 and
		// spaceshipPower 600 give totalPower 1633.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		
		Debug.Log("totalPower : " + GameManager.totalPower);
		
		GameManager.enemyPower = 11000;
		
		WarAniObj.SetActive (true);
		
		// Player strikes first; the enemy does not answer after dropping to zero.
		ShowPlayerLabel();
		if (GameManager.enemyHp > 0) ShowEnemyLabel ();
	}
	
	void ShowPlayerLabel()
	{
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);
		
		//회피 확률을 구한다.
		int totalEnemyAvoid = 4;
		
		// The integer range returns 0 to 99, so the enemy dodges on 5 of the 100 values.
		int avoid = Random.Range(0,100);
		
		if(avoid<=totalEnemyAvoid)
		{
			enemyalarmScript.AvoidEnemy();
		}
		else
		{
			int totalMyCt = GameManager.spaceshipCritical;
			
			int myCt = Random.Range(0,100);
			
			// The critical chance is spaceshipCritical plus 1 out of 100, counting the roll of 0.
			if(myCt<=totalMyCt)
			{
				float damageRatio = Random.Range(1f,2f);
				
				// The shown damage and the damage dealt use the same ratio. totalPower 1000 at
				// ratio 1.8 deals 5400 on a critical and 1800 otherwise.
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio*3);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio*3);
				
				// Health is not clamped; the clear flag keeps the 24000 from repeating.
				if(GameManager.enemyHp<=0 && FifthStageManager_16.clearStageBool05_16 == 0)
				{
					FifthStageManager_16.clearStageBool05_16 = 1;

					GameManager.SecondWater += 24000;
					// SecondWater is persisted as a string under the key secondwater.
					PlayerPrefs.SetString("secondwater",""+GameManager.SecondWater);
				}
				
				enemyalarmScript.CriticalHitEnemy();
			}
			else
			{
				float damageRatio = Random.Range(1f,2f);
				
				GameManager.enemyHp -= (int)(GameManager.totalPower*damageRatio);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower*damageRatio);
				
				if(GameManager.enemyHp<=0 && FifthStageManager_16.clearStageBool05_16 == 0)
				{
					FifthStageManager_16.clearStageBool05_16 = 1;

					GameManager.SecondWater += 24000;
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
		
		// The player avoids the hit on rolls 0 to spaceshipDodge.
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
				
				// At enemyPower 11000, a critical costs 33000 to 66000 health and a normal hit
				// 11000 to 22000. The unclamped value is saved after every hit.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower*damageRatio*3);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				
				if(GameManager.spaceshipHp<=0)
				{
					// A destroyed ship zeroes and saves the owned-ship count, then the lose screen
					// is shown.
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
