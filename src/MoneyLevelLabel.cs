/*
 * Rewrites the label every frame as "LV. " followed by GameManager.scvUpgradeNum.
 */
using UnityEngine;

public class MoneyLevelLabel : MonoBehaviour {

	public UILabel LevelLabel;
	void Start () {
		
	}
	
	void Update () {
		LevelLabel.text = "LV. " + GameManager.scvUpgradeNum.ToString();
	}
}
