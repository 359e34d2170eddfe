using UnityEngine;

public class SelectBtnEvent5_01 : MonoBehaviour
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
		playeralarmScript = GameObject.Find( "PlayerAlarmController" ).GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find( "EnemyAlarmController" ).GetComponent<EnemyAlarmControl_Script>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

	/// <summary>
	/// One round: player hits first, then enemy, unless the first hit kills the enemy.
	/// </summary>
	public	void	ClickSelectBtn01(){

		// Units count at 1%: e.g. unit powers summing 12345 add 123.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		Debug.Log("totalPower : " + GameManager.totalPower);
		GameManager.enemyPower = 9400;

		WarAniObj.SetActive(true);

		ShowPlayerLabel();
		if (GameManager.enemyHp > 0) ShowEnemyLabel();
	}


	void	ShowPlayerLabel(){

		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		int	enemyAvoidNum = 4;
		// Range(0,100) gives 0..99 and <= is used, so 4 means a 5% dodge.
		int randomEnemyAvoidNum = UnityEngine.Random.Range(0,100);
		if(randomEnemyAvoidNum <= enemyAvoidNum){
			//국장 회피성공

			enemyalarmScript.AvoidEnemy();		//국장 회피 문구 띄우기

		}else{
			//국장 회피 실패

			int	totalCritical = GameManager.spaceshipCritical;
			int	randomCriticalNum = UnityEngine.Random.Range(0,100);
			// With <=, a critical value of c hits on c+1 of 100 rolls; 0 still gives 1%.
			if(randomCriticalNum <= totalCritical){
				//치명타

				float randomCriticalrange = UnityEngine.Random.Range(1f,2f);

				// Critical deals 3 to 6 times power; e.g. power 1000 with roll 1.5 gives 4500.
				GameManager.enemyHp -= (int)(GameManager.totalPower * randomCriticalrange * 3f);

				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomCriticalrange * 3f);

				//치명타를 입힌 플레이어 문구로 전해주기
				if(GameManager.enemyHp <= 0 && FifthStageManager_01.clearStageBool05_1 == 0){
					// Fires on the first hit that leaves health at or below zero; the clear flag keeps
					// further hits from paying out.
					FifthStageManager_01.clearStageBool05_1 = 1;
					GameManager.SecondWater += 14000;
					PlayerPrefs.SetString ("secondwater", "" + GameManager.SecondWater);

				}

				enemyalarmScript.CriticalHitEnemy(); 

			}else{
				//일반공격

				float randomrange = UnityEngine.Random.Range(1f,2f);

				GameManager.enemyHp -= (int)(GameManager.totalPower * randomrange);

				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomrange);

				if(GameManager.enemyHp <= 0 && FifthStageManager_01.clearStageBool05_1 == 0){
					FifthStageManager_01.clearStageBool05_1 = 1;
					GameManager.SecondWater += 14000;
					PlayerPrefs.SetString ("secondwater", "" + GameManager.SecondWater);

				}
				enemyalarmScript.HitEnemy();       


			}

		}
	}


	/// <summary>
	/// Enemy attack follows the player attack in the same click while the enemy still has HP.
	/// </summary>
	void	ShowEnemyLabel(){

		playerAlarm.SetActive(true);
		enemyAlarm.SetActive(true);

		//회피율
		int	spaceshipAvoidNum = GameManager.spaceshipDodge;
		int randomSpaceshipAvoidNum = UnityEngine.Random.Range(0,100);
		// Range gives 0..99 with <=, so dodge d succeeds on d+1 of 100 rolls.
		if(randomSpaceshipAvoidNum <= spaceshipAvoidNum){
			//회피 성공
			playeralarmScript.AvoidPlayer();
		}else{
			//회피 실패
			int	totalCritical = 6;
			int randomCriticalNum = UnityEngine.Random.Range(0,100);
			// Enemy critical is 6 with <=, so 7% of hits that land.
			if(randomCriticalNum <= totalCritical){
				//치명타

				float randomCriticalrange = UnityEngine.Random.Range(1f,2f);


				// Critical uses the fresh roll, so the stored label value recomputes it
				// identically.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomCriticalrange * 3f);

				PlayerPrefs.SetInt ("spaceshipHp", GameManager.spaceshipHp);

				// Losing clears the owned ship count, which is saved at once.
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
