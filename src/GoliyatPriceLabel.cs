/*
 * Every frame, shows GameManager.goliyatPrice in Korean units of 10000. The format is picked by
 * magnitude, adding a 만, 억, 조 or 경 group for each factor of 10000.
 */
using UnityEngine;

public class GoliyatPriceLabel : MonoBehaviour {

	public UILabel PriceLabel;
	
	void Start () 
	{
		
	}
	
	
	void Update () {


		if(GameManager.goliyatPrice < 10000)
		{
			PriceLabel.text = string.Format("{0:####원}",GameManager.goliyatPrice);
		}
		else if(GameManager.goliyatPrice >= 10000 && GameManager.goliyatPrice < 100000000)
		{
			// The default price of 70000 lands in this band and prints "7만 0000원", because zeros
			// after the first digit are significant.
			PriceLabel.text = string.Format("{0:####만 ####원}",GameManager.goliyatPrice);
		}
		else if(GameManager.goliyatPrice >= 100000000 && GameManager.goliyatPrice < 1000000000000)
		{
			PriceLabel.text = string.Format("{0:####억 ####만 ####원}",GameManager.goliyatPrice);
		}
		else if(GameManager.goliyatPrice >= 1000000000000 && GameManager.goliyatPrice < 10000000000000000)
		{
			PriceLabel.text = string.Format("{0:####조 ####억 ####만 ####원}",GameManager.goliyatPrice);
		}
		else 
		{
			PriceLabel.text = string.Format("{0:####경 ####조 ####억 ####만 ####원}",GameManager.goliyatPrice);
		}
	}
}
