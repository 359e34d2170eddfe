/*
 * Writes one of five fixed Korean status lines to enemyLabel for the enemy's side of a battle
 * exchange. HitEnemy and CriticalHitEnemy print enemyDamageLabelNum, so callers must set it first.
 */
using UnityEngine;

public class EnemyAlarmControl_Script : MonoBehaviour {


	public UILabel enemyLabel;
	public int enemyDamageLabelNum;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void AttackEnemy(){
		
		enemyLabel.text = "공격하였습니다.";
		
	}
	
	public void CriticalAttackEnemy(){
		
		enemyLabel.text = "크리티컬 공격!";
		
	}
	
	public void HitEnemy(){
		enemyLabel.text = enemyDamageLabelNum.ToString() + "의 피해를 입었습니다.";
	}
	
	public void CriticalHitEnemy(){
		enemyLabel.text = enemyDamageLabelNum.ToString() + "의 크리티컬 피해를 입었습니다.";
	}
	
	public void AvoidEnemy(){
		enemyLabel.text = "플레이어의 공격을 피하였습니다.";
	}




}
