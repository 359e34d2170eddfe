/*
 * Loads stage 7-11's clear flag and sets the shared enemy HP to 700000 in Start. While the flag is
 * 1, each frame shows the clear mark, saves the flag, and starts ShowCompleteAlarm, which hides
 * the fight display and shows the completion alarm.
 */
using UnityEngine;
using System.Collections;

public class SeventhStageManager_11 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject completeAlarm;
	public GameObject WarAnimation;
	public GameObject playerAlarm;
	public GameObject enemyAlarm;
	public GameObject clearMark;
	
	public static int clearStageBool07_11;
	
	/// <summary>
	/// Saved in PlayerPrefs, so the completion alarm is shown at most once across sessions.
	/// </summary>
	private int showAlarmNum07;
	
	void Start()
	{
		clearStageBool07_11 = PlayerPrefs.GetInt("clearstage7-11",0);
		
		GameManager.enemyHp = 700000;
		showAlarmNum07 = PlayerPrefs.GetInt("showalarmnum07",0);
	}
	
	
	void Update()
	{
		if(clearStageBool07_11 == 1)
		{
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			PlayerPrefs.SetInt("clearstage7-11",1);
			StartCoroutine(ShowCompleteAlarm());
		}
	}
	
	IEnumerator ShowCompleteAlarm()
	{
		if(showAlarmNum07 == 0)
		{
			// Set before the wait, so coroutines started on later frames fail the check and end at
			// once.
			showAlarmNum07 = 1;
			yield return new WaitForSeconds(1.5f);
			WarAnimation.SetActive(false);
			playerAlarm.SetActive(false);
			enemyAlarm.SetActive(false);
			completeAlarm.SetActive(true);
			PlayerPrefs.SetInt("showalarmnum07",showAlarmNum07);
		}
	}
}
