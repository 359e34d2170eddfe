/*
 * Handles the click that buys one attack upgrade, capped at 200 levels, paid from GameManager's
 * static TotalWater. Each purchase raises the per-unit attack of all four unit types and adds that
 * increment, times the type's current spawner count, to the type's total power. It then raises the
 * price and writes every changed value to PlayerPrefs.
 */
using UnityEngine;

public class AttackUpgradeBtnEvent : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void clickAttackUpgradeBtn()
	{
		// Counts 0 to 199 may still buy; at 200 or above the else branch clamps the count to 200
		// and only re-saves the current values, charging nothing.
		if (GameManager.attackUpgradeNum < 200) 
		{
			Debug.Log ("attackUpgradePrice : " + GameManager.attackUpgradePrice);
			// check minerals
			if(GameManager.TotalWater >= GameManager.attackUpgradePrice)
			{
				// add attack power
				GameManager.UnitPower_marine += 1 * MarineSpawner_Script.CurrentMarineNum;
				// Total power grows as if every unit now alive got the increment; for example, 5
				// marines add 5 to UnitPower_marine, and 3 tanks add 12 to UnitPower_tank.
				GameManager.marineAttackPower += 1;
				
				GameManager.UnitPower_bulseo += 2 * BulseoSpawner_Script.CurrentBulseoNum;
				GameManager.bulseoAttackPower += 2;
				
				GameManager.UnitPower_goliyat += 3 * GoliyatSpawner_Script.CurrentGoliyatNum;
				GameManager.goliyatAttackPower += 3;
				
				GameManager.UnitPower_tank += 4 * TankSpawner_Script.CurrentTankNum;
				GameManager.tankAttackPower += 4;
				
				GameManager.attackUpgradeNum += 1;
				
				// minerals -
				GameManager.TotalWater -= GameManager.attackUpgradePrice;
				
				// upgrade price increase
				GameManager.attackUpgradePrice = GameManager.attackUpgradePrice + (GameManager.attackUpgradePrice * 17/100);
				
				// save game
				PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);
				// The price saved here has already grown by 17 percent, multiplied by 17 before
				// dividing by 100, so 1000 becomes 1170.
				PlayerPrefs.SetString("attackupgradeprice", "" + GameManager.attackUpgradePrice);
				PlayerPrefs.SetInt("attackupgradenum", GameManager.attackUpgradeNum);
				PlayerPrefs.SetInt("unitpowermarine", GameManager.UnitPower_marine);
				PlayerPrefs.SetInt("unitpowerbulseo", GameManager.UnitPower_bulseo);
				PlayerPrefs.SetInt("unitpowergoliyat", GameManager.UnitPower_goliyat);
				PlayerPrefs.SetInt("unitpowertank", GameManager.UnitPower_tank);
				PlayerPrefs.SetInt("marineattackpower", GameManager.marineAttackPower);
				PlayerPrefs.SetInt("bulseoattackpower", GameManager.bulseoAttackPower);
				PlayerPrefs.SetInt("goliyatattackpower", GameManager.goliyatAttackPower);
				PlayerPrefs.SetInt("tankattackpower", GameManager.tankAttackPower);
			}
			else
			{
				Debug.Log("need 30000 minerals");
			}
		}
		else
		{
			// max Lv.
			GameManager.attackUpgradeNum = 200;
			PlayerPrefs.SetInt("attackupgradenum", GameManager.attackUpgradeNum);
			PlayerPrefs.SetInt("unitpowermarine", GameManager.UnitPower_marine);
			PlayerPrefs.SetInt("unitpowerbulseo", GameManager.UnitPower_bulseo);
			PlayerPrefs.SetInt("unitpowergoliyat", GameManager.UnitPower_goliyat);
			PlayerPrefs.SetInt("unitpowertank", GameManager.UnitPower_tank);
			PlayerPrefs.SetInt("marineattackpower", GameManager.marineAttackPower);
			PlayerPrefs.SetInt("bulseoattackpower", GameManager.bulseoAttackPower);
			PlayerPrefs.SetInt("goliyatattackpower", GameManager.goliyatAttackPower);
			PlayerPrefs.SetInt("tankattackpower", GameManager.tankAttackPower);
		}
	}
}
