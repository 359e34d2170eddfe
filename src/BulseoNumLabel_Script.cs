/*
 * Copies BulseoSpawner_Script.CurrentBulseoNum into the label as plain text every frame.
 */
using UnityEngine;

public class BulseoNumLabel_Script : MonoBehaviour {

	public UILabel bulseoLabel;

	void Start () {
	
	}
	
	void Update () {
		bulseoLabel.text = BulseoSpawner_Script.CurrentBulseoNum.ToString();
	
	}
}
