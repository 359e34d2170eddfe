/*
 * Copies TankSpawner_Script.CurrentTankNum into the label as plain text every frame.
 */
using UnityEngine;

public class TankNumLabel_Script : MonoBehaviour {

	public UILabel tankLabel;
	
	void Start () {
	
	}
	
	void Update () {
		tankLabel.text = TankSpawner_Script.CurrentTankNum.ToString();
	
	}
}
