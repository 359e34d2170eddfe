/*
 * Runs the boss fight. The very first click only opens the intro animation and saves that it was
 * seen. Each later click runs one exchange, a player strike and then a boss strike if the boss
 * survives, and disables the boss button. Boss energy starts at 160000 in Start and lives only in
 * this instance, while ship energy, the win flag and the reward go to PlayerPrefs.
 */
using UnityEngine;

public class WhoowanBtnEvent : MonoBehaviour {

	public GameObject WarAniObj;

	public GameObject playerAlarm;
	public GameObject enemyAlarm;

	private PlayerAlarmControl_script playeralarmScript;
	private EnemyAlarmControl_Script enemyalarmScript;

	public GameObject loseAlarm;

	//Whoowan Ani
	public GameObject whoowanAniObj;
	public GameObject whoowanWinAniObj;

	public GameObject woowhanIcon;

	private int whoowanHp;
	private int whoowanAniNum;

	public UIButton whoowanbtn;


	// Use this for initialization
	void Start () {

		whoowanAniObj.SetActive (false);

		// A stored value above 0 means the intro was already shown, so the fight begins on the
		// first click.
		whoowanAniNum = PlayerPrefs.GetInt ("whoowananinum", 0);

		whoowanHp = 160000;

		// Both lookups need active objects with these exact names at Start, since GameObject.Find
		// skips inactive ones.
		playeralarmScript = GameObject.Find ("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
		enemyalarmScript = GameObject.Find ("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();
	}
	
	// Update is called once per frame
	void Update () {

	}



	//Whoowan Btn 클릭 시 
	public void ClickWhoowanBtn(){

		if (whoowanAniNum <= 0) {
			whoowanAniObj.SetActive(true);

			whoowanAniNum =1;
			PlayerPrefs.SetInt("whoowananinum",whoowanAniNum);
		}else{
		FightWhoowan();
		// The button is disabled after each exchange, so every time it is enabled it allows one
		// exchange.
		whoowanbtn.isEnabled = false;
		}
	
	}
	



	//우왕과 만났을 때
	private void FightWhoowan(){

		// Attack is own power plus ship power plus one hundredth of the four unit powers,
		// truncated. For example, 500 + 300 with 250 unit power gives 802.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
		Debug.Log ("totalPower : " + GameManager.totalPower);

		GameManager.enemyPower = 9200;


		WarAniObj.SetActive (true);
		// The player strikes before the boss, so the boss does not hit back on the turn it dies.
		ShowPlayerLabel ();
		if (whoowanHp > 0) ShowEnemyLabel ();
	}
	

	//우왕 회피율 --> 8%
	
	//아군 차례
	private void ShowPlayerLabel(){
		
		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);

		int enemyDodgeProbability = 8;
		int randomEnemyDodge = Random.Range(0,100);
		if (randomEnemyDodge <= enemyDodgeProbability){
			enemyalarmScript.AvoidEnemy ();
		}else{
			//플레이어 일반공격 치명타 판단
			int criticalProbability = GameManager.spaceshipCritical;
			int randomCriticalnum = Random.Range(0,100);
			if (randomCriticalnum <= criticalProbability){
				float randomValue = Random.Range(1.0f,2.0f);
				// Critical damage is attack times a random factor from 1.0 to 2.0 times 3, so
				// attack 1000 with a factor of 1.5 removes 4500. The label repeats the same
				// product, so it matches the loss.
				whoowanHp -= (int)(GameManager.totalPower * randomValue * 3.0f);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomValue * 3.0f);

				if (whoowanHp <= 0){
					GameManager.clearwhoowanNum = 1;
					PlayerPrefs.SetInt("clearwhoowannum",1);
					GameManager.ScvalWater += 2000;
					woowhanIcon.SetActive(true);	
					PlayerPrefs.SetString("scvalwater",GameManager.ScvalWater+"");
					// The win animation appears 1.5 seconds after the killing blow; Invoke finds
					// ShowEnding by its name.
					Invoke("ShowEnding",1.5f);
				}

				enemyalarmScript.CriticalHitEnemy ();
			}
			else{
				float randomValue = Random.Range(1.0f,2.0f);
				whoowanHp -= (int)(GameManager.totalPower * randomValue);
				enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * randomValue);
				if (whoowanHp <= 0){
					GameManager.clearwhoowanNum = 1;
					PlayerPrefs.SetInt("clearwhoowannum",1);
					GameManager.ScvalWater += 2000;
					woowhanIcon.SetActive(true);	
					PlayerPrefs.SetString("scvalwater",GameManager.ScvalWater+"");
					Invoke("ShowEnding",1.5f);
				}
				enemyalarmScript.HitEnemy ();
			}
		}


	}

	//우왕 승리 에니메이션
	private void ShowEnding(){
		
		whoowanWinAniObj.SetActive(true);

	}




	//적차례
	private void ShowEnemyLabel(){
		

		playerAlarm.SetActive (true);
		enemyAlarm.SetActive (true);
		
		//플레이어 회피율 판단
		int playerDodgeProbability = GameManager.spaceshipDodge;
		int randomPlayerDodge = Random.Range(0,100);
		if (randomPlayerDodge <= playerDodgeProbability){
			playeralarmScript.AvoidPlayer ();
		}else{
			//우왕 일반공격 치명타 판단
			int criticalProbability = 6;
			int randomCriticalnum = Random.Range(0,100);
			// The boss lands a critical on rolls up to 6, dealing 9200 times 1.0 to 2.0 times 3,
			// which is 27600 to 55200.
			if (randomCriticalnum <= criticalProbability){
				float randomValue = Random.Range(1.0f,2.0f);
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomValue * 3.0f);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				if (GameManager.spaceshipHp <= 0){
					//적 승리
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum",0);
					loseAlarm.SetActive(true);
				}
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomValue * 3.0f);
				playeralarmScript.CriticalHitPlayer ();
				
				
			}
			else{
				float randomValue = Random.Range(1.0f,2.0f);
				// A normal boss hit costs 9200 to 18400 energy, so a grade 1 ship at its full 2500
				// falls to a single hit.
				GameManager.spaceshipHp -= (int)(GameManager.enemyPower * randomValue);
				PlayerPrefs.SetInt("spaceshipHp",GameManager.spaceshipHp);
				if (GameManager.spaceshipHp <= 0){
					//적 승리
					GameManager.buySpaceShipNum = 0;
					PlayerPrefs.SetInt("buySpaceShipNum",0);
					loseAlarm.SetActive(true);
					
				}
				playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * randomValue);
				playeralarmScript.HitPlayer ();
			}
		}

	}





}
