/*
 * Every frame, turns on the building object that matches the band of 50 holding
 * CommandInfo_Script.commandCurrentLevel. Bands run from 50 to 499. Below 50 or from 500 up,
 * nothing is changed.
 */
using UnityEngine;

public class UpgradeBuildingController_Script : MonoBehaviour 
{
	public GameObject UpgradeBuilding_02;
	public GameObject UpgradeBuilding_03;
	public GameObject UpgradeBuilding_04;
	public GameObject UpgradeBuilding_05;
	public GameObject UpgradeBuilding_06;
	public GameObject UpgradeBuilding_07;
	public GameObject UpgradeBuilding_08;
	public GameObject UpgradeBuilding_09;
	public GameObject UpgradeBuilding_10;

	void Start () 
	{
	
	}

	void Update () 
	{
		// For example, level 120 falls in 100 to 149 and activates UpgradeBuilding_03. Only one
		// object is activated per frame, and nothing here deactivates the objects turned on for
		// lower bands.
		if(CommandInfo_Script.commandCurrentLevel >= 50 && CommandInfo_Script.commandCurrentLevel < 100)
		{
			UpgradeBuilding_02.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 100 && CommandInfo_Script.commandCurrentLevel < 150)
		{
			UpgradeBuilding_03.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 150 && CommandInfo_Script.commandCurrentLevel < 200)
		{
			UpgradeBuilding_04.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 200 && CommandInfo_Script.commandCurrentLevel < 250)
		{
			UpgradeBuilding_05.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 250 && CommandInfo_Script.commandCurrentLevel < 300)
		{
			UpgradeBuilding_06.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 300 && CommandInfo_Script.commandCurrentLevel < 350)
		{
			UpgradeBuilding_07.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 350 && CommandInfo_Script.commandCurrentLevel < 400)
		{
			UpgradeBuilding_08.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 400 && CommandInfo_Script.commandCurrentLevel < 450)
		{
			UpgradeBuilding_09.SetActive(true);
		}
		else if(CommandInfo_Script.commandCurrentLevel >= 450 && CommandInfo_Script.commandCurrentLevel < 500)
		{
			// The last band is 450 to 499; levels of 500 or more match no branch, and no object is
			// changed.
			UpgradeBuilding_10.SetActive(true);
		}
	}
}
