using UnityEngine;

/// <summary>
/// Listens to the billing plug-in's answers and grants the crystals of a paid purchase.
/// </summary>
public class IABUIManager : MonoBehaviour
{
	// The product id that the crystal shop's buttons last asked for.
	public static string itemName;

	void Awake()
	{
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
		GoogleIAB.purchaseFailedEvent += purchaseFailed;
	}

	void OnDestroy()
	{
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceeded;
		GoogleIAB.purchaseFailedEvent -= purchaseFailed;
	}

	void purchaseSucceeded(string sku)
	{
		GameManager gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		switch(itemName)
		{
		case "cristal1000":
			gameManager.ControlMyCristal(1000);
			break;
		case "cristal5500":
			gameManager.ControlMyCristal(5500);
			break;
		case "cristal11000":
			gameManager.ControlMyCristal(11000);
			break;
		}
	}

	// An unpaid or failed purchase grants nothing.
	void purchaseFailed(string sku, string error)
	{
		Debug.Log("purchase failed : " + sku + " " + error);
	}
}
