/*
 * Every frame, shows CommandInfo_Script.NextSecondWater in Korean units of 10000, choosing the
 * format by magnitude, with no spaces between unit groups.
 */
using UnityEngine;

public class NextLevelBonusNum_Script : MonoBehaviour 
{
	public UILabel NextLevelBonusLabel;

	void Start () 
	{
	
	}

	void Update () 
	{
		if(CommandInfo_Script.NextSecondWater < 10000)
		{
			NextLevelBonusLabel.text = string.Format("{0:####원}",CommandInfo_Script.NextSecondWater);
		}
		else if(CommandInfo_Script.NextSecondWater >= 10000 && CommandInfo_Script.NextSecondWater < 100000000)
		{
			// Digits fill the placeholders from the right, so 230000 prints "23만0000원". A value of
			// 0 in the first band shows only "원".
			NextLevelBonusLabel.text = string.Format("{0:####만####원}",CommandInfo_Script.NextSecondWater);
		}
		else if(CommandInfo_Script.NextSecondWater >= 100000000 && CommandInfo_Script.NextSecondWater < 1000000000000)
		{
			NextLevelBonusLabel.text = string.Format("{0:####억####만####원}",CommandInfo_Script.NextSecondWater);
		}
		else if(CommandInfo_Script.NextSecondWater >= 1000000000000 && CommandInfo_Script.NextSecondWater < 10000000000000000)
		{
			NextLevelBonusLabel.text = string.Format("{0:####조####억####만####원}",CommandInfo_Script.NextSecondWater);
		}
		else 
		{
			NextLevelBonusLabel.text = string.Format("{0:####경####조####억####만####원}",CommandInfo_Script.NextSecondWater);;
		}

	}
}
