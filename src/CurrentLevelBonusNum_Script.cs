/*
 * Every frame, shows CommandInfo_Script.CurrentSecondWater in Korean units of 10000, choosing the
 * format by magnitude. Unlike the price labels, these formats put no space between groups.
 */
using UnityEngine;

public class CurrentLevelBonusNum_Script : MonoBehaviour 
{
	public UILabel currentLevelBonusLabel;

	void Start () 
	{
	
	}

	void Update () 
	{
		if(CommandInfo_Script.CurrentSecondWater < 10000)
		{
			currentLevelBonusLabel.text = string.Format("{0:####원}",CommandInfo_Script.CurrentSecondWater);
		}
		else if(CommandInfo_Script.CurrentSecondWater >= 10000 && CommandInfo_Script.CurrentSecondWater < 100000000)
		{
			// Digits fill the # placeholders from the right, so 123456 prints "12만3456원" and 50000
			// prints "5만0000원". A value of 0 in the first band prints only "원".
			currentLevelBonusLabel.text = string.Format("{0:####만####원}",CommandInfo_Script.CurrentSecondWater);
		}
		else if(CommandInfo_Script.CurrentSecondWater >= 100000000 && CommandInfo_Script.CurrentSecondWater < 1000000000000)
		{
			currentLevelBonusLabel.text = string.Format("{0:####억####만####원}",CommandInfo_Script.CurrentSecondWater);
		}
		else if(CommandInfo_Script.CurrentSecondWater >= 1000000000000 && CommandInfo_Script.CurrentSecondWater < 10000000000000000)
		{
			currentLevelBonusLabel.text = string.Format("{0:####조####억####만####원}",CommandInfo_Script.CurrentSecondWater);
		}
		else 
		{
			currentLevelBonusLabel.text = string.Format("{0:####경####조####억####만####원}",CommandInfo_Script.CurrentSecondWater);;
		}
	}
}
