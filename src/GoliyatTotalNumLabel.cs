/*
 * Shows GameManager.goliyatMax as plain text, refreshed every frame.
 */
using UnityEngine;

public class GoliyatTotalNumLabel : MonoBehaviour {

	public UILabel goliyatTotalLabel;

	void Start () {
	
	}
	
	void Update () {
	
		goliyatTotalLabel.text = GameManager.goliyatMax.ToString();
	}
}
