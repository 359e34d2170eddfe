/*
 * Starts a Google Play purchase of cristal1000 and stores that id in IABUIManager.itemName.
 */
using UnityEngine;

public class Buy1000BtnEvent : MonoBehaviour {

	public void clickBuy1000Btn()
	{
		GoogleIAB.purchaseProduct("cristal1000");
		IABUIManager.itemName = "cristal1000";
	}
}
