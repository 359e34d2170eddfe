using UnityEngine;

/// <summary>
/// Recomputes totalPower every frame with the same formula used in battle, so the label always
/// matches.
/// </summary>
public class PlayerAttack_Script : MonoBehaviour {


	public UILabel playerAttackLabel;


	// Use this for initialization
	void Start () {
	
	}



	// Update is called once per frame
	void Update () {

		// Unit power counts at 1%. With 2500 units, MyPower 300 and ship 200, the total is 525.
		GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);

		playerAttackLabel.text = GameManager.totalPower.ToString ();
	
	}
}
