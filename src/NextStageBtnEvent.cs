/*
 * Moves GameManager.currentStageNum forward by one when the shown stage is cleared, reading a
 * static clear flag from each of six stage managers.
 */
using UnityEngine;

public class NextStageBtnEvent : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickNextStageBtn(){

		// Stages 0 to 5 advance only when their flag equals 1; otherwise the same number is
		// written back. For example, stage 2 becomes 3 once clearStageBool03_7 is 1.
		switch(GameManager.currentStageNum){
		case 0:
			if(FirstStageManager_13.clearStageBool01_13==1){
				GameManager.currentStageNum = 1;
			}else{
				GameManager.currentStageNum =0;
			}
			break;
		case 1:
			if(SecondStageManager_13.clearStageBool02_13==1){
				GameManager.currentStageNum = 2;
			}else{
				GameManager.currentStageNum =1;
			}
			break;
		case 2:
			if(ThirdStageManager_07.clearStageBool03_7==1){
				GameManager.currentStageNum = 3;
			}else{
				GameManager.currentStageNum =2;
			}
			break;
		case 3:
			if(FourthStageManager_08.clearStageBool04_8==1){
				GameManager.currentStageNum = 4;
			}else{
				GameManager.currentStageNum =3;
			}
			break;
		case 4:
			if(FifthStageManager_17.clearStageBool05_17==1){
				GameManager.currentStageNum = 5;
			}else{
				GameManager.currentStageNum =4;
			}
			break;
		case 5:
			if(SixthStageManager_07.clearStageBool06_7==1){
				GameManager.currentStageNum = 6;
			}else{
				GameManager.currentStageNum =5;
			}
			break;
		// Any other value, including 6 or a negative number, is set to 6.
		default:
			GameManager.currentStageNum = 6;
			break;
		}




	}
}
