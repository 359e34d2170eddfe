/*
 * Every frame, shows GameManager.bulseoPrice in Korean units of 10000. One of five formats is
 * chosen by magnitude, so each extra factor of 10000 adds a unit group.
 */
using UnityEngine;

public class BulseoPriceLabel : MonoBehaviour {

	public UILabel PriceLabel;
	
	void Start () 
	{
		
	}
	
	
	void Update () {
		
		if(GameManager.bulseoPrice < 10000)
		{
			PriceLabel.text = string.Format("{0:####원}",GameManager.bulseoPrice);
		}
		else if(GameManager.bulseoPrice >= 10000 && GameManager.bulseoPrice < 100000000)
		{
			PriceLabel.text = string.Format("{0:####만 ####원}",GameManager.bulseoPrice);
		}
		else if(GameManager.bulseoPrice >= 100000000 && GameManager.bulseoPrice < 1000000000000)
		{
			// 123456789 falls in this band and prints "1억 2345만 6789원". Zeros after the first
			// digit still print, so 100000000 gives "1억 0000만 0000원".
			PriceLabel.text = string.Format("{0:####억 ####만 ####원}",GameManager.bulseoPrice);
		}
		else if(GameManager.bulseoPrice >= 1000000000000 && GameManager.bulseoPrice < 10000000000000000)
		{
			PriceLabel.text = string.Format("{0:####조 ####억 ####만 ####원}",GameManager.bulseoPrice);
		}
		else 
		{
			PriceLabel.text = string.Format("{0:####경 ####조 ####억 ####만 ####원}",GameManager.bulseoPrice);
		}
	}
}
