/*
 * Buys tanks with water. Awake loads the saved tank count before Start reads it, so the tank
 * object reappears if any were bought. Each purchase adds tankAttackPower to UnitPower_tank, which
 * TankScript subtracts per hit.
 */
using UnityEngine;

public class TankSpawner_Script : MonoBehaviour {

	public static int CurrentTankNum;

	public GameObject tankObj;
	
	// Use this for initialization
	void Awake () {
		CurrentTankNum= PlayerPrefs.GetInt( "currenttanknum", 0 );
	}
	
	// Use this for initialization
	void Start () {
		if (CurrentTankNum > 0) tankObj.SetActive(true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickTankBtn()
	{	
		// Both the price check and the tankMax cap must pass, or the click does nothing.
		if ( GameManager.TotalWater >= GameManager.tankPrice && CurrentTankNum < GameManager.tankMax ) {

			tankObj.SetActive(true);

			CurrentTankNum++;
			GameManager.UnitPower_tank += GameManager.tankAttackPower;
			GameManager.TotalWater -= GameManager.tankPrice;
			// The price rises by 37%. For example, 1000 becomes 1000 + 370 = 1370.
			GameManager.tankPrice += ( GameManager.tankPrice * 37 /100);
			
			PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater );

			PlayerPrefs.SetString("tankprice", "" + GameManager.tankPrice );
			PlayerPrefs.SetInt("unitpowertank", GameManager.UnitPower_tank );

			PlayerPrefs.SetInt( "currenttanknum", CurrentTankNum );
		}
	}
}
