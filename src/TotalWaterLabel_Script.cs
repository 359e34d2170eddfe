/*
 * Every frame, shows GameManager.TotalWater in Korean units of 10000. Zero gets its own text, and
 * larger values go through magnitude bands with no spaces between unit groups.
 */
using UnityEngine;

public class TotalWaterLabel_Script : MonoBehaviour 
{
	public UILabel totalWaterNumLabel;
	void Start () 
	{
		
	}

	void Update () 
	{
		// TotalWater is unsigned, so this matches only 0. It prints "0 원" because "{0:####원}"
		// would print no digits for zero.
		if(GameManager.TotalWater <= 0)
		{
			totalWaterNumLabel.text = "0 원";
		}
		else if(GameManager.TotalWater < 10000)
		{
			totalWaterNumLabel.text = string.Format("{0:####원}",GameManager.TotalWater);
		}
		else if(GameManager.TotalWater >= 10000 && GameManager.TotalWater < 100000000)
		{
			// 12345678 prints "1234만5678원". Digits fill the placeholders from the right, and any
			// extra leading digits go into the first group.
			totalWaterNumLabel.text = string.Format("{0:####만####원}",GameManager.TotalWater);
		}
		else if(GameManager.TotalWater >= 100000000 && GameManager.TotalWater < 1000000000000)
		{
			totalWaterNumLabel.text = string.Format("{0:####억####만####원}",GameManager.TotalWater);
		}
		else if(GameManager.TotalWater >= 1000000000000 && GameManager.TotalWater < 10000000000000000)
		{
			totalWaterNumLabel.text = string.Format("{0:####조####억####만####원}",GameManager.TotalWater);
		}
		else 
		{
			// From 10000000000000000 up, the value is logged and formatted with the 경 group as
			// well.
			Debug.Log("else water");
			totalWaterNumLabel.text = string.Format("{0:####경####조####억####만####원}",GameManager.TotalWater);;
		}
	}
}
