/*
 * Copies ScvalSpawner_Script.CurrentScvNum into the label as plain text every frame.
 */
using UnityEngine;

public class CurrentScvalNum_Script : MonoBehaviour {

	public UILabel scvalNumLabel;
	void Start () {
	
	}
	
	void Update () {

		scvalNumLabel.text = ScvalSpawner_Script.CurrentScvNum.ToString();
		
	}
}
