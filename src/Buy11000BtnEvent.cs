/*
 * Starts a Google Play purchase of cristal11000 and stores that id in IABUIManager.itemName.
 */
using UnityEngine;

public class Buy11000BtnEvent : MonoBehaviour {

	public void clickBuy11000Btn()
	{
		GoogleIAB.purchaseProduct("cristal11000");
		IABUIManager.itemName = "cristal11000";
	}
}
