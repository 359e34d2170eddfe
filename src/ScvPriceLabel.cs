/*
 * Every frame, shows GameManager.scvPrice in Korean units of 10000, covering values only up to the
 * 억 band.
 */
using UnityEngine;

public class ScvPriceLabel : MonoBehaviour {

	public UILabel scvPriceLabel;
	void Start () {
	
	}
	
	void Update () {
		

		if(GameManager.scvPrice < 10000)
		{
			scvPriceLabel.text = string.Format("{0:####원}",GameManager.scvPrice);
		}
		else if(GameManager.scvPrice >= 10000 && GameManager.scvPrice < 100000000)
		{
			scvPriceLabel.text = string.Format("{0:####만 ####원}",GameManager.scvPrice);
		}
		else if(GameManager.scvPrice >= 100000000 && GameManager.scvPrice < 1000000000000)
		{
			// Here the spaces sit before the unit signs, so 123456789 prints "1 억2345 만 6789원".
			// From 1000000000000 up no branch matches, and the label keeps its last text.
			scvPriceLabel.text = string.Format("{0:#### 억#### 만 ####원}",GameManager.scvPrice);
		}
	}
}
