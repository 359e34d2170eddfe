/*
 * Every frame, shows GameManager.ScvalWater in Korean units of 10000. One of five formats is
 * chosen by the value's magnitude, with no spaces between unit groups.
 */
using UnityEngine;

public class GetWaterLabel_Script : MonoBehaviour {

	public UILabel GetWaterNumLabel;

	void Start () {
	
	}
	
	void Update () {

		if(GameManager.ScvalWater < 10000)
		{
			GetWaterNumLabel.text = string.Format("{0:####원}",GameManager.ScvalWater);
		}
		else if(GameManager.ScvalWater >= 10000 && GameManager.ScvalWater < 100000000)
		{
			// Digits fill the placeholders from the right, so the default ScvalWater of 1000 stays
			// in the first band as "1000원", while 25000 prints "2만5000원".
			GetWaterNumLabel.text = string.Format("{0:####만####원}",GameManager.ScvalWater);
		}
		else if(GameManager.ScvalWater >= 100000000 && GameManager.ScvalWater < 1000000000000)
		{
			GetWaterNumLabel.text = string.Format("{0:####억####만####원}",GameManager.ScvalWater);
		}
		else if(GameManager.ScvalWater >= 1000000000000 && GameManager.ScvalWater < 10000000000000000)
		{
			GetWaterNumLabel.text = string.Format("{0:####조####억####만####원}",GameManager.ScvalWater);
		}
		else 
		{
			GetWaterNumLabel.text = string.Format("{0:####경####조####억####만####원}",GameManager.ScvalWater);;
		}

	}
}
