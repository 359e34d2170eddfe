/*
 * Shows GameManager.marineMax as plain text, refreshed every frame.
 */
using UnityEngine;

public class MarineTotalNumLabel : MonoBehaviour {

	public UILabel marineTotalLabel;

	void Start () {
	
	}
	
	void Update () {
	
		marineTotalLabel.text = GameManager.marineMax.ToString();
	}
}
