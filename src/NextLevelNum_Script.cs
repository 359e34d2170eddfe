/*
 * Shows the next command level as text, but never displays a number above 500, whatever the stored
 * value.
 */
using UnityEngine;

public class NextLevelNum_Script : MonoBehaviour 
{
	public UILabel NextLevelLabel;

	void Start () 
	{
	
	}

	void Update () 
	{
		if(CommandInfo_Script.commandNextLevel <= 500)
		{
			NextLevelLabel.text = CommandInfo_Script.commandNextLevel.ToString();	
		}
		else
		{
			// Any level above 500 is shown as "500"; the stored value is not changed.
			NextLevelLabel.text = "500";
		}
	}
}
