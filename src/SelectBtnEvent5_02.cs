/*
 * Resolves one combat round when this stage's select button is clicked. ClickSelectBtn01 builds
 * the player's total power from GameManager statics and sets this stage's enemy power. It then
 * shows the war animation and calls ShowPlayerLabel, and calls ShowEnemyLabel only if the enemy
 * still has health. Each attack rolls a dodge, then a critical, then a random factor. The damage
 * is written into the shared GameManager health values, and the shown number is passed to the
 * alarm scripts found in Start.
 */
using UnityEngine;

public class SelectBtnEvent5_02 : MonoBehaviour
{
	public  GameObject	WarAniObj;
	public	GameObject	playerAlarm;
	public	GameObject	enemyAlarm;

	private	PlayerAlarmControl_script playeralarmScript;
	private	EnemyAlarmControl_Script enemyalarmScript;

	public	GameObject	loseAlarm;

    // Start is called before the first frame update
    void Start()
    {
		// Both controllers are looked up by object name, so objects named PlayerAlarmController
		// and EnemyAlarmController with these components must exist before any click.
		playeralarmScript = GameObject.Find( "PlayerAlarmController" ).GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find( "EnemyAlarmController" ).GetComponent<EnemyAlarmControl_Script>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

	public	void	ClickSelectBtn01(){
		
		// Unit powers count at one percent, truncated: units summing to 12345 add 123 to MyPower
		// plus spaceshipPower.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		Debug.Log("totalPower : " + GameManager.totalPower);
		GameManager.enemyPower = 9500;

		WarAniObj.SetActive(true);

		ShowPlayerLabel();
		if (GameManager.enemyHp > 0) ShowEnemyLabel();
	}


	void	ShowPlayerLabel(){

		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		int	enemyAvoidNum = 4;
		int randomEnemyAvoidNum = UnityEngine.Random.Range(0,100);
		// Range(0,100) yields 0 to 99 and the test includes 4, so the enemy dodges on five of the
		// hundred values and no damage is dealt.
		if(randomEnemyAvoidNum <= enemyAvoidNum){
			//국장 회피성공

			enemyalarmScript.AvoidEnemy();		//국장 회피 문구 띄우기

		}else{
			//국장 회피 실패

			int	totalCritical = GameManager.spaceshipCritical;
			int	randomCriticalNum = UnityEngine.Random.Range(0,100);
			// Because the test uses <=, a spaceshipCritical of 0 still crits on a roll of 0, so
			// the chance is the stat plus one percent.
			if(randomCriticalNum <= totalCritical){
				//치명타

				float randomCriticalrange = UnityEngine.Random.Range(1f,2f);

				// A critical is power times a factor between 1 and 2, times three, truncated:
				// power 1000 with factor 1.5 removes 4500.
				GameManager.enemyHp -= (int)(GameManager.totalPower * randomCriticalrange * 3f);

				// The same expression with the same factor is repeated here, so the label equals
				// the amount subtracted.
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomCriticalrange * 3f);

				//치명타를 입힌 플레이어 문구로 전해주기
				if(GameManager.enemyHp <= 0 && FifthStageManager_02.clearStageBool05_2 == 0){
					// Health can go below zero; the clear flag keeps later hits from repeating this grant.
					FifthStageManager_02.clearStageBool05_2 = 1;
					GameManager.SecondWater += 14300;
					// The running total is saved as a string under secondwater, not with SetInt.
					PlayerPrefs.SetString ("secondwater", "" + GameManager.SecondWater);

				}

				enemyalarmScript.CriticalHitEnemy(); 

			}else{
				//일반공격

				float randomrange = UnityEngine.Random.Range(1f,2f);

				GameManager.enemyHp -= (int)(GameManager.totalPower * randomrange);

				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomrange);

				if(GameManager.enemyHp <= 0 && FifthStageManager_02.clearStageBool05_2 == 0){
					FifthStageManager_02.clearStageBool05_2 = 1;
					GameManager.SecondWater += 14300;
					PlayerPrefs.SetString ("secondwater", "" + GameManager.SecondWater);

				}
				enemyalarmScript.HitEnemy();       


			}

		}
	}


	/// <summary>
	/// Runs right after the player attack unless the enemy has fallen.
	/// </summary>
	void	ShowEnemyLabel(){

		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		//회피율
		int	spaceshipAvoidNum = GameManager.spaceshipDodge;
		int randomSpaceshipAvoidNum = UnityEngine.Random.Range(0,100);
		if(randomSpaceshipAvoidNum <= spaceshipAvoidNum){
			//회피 성공
			playeralarmScript.AvoidPlayer();
		}else{
			//회피 실패
			int	totalCritical = 6;
			int randomCriticalNum = UnityEngine.Random.Range(0,100);
			if(randomCriticalNum <= totalCritical){
				//치명타

				float randomCriticalrange = UnityEngine.Random.Range(1f,2f);


				// With enemyPower 9500 and factor 1.2, a critical removes 9500 × 1.2 × 3 = 34200
				// hull points.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomCriticalrange * 3f);

				// Health is saved after every hit, so the damage persists across sessions whether
				// or not the ship is lost.
				PlayerPrefs.SetInt ("spaceshipHp", GameManager.spaceshipHp);

				if(GameManager.spaceshipHp <= 0){
					// Losing zeroes buySpaceShipNum both in memory and in PlayerPrefs, while
					// spaceshipHp is left at its zero or negative value.
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt ("buySpaceShipNum", 0);

					loseAlarm.SetActive(true);

				}

				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomCriticalrange * 3f);

				playeralarmScript.CriticalHitPlayer();

			}else{
				//일반공격

				float randomrange = UnityEngine.Random.Range(1f,2f);

				// A normal hit skips the triple: 9500 with factor 1.2 removes 11400.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomrange);

				PlayerPrefs.SetInt ("spaceshipHp", GameManager.spaceshipHp);

				if(GameManager.spaceshipHp <= 0){
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt ("buySpaceShipNum", 0);

					loseAlarm.SetActive(true);

				}
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomrange);

				playeralarmScript.HitPlayer();       
			}

		}
	}
}
