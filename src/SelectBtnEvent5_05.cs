/*
 * Runs one attack exchange for a stage with enemy power 9800 and a first-clear reward of 16000.
 * ClickSelectBtn01 computes the player's total power and shows the war animation. It calls
 * ShowPlayerLabel, which may clear the stage, and then calls ShowEnemyLabel only while enemy
 * health is positive. Each side's turn picks dodge, critical or normal hit from percentile rolls
 * and subtracts from shared GameManager health. The player-side and enemy-side alarm scripts
 * cached in Start display each result.
 */
using UnityEngine;

public class SelectBtnEvent5_05 : MonoBehaviour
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
		// GameObject.Find searches the scene by exact name, so both controller objects must be
		// active in the scene when Start runs.
		playeralarmScript = GameObject.Find( "PlayerAlarmController" ).GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find( "EnemyAlarmController" ).GetComponent<EnemyAlarmControl_Script>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

	public	void	ClickSelectBtn01(){

		// The product is cast to int after multiplying by 0.01, so unit totals of 199 add just 1.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		Debug.Log("totalPower : " + GameManager.totalPower);
		GameManager.enemyPower = 9800;

		WarAniObj.SetActive(true);

		ShowPlayerLabel();
		// The enemy turn depends on health after the player's hit, so no counterattack follows a
		// clearing blow.
		if (GameManager.enemyHp > 0) ShowEnemyLabel();
	}


	void	ShowPlayerLabel(){
		
		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		int	enemyAvoidNum = 4;
		int randomEnemyAvoidNum = UnityEngine.Random.Range(0,100);
		// Five roll values of the hundred, 0 through 4, count as an enemy evasion.
		if(randomEnemyAvoidNum <= enemyAvoidNum){
			//국장 회피성공

			enemyalarmScript.AvoidEnemy();		//국장 회피 문구 띄우기

		}else{
			//국장 회피 실패

			int	totalCritical = GameManager.spaceshipCritical;
			int	randomCriticalNum = UnityEngine.Random.Range(0,100);
			if(randomCriticalNum <= totalCritical){
				//치명타

				float randomCriticalrange = UnityEngine.Random.Range(1f,2f);

				// totalPower 1200 at factor 1.25 removes 1200 × 1.25 × 3 = 4500.
				GameManager.enemyHp -= (int)(GameManager.totalPower * randomCriticalrange * 3f);

				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomCriticalrange * 3f);

				//치명타를 입힌 플레이어 문구로 전해주기
				if(GameManager.enemyHp <= 0 && FifthStageManager_05.clearStageBool05_5 == 0){
					// Pays once; the clear flag stops later hits from repeating the reward.
					FifthStageManager_05.clearStageBool05_5 = 1;
					GameManager.SecondWater += 16000;
					// The reward is added to the in-memory SecondWater first, and the new total is
					// then saved as a string.
					PlayerPrefs.SetString ("secondwater", "" + GameManager.SecondWater);

				}

				enemyalarmScript.CriticalHitEnemy(); 

			}else{
				//일반공격

				float randomrange = UnityEngine.Random.Range(1f,2f);

				GameManager.enemyHp -= (int)(GameManager.totalPower * randomrange);

				// The label uses the same randomrange, so it shows exactly what was subtracted.
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomrange);

				if(GameManager.enemyHp <= 0 && FifthStageManager_05.clearStageBool05_5 == 0){
					FifthStageManager_05.clearStageBool05_5 = 1;
					GameManager.SecondWater += 16000;
					PlayerPrefs.SetString ("secondwater", "" + GameManager.SecondWater);

				}
				enemyalarmScript.HitEnemy();       


			}

		}
	}


	/// <summary>
	/// Enemy counterattack follows in the same click while the enemy still has HP.
	/// </summary>
	void	ShowEnemyLabel(){

		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		//회피율
		int	spaceshipAvoidNum = GameManager.spaceshipDodge;
		int randomSpaceshipAvoidNum = UnityEngine.Random.Range(0,100);
		// Dodge succeeds when the roll is at most spaceshipDodge; a dodge of 0 still evades on a
		// roll of 0.
		if(randomSpaceshipAvoidNum <= spaceshipAvoidNum){
			//회피 성공
			playeralarmScript.AvoidPlayer();
		}else{
			//회피 실패
			int	totalCritical = 6;
			int randomCriticalNum = UnityEngine.Random.Range(0,100);
			// Seven of the hundred rolls, 0 through 6, give the enemy a critical.
			if(randomCriticalNum <= totalCritical){
				//치명타

				float randomCriticalrange = UnityEngine.Random.Range(1f,2f);


				// enemyPower 9800 at factor 1.5 and tripled costs 44100 hull points.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomCriticalrange * 3f);

				PlayerPrefs.SetInt ("spaceshipHp", GameManager.spaceshipHp);

				// The loss test runs after the save, so a lost ship's zero or negative health is
				// already stored.
				if(GameManager.spaceshipHp <= 0){
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt ("buySpaceShipNum", 0);

					loseAlarm.SetActive(true);

				}

				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomCriticalrange * 3f);

				playeralarmScript.CriticalHitPlayer();

			}else{
				//일반공격

				float randomrange = UnityEngine.Random.Range(1f,2f);

				// A normal hit of 9800 at factor 1.5 costs 14700.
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
