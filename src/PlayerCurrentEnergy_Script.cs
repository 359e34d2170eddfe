using UnityEngine;

/// <summary>
/// Shows the ship's HP, clamped to 0, since saved HP can go negative.
/// </summary>
public class PlayerCurrentEnergy_Script : MonoBehaviour {

	public UILabel playerCurrentEnergy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (GameManager.spaceshipHp > 0) {
			playerCurrentEnergy.text = GameManager.spaceshipHp.ToString ();
		}else{
			playerCurrentEnergy.text = 0.ToString();
		}
		
	}
}
