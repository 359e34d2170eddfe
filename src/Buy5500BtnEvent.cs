/*
 * Starts a Google Play purchase of cristal5500 and stores that id in IABUIManager.itemName.
 */
using UnityEngine;

public class Buy5500BtnEvent : MonoBehaviour {

	public void clickBuy5500Btn()
	{
		GoogleIAB.purchaseProduct("cristal5500");
		IABUIManager.itemName = "cristal5500";
	}
}
