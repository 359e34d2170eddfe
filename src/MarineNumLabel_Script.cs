/*
 * Copies MarineSpawner_Script.CurrentMarineNum into the label as plain text every frame.
 */
using UnityEngine;

public class MarineNumLabel_Script : MonoBehaviour {

	public UILabel marineLabel;
	
	void Start () {
	
	}
	
	void Update () {
		marineLabel.text = MarineSpawner_Script.CurrentMarineNum.ToString();
	
	}
}
