using UnityEngine;

/// <summary>
/// Shows enemyPower every frame, so the boss fight's value of 9200 appears at once.
/// </summary>
public class EnemyAttack_Script : MonoBehaviour {

	public UILabel enemyAttackLabel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		enemyAttackLabel.text = GameManager.enemyPower.ToString ();
	
	}




}
