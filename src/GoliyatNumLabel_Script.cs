/*
 * Copies GoliyatSpawner_Script.CurrentGoliyatNum into the label as plain text every frame.
 */
using UnityEngine;

public class GoliyatNumLabel_Script : MonoBehaviour {

	public UILabel goliyatLabel;
	
	void Start () {
	
	}
	
	void Update () {
		goliyatLabel.text = GoliyatSpawner_Script.CurrentGoliyatNum.ToString();
	
	}
}
