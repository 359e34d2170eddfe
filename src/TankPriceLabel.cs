/*
 * Every frame, shows GameManager.tankPrice in Korean units of 10000, choosing one of five formats
 * by magnitude.
 */
using UnityEngine;

public class TankPriceLabel : MonoBehaviour {

	public UILabel PriceLabel;
	
	void Start () 
	{
		
	}
	
	
	void Update () {
		if(GameManager.tankPrice < 10000)
		{
			PriceLabel.text = string.Format("{0:####원}",GameManager.tankPrice);
		}
		else if(GameManager.tankPrice >= 10000 && GameManager.tankPrice < 100000000)
		{
			// The default price of 150000 lands here and prints "15만 0000원"; the zeros after the
			// first digit are kept.
			PriceLabel.text = string.Format("{0:####만 ####원}",GameManager.tankPrice);
		}
		else if(GameManager.tankPrice >= 100000000 && GameManager.tankPrice < 1000000000000)
		{
			PriceLabel.text = string.Format("{0:####억 ####만 ####원}",GameManager.tankPrice);
		}
		else if(GameManager.tankPrice >= 1000000000000 && GameManager.tankPrice < 10000000000000000)
		{
			PriceLabel.text = string.Format("{0:####조 ####억 ####만 ####원}",GameManager.tankPrice);
		}
		else 
		{
			PriceLabel.text = string.Format("{0:####경 ####조 ####억 ####만 ####원}",GameManager.tankPrice);
		}

	}
}
