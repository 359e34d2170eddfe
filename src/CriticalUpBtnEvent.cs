/*
 * Spends 5 crystals to set the ship's critical stat to 100 for ten seconds, saves the new crystal
 * count, and then restores the stat the ship had before.
 */
using UnityEngine;
using System.Collections;

public class CriticalUpBtnEvent : MonoBehaviour
{
	private int previousCritical;
	private bool criticalUpActive;
	
	public GameObject CriticalAlarmImg;
	
	public void ClickCriticalUpBtn()
	{
		if(GameManager.myCristalNum >= 5)
		{
			CriticalAlarmImg.SetActive(true);
			
			// Only the first click of a boost stores the base value, so a second click within the
			// ten seconds does not record 100 as the value to restore.
			if(!criticalUpActive)
			{
				previousCritical = GameManager.spaceshipCritical;
				criticalUpActive = true;
			}
			
			GameManager.spaceshipCritical = 100;
			
			GameManager.myCristalNum -= 5;
			PlayerPrefs.SetInt("mycristalnum",GameManager.myCristalNum);
			// Each click restarts the timer, so the base value comes back ten seconds after the last
			// click.
			StopAllCoroutines();
			StartCoroutine(SetFalseInSecond(10f));
		}
	}
	
	IEnumerator SetFalseInSecond(float second)
	{
		yield return new WaitForSeconds(second);
		CriticalAlarmImg.SetActive(false);
		GameManager.spaceshipCritical = previousCritical;
		criticalUpActive = false;
	}
}
