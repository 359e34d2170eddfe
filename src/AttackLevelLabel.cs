/*
 * Rewrites the label every frame as "LV. " followed by GameManager.attackUpgradeNum.
 */
using UnityEngine;

public class AttackLevelLabel : MonoBehaviour {

	public UILabel LevelLabel;
	void Start () {
	
	}
	
	void Update () {
		LevelLabel.text = "LV. " + GameManager.attackUpgradeNum.ToString();
	}
}
