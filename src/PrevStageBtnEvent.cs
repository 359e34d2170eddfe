using UnityEngine;

public class PrevStageBtnEvent : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Moves back one stage, never going below 0.
	/// </summary>
	public void clickPrevBtnEvent(){
		if(GameManager.currentStageNum >0){
			GameManager.currentStageNum -= 1;
		}else{
			GameManager.currentStageNum = 0;
		}
	}
}
