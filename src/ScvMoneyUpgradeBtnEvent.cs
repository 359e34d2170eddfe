/*
 * Upgrades the SCV water rate up to 200 times, each time paying the current price, raising the
 * rate by 5% (5.2% once clearwhoowanNum is positive) and the price by 15%, then saving.
 */
using UnityEngine;

public class ScvMoneyUpgradeBtnEvent : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Logs the price and rate every frame.
        Debug.Log("scvUp Price : " + GameManager.scvUpgradePrice);
        Debug.Log("scv water : " + GameManager.ScvalWater);
    }

    public void clickScvMoneyUpgradeBtn()
    {
        if (GameManager.scvUpgradeNum < 200)
        {
            if (GameManager.TotalWater >= GameManager.scvUpgradePrice)
            {
                // The 5% path is integer math; the 5.2% path goes through float and casts back, so
                // a rate of 1000 gains 52 instead of 50.
                if (GameManager.clearwhoowanNum <= 0)
                {
                    GameManager.ScvalWater += (GameManager.ScvalWater * 5) / 100;
                }
                else
                {
                    GameManager.ScvalWater += (System.UInt64)((GameManager.ScvalWater * 5.2f) / 100);
                }
                
                GameManager.TotalWater -= GameManager.scvUpgradePrice;
                Debug.Log("waterUpgradePrice1 : " + GameManager.scvUpgradePrice);
                // Price rises 15% after the payment, so 1000 is spent and the next price is 1150.
                GameManager.scvUpgradePrice += (GameManager.scvUpgradePrice * 15) / 100;
                Debug.Log("waterUpgradePrice2 : " + GameManager.scvUpgradePrice);
                GameManager.scvUpgradeNum++;
                PlayerPrefs.SetInt("scvupgradenum", GameManager.scvUpgradeNum);
                // While the 10x boost runs, the value without it is saved.
                PlayerPrefs.SetString("scvalwater", string.Empty + (ScvMoneyUpBtnEvent.clickbtn ? GameManager.ScvalWater / 10 : GameManager.ScvalWater));
                PlayerPrefs.SetString("totalwater", string.Empty + GameManager.TotalWater);
                PlayerPrefs.SetString("scvupgradeprice", string.Empty + GameManager.scvUpgradePrice);
            }
        }
        else
        {
            // At 200 the count stays pinned at 200 and nothing else changes.
            GameManager.scvUpgradeNum = 200;
        }
    }
}
