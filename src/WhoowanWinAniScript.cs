/*
 * Shown after the boss is beaten. Start hides the battle animation and both alarm panels and
 * disables fourteen battle buttons. The first left mouse press then enables thirteen of those
 * buttons and deactivates this object.
 */
using UnityEngine;

public class WhoowanWinAniScript : MonoBehaviour {

	//BattleMenu버튼들
	public UIButton warBtn01;
	public UIButton warBtn02;
	public UIButton warBtn03;
	public UIButton warBtn04;
	public UIButton warBtn05;
	public UIButton warBtn06;
	public UIButton warBtn07;
	public UIButton warBtn08;
	public UIButton closeBtn;
	public UIButton criticalBtn;
	public UIButton HealBtn;
	public UIButton NextBtn;
	public UIButton PreviousBtn;
	public UIButton woowhanBtn;

	//Alarm
	public GameObject WarAniObj;
	public GameObject playerAlarm;
	public GameObject enemyAlarm;



	// Use this for initialization
	void Start () {
	
		WarAniObj.SetActive (false);


		playerAlarm.SetActive (false);
		enemyAlarm.SetActive (false);


		warBtn01.isEnabled = false;
		warBtn02.isEnabled = false;
		warBtn03.isEnabled = false;
		warBtn04.isEnabled = false;
		warBtn05.isEnabled = false;
		warBtn06.isEnabled = false;
		warBtn07.isEnabled = false;
		warBtn08.isEnabled = false;
		closeBtn.isEnabled = false;
		criticalBtn.isEnabled = false;				
		HealBtn.isEnabled = false;
		NextBtn.isEnabled = false;
		PreviousBtn.isEnabled = false;
		woowhanBtn.isEnabled = false;
	}

	
	// Update is called once per frame
	void Update () {

		// woowhanBtn is not enabled here, so it stays disabled after the press while the other
		// thirteen buttons return.
		if (Input.GetMouseButtonDown (0)) {
			
			warBtn01.isEnabled = true;
			warBtn02.isEnabled = true;
			warBtn03.isEnabled = true;
			warBtn04.isEnabled = true;
			warBtn05.isEnabled = true;
			warBtn06.isEnabled = true;
			warBtn07.isEnabled = true;
			warBtn08.isEnabled = true;
			closeBtn.isEnabled = true;
			criticalBtn.isEnabled = true;				
			HealBtn.isEnabled = true;
			NextBtn.isEnabled = true;
			PreviousBtn.isEnabled = true;
			// Deactivating the object stops Update, so only the first press has an effect.
			this.gameObject.SetActive(false);
		}	

		
	}
}
