/*
 * Keeps the screen awake, and when clickSkipBtn is called, loads scene index 1 after a 0.3 second
 * delay.
 */
using UnityEngine;

public class SkipBtnEvent : MonoBehaviour 
{

	void Start()
	{
		Screen.sleepTimeout = -1;
	}

	public void clickSkipBtn()
	{
		Invoke("GoNextScene", 0.3f);
	}

	void GoNextScene()
	{
		Application.LoadLevel(1);
	}
}
