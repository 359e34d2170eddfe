/*
 * Writes fixed Korean status lines to playerLabel for the player's side of an exchange. HitPlayer
 * and CriticalHitPlayer print playerDamageLabelNum, so callers must set it before calling them.
 */
using UnityEngine;

public class PlayerAlarmControl_script : MonoBehaviour {


	public UILabel playerLabel;
	public int playerDamageLabelNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void AttackPlayer(){

		playerLabel.text = "공격하였습니다.";
	
	}

	public void CriticalAttackPlayer(){
		
		playerLabel.text = "크리티컬 공격!";
		
	}

	public void HitPlayer(){
		playerLabel.text = playerDamageLabelNum.ToString() + "의 피해를 입었습니다.";
	}

	public void CriticalHitPlayer(){
		playerLabel.text = playerDamageLabelNum.ToString() + "의 크리티컬 피해를 입었습니다.";
	}

	public void AvoidPlayer(){
		playerLabel.text = "적의 공격을 피하였습니다.";
	}






}
