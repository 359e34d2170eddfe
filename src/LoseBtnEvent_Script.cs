/*
 * Resets the screen after a lost battle once the defeat notice is confirmed. The battle menu, the
 * battle animation, both alarm panels and the stage battle panels are hidden, and the six main
 * menu buttons are enabled again. The bought ship count is cleared in memory and in PlayerPrefs,
 * and the background music restarts.
 */
using UnityEngine;

public class LoseBtnEvent_Script : MonoBehaviour {
	//activeMenu   command 버튼들
	public GameObject spacewarMenu;
	public UIButton commandBtn;
	public UIButton UnitBtn;
	public UIButton ShipBtn;
	public UIButton WarBtn;
	public UIButton ItemBtn;
	public UIButton RankBtn;


	public GameObject WarAniObj;
	//Alarm
	public GameObject playerAlarm;
	public GameObject enemyAlarm;

	public GameObject SpaceWarBtnEvent01;
	public GameObject SpaceWarBtnEvent02;
	public GameObject SpaceWarBtnEvent03;
	public GameObject SpaceWarBtnEvent04;
	public GameObject SpaceWarBtnEvent05;
	public GameObject SpaceWarBtnEvent06;

	public AudioSource sound_back; 


	//패배 알림 확인버튼 클릭
	public void clickLoseAlarmBtn(){
	
	
		//메뉴버튼들 활성화!!
		spacewarMenu.SetActive(false);
		commandBtn.isEnabled = true;
		UnitBtn.isEnabled = true;
		ShipBtn.isEnabled = true;
		WarBtn.isEnabled = true;
		ItemBtn.isEnabled = true;
		RankBtn.isEnabled = true;
		
		WarAniObj.SetActive(false);
		playerAlarm.SetActive(false);
		enemyAlarm.SetActive(false);
		
		// The first six stage battle panels are hidden so no battle stays open behind the menu.
		SpaceWarBtnEvent01.SetActive(false);
		SpaceWarBtnEvent02.SetActive(false);
		SpaceWarBtnEvent03.SetActive(false);
		SpaceWarBtnEvent04.SetActive(false);
		SpaceWarBtnEvent05.SetActive(false);
		SpaceWarBtnEvent06.SetActive(false);


		// Both the static value and the saved key are zeroed, so the reset also holds after a
		// restart.
		GameManager.buySpaceShipNum = 0;
		PlayerPrefs.SetInt ("buySpaceShipNum", 0);

		sound_back.Play ();

	}


}
