/*
 * Every frame, shows GameManager.marinePrice in Korean units of 10000. One of five formats is
 * chosen by the price's magnitude.
 */
using UnityEngine;

public class MarinePriceLabel : MonoBehaviour {

	public UILabel PriceLabel;

	void Start () 
	{

	}
	
	
	void Update () {
		if(GameManager.marinePrice < 10000)
		{
			PriceLabel.text = string.Format("{0:####원}",GameManager.marinePrice);
		}
		else if(GameManager.marinePrice >= 10000 && GameManager.marinePrice < 100000000)
		{
			// The default price of 15000 falls here and prints "1만 5000원": the last four digits
			// fill the right group and the rest fill the left.
			PriceLabel.text = string.Format("{0:####만 ####원}",GameManager.marinePrice);
		}
		else if(GameManager.marinePrice >= 100000000 && GameManager.marinePrice < 1000000000000)
		{
			PriceLabel.text = string.Format("{0:####억 ####만 ####원}",GameManager.marinePrice);
		}
		else if(GameManager.marinePrice >= 1000000000000 && GameManager.marinePrice < 10000000000000000)
		{
			PriceLabel.text = string.Format("{0:####조 ####억 ####만 ####원}",GameManager.marinePrice);
		}
		else 
		{
			PriceLabel.text = string.Format("{0:####경 ####조 ####억 ####만 ####원}",GameManager.marinePrice);
		}
	}
}
