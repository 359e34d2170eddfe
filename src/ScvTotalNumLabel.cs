/*
 * Shows GameManager.scvMax, which GameManager fixes at 20, as plain text every frame.
 */
using UnityEngine;

public class ScvTotalNumLabel : MonoBehaviour {

	public UILabel scvTotalLabel;

	void Start () {
	
	}
	
	void Update () {
		scvTotalLabel.text = GameManager.scvMax.ToString();
	}
}
