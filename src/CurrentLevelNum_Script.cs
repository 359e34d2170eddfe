/*
 * Displays CommandInfo_Script.commandCurrentLevel as plain text, refreshed every frame.
 */
using UnityEngine;

public class CurrentLevelNum_Script : MonoBehaviour 
{
	public UILabel CurrentLevelLabel;

	void Start () 
	{
	
	}

	void Update () 
	{
		CurrentLevelLabel.text = CommandInfo_Script.commandCurrentLevel.ToString();
	}
}
