/*
 * Every frame, shows GameManager.scvUpgradePrice in Korean units of 10000, picking a format by
 * magnitude. Each band is 10000 times wider than the one before.
 */
using UnityEngine;

public class MoneyUpgradeLabel : MonoBehaviour {

	public UILabel upgradePriceLabel;
	void Start () {
		
	}
	
	void Update () {
		
		if(GameManager.scvUpgradePrice < 10000)
		{
			upgradePriceLabel.text = string.Format("{0:####원}",GameManager.scvUpgradePrice);
		}
		else if(GameManager.scvUpgradePrice >= 10000 && GameManager.scvUpgradePrice < 100000000)
		{
			// The default upgrade price of 10000 is the lowest value in this band and prints "1만
			// 0000원". Values of 100000000 or more move to the 억 format.
			upgradePriceLabel.text = string.Format("{0:####만 ####원}",GameManager.scvUpgradePrice);
		}
		else if(GameManager.scvUpgradePrice >= 100000000 && GameManager.scvUpgradePrice < 1000000000000)
		{
			upgradePriceLabel.text = string.Format("{0:####억 ####만 ####원}",GameManager.scvUpgradePrice);
		}
		else if(GameManager.scvUpgradePrice >= 1000000000000 && GameManager.scvUpgradePrice < 10000000000000000)
		{
			upgradePriceLabel.text = string.Format("{0:####조 ####억 ####만 ####원}",GameManager.scvUpgradePrice);
		}
		else 
		{
			upgradePriceLabel.text = string.Format("{0:####경 ####조 ####억 ####만 ####원}",GameManager.scvUpgradePrice);;
		}
	}
}
