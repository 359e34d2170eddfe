/*
 * Every frame, shows GameManager.attackUpgradePrice in Korean units of 10000. The format is picked
 * by the price's size: 원 below 10000, then 만, 억, 조 and 경 at each further factor of 10000.
 */
using UnityEngine;

public class AttackUpgradeLabel : MonoBehaviour {

	public UILabel upgradePriceLabel;
	void Start () {
	
	}
	
	void Update () {
		
		// Below 10000 only the 원 group is used, so a price of 0 prints no digits and shows just
		// "원".
		if(GameManager.attackUpgradePrice < 10000)
		{
			upgradePriceLabel.text = string.Format("{0:####원}",GameManager.attackUpgradePrice);
		}
		else if(GameManager.attackUpgradePrice >= 10000 && GameManager.attackUpgradePrice < 100000000)
		{
			// Each # is a digit placeholder filled from the right, and the other characters are
			// literal. So 30000 prints "3만 0000원" and 123456 prints "12만 3456원".
			upgradePriceLabel.text = string.Format("{0:####만 ####원}",GameManager.attackUpgradePrice);
		}
		else if(GameManager.attackUpgradePrice >= 100000000 && GameManager.attackUpgradePrice < 1000000000000)
		{
			upgradePriceLabel.text = string.Format("{0:####억 ####만 ####원}",GameManager.attackUpgradePrice);
		}
		else if(GameManager.attackUpgradePrice >= 1000000000000 && GameManager.attackUpgradePrice < 10000000000000000)
		{
			upgradePriceLabel.text = string.Format("{0:####조 ####억 ####만 ####원}",GameManager.attackUpgradePrice);
		}
		else 
		{
			upgradePriceLabel.text = string.Format("{0:####경 ####조 ####억 ####만 ####원}",GameManager.attackUpgradePrice);
		}
	}
}
