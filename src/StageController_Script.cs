/*
 * Every frame, shows exactly one of seven stage panels chosen by GameManager.currentStageNum:
 * stage 0 maps to stage01 and stage 6 to stage07. On stage 3 it also disables whoowanObj and its
 * scale tween once GameManager.clearwhoowanNum is at least 1.
 */
using UnityEngine;

public class StageController_Script : MonoBehaviour {

	public GameObject stage01;
	public GameObject stage02;
	public GameObject stage03;
	public GameObject stage04;
	public GameObject stage05;
	public GameObject stage06;
	public GameObject stage07;
	public UIButton whoowanObj;

	private TweenScale ts;


	// Use this for initialization
	void Start () {

		// The tween is cached here because the stage 3 branch switches it off; whoowanObj must
		// carry a TweenScale or that branch fails.
		ts = whoowanObj.GetComponent<TweenScale>();
	
	}
	
	// Update is called once per frame
	void Update () {

		// Logs the stage number on every frame.
		Debug.Log("current stage : " + GameManager.currentStageNum);
	
		switch(GameManager.currentStageNum){
		case 0:
			//0스테이지일때
			stage01.SetActive (true);
			stage02.SetActive (false);
			stage03.SetActive (false);
			stage04.SetActive (false);
			stage05.SetActive (false);
			stage06.SetActive (false);
			stage07.SetActive (false);
			break;
		case 1:
			//1스테이지일때
			stage01.SetActive (false);
			stage02.SetActive (true);
			stage03.SetActive (false);
			stage04.SetActive (false);
			stage05.SetActive (false);
			stage06.SetActive (false);
			stage07.SetActive (false);
			break;
		case 2:
			//2스테이지일때
			stage01.SetActive (false);
			stage02.SetActive (false);
			stage03.SetActive (true);
			stage04.SetActive (false);
			stage05.SetActive (false);
			stage06.SetActive (false);
			stage07.SetActive (false);
			break;
		case 3:
			//3스테이지일때
			stage01.SetActive (false);
			stage02.SetActive (false);
			stage03.SetActive (false);
			stage04.SetActive (true);
			stage05.SetActive (false);
			stage06.SetActive (false);
			stage07.SetActive (false);
			
			// Disabling the TweenScale stops its scaling, and the button can no longer be clicked;
			// both settings are applied again on each frame while stage 3 is shown.
			if(GameManager.clearwhoowanNum>=1){
				whoowanObj.isEnabled=false;
				ts.enabled = false;
			}				
			break;
		case 4:
			//4스테이지일때
			stage01.SetActive (false);
			stage02.SetActive (false);
			stage03.SetActive (false);
			stage04.SetActive (false);
			stage05.SetActive (true);
			stage06.SetActive (false);
			stage07.SetActive (false);
			break;
		case 5:
			//5스테이지일때
			stage01.SetActive (false);
			stage02.SetActive (false);
			stage03.SetActive (false);
			stage04.SetActive (false);
			stage05.SetActive (false);
			stage06.SetActive (true);
			stage07.SetActive (false);
			break;
		case 6:
			//6스테이지일때
			stage01.SetActive (false);
			stage02.SetActive (false);
			stage03.SetActive (false);
			stage04.SetActive (false);
			stage05.SetActive (false);
			stage06.SetActive (false);
			stage07.SetActive (true);
			break;

		// Any other stage number leaves every panel as it was on the last frame.
		default :
			
			break;
			
		}
	
	}
}
