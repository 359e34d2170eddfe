/*
 * Shows GameManager.tankMax as plain text, refreshed every frame.
 */
using UnityEngine;

public class TankTotalNumLabel : MonoBehaviour {

	public UILabel tankTotalLabel;

	void Start () {
	
	}
	
	void Update () {
	
		tankTotalLabel.text = GameManager.tankMax.ToString();
	}
}
