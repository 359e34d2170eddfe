/*
 * Advances an intro sprite on each left mouse button press, and after the last image loads scene
 * index 1.
 */
using UnityEngine;

public class Intro_Script : MonoBehaviour 
{
	UISprite introSp;
	int clickNum;

	void Start () 
	{
		introSp = gameObject.GetComponent<UISprite>();
		clickNum = 0;
	}

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Debug.Log("clicknum : " + clickNum);
			// The counter is raised before the switch, so the first press gives 1 and shows
			// intro_2. The ninth press shows intro_10, and the tenth reaches default and loads
			// scene 1.
			clickNum++;
			switch(clickNum)
			{
			case 0:
				introSp.spriteName = "intro_1";	
				break;
			case 1:
				introSp.spriteName = "intro_2";
				break;
			case 2:
				introSp.spriteName = "intro_3";
				break;
			case 3:
				introSp.spriteName = "intro_4";
				break;
			case 4:
				introSp.spriteName = "intro_5";
				break;
			case 5:
				introSp.spriteName = "intro_6";
				break;
			case 6:
				introSp.spriteName = "intro_7";
				break;
			case 7:
				introSp.spriteName = "intro_8";
				break;
			case 8:
				introSp.spriteName = "intro_9";
				break;
			case 9:
				introSp.spriteName = "intro_10";
				break;
			default:
				Debug.Log("default sprite");
				// Any press with clickNum of 10 or more ends up here and loads scene index 1.
				Application.LoadLevel(1);
				break;
			}
		}
	}
}
