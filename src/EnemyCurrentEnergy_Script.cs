using UnityEngine;

/// <summary>
/// Shows enemy HP each frame, clamped so it never reads below 0.
/// </summary>
public class EnemyCurrentEnergy_Script : MonoBehaviour {

	public UILabel enemyCurrentEnergy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The boss fight keeps its own HP, so this shows GameManager.enemyHp, not the boss's HP.
		if (GameManager.enemyHp > 0) {
			enemyCurrentEnergy.text = GameManager.enemyHp.ToString ();
		}else{
			enemyCurrentEnergy.text = 0.ToString();
			}

	}
}
