/*
 * Shows GameManager.bulseoMax as plain text, refreshed every frame.
 */
using UnityEngine;

public class BulseoTotalNumLabel : MonoBehaviour {

	public UILabel bulseoTotalLabel;

	void Start () {
	
	}
	
	void Update () {
	

		bulseoTotalLabel.text = GameManager.bulseoMax.ToString();
	}
}
