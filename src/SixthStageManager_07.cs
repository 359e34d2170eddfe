using UnityEngine;
using System.Collections;

/// <summary>
/// Final stage of this chapter: instead of revealing a next stage it shows a one-time completion
/// notice.
/// </summary>
public class SixthStageManager_07 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject completeAlarm;
	public GameObject WarAnimation;
	public GameObject playerAlarm;
	public GameObject enemyAlarm;
	public GameObject clearMark;

	public static int clearStageBool06_7;

	int showAlarmNum06;

	// Use this for initialization
	void Start ()
	{
		clearStageBool06_7 = PlayerPrefs.GetInt("clearstage6-7",0);
		// Much higher health than the earlier stages of this chapter.
		GameManager.enemyHp = 700000;
		
		// Persisted flag so the completion notice appears only once across sessions.
		showAlarmNum06 = PlayerPrefs.GetInt("showalarmnum06",0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(clearStageBool06_7 == 1)
		{
			
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			
			PlayerPrefs.SetInt("clearstage6-7",1);
			
			// Started every frame while cleared; the flag below stops repeats as soon as the first
			// coroutine starts its wait.
			StartCoroutine(ShowCompleteAlarm());
		}
	}

	IEnumerator ShowCompleteAlarm()
	{
		if(showAlarmNum06 == 0)
		{
			showAlarmNum06 = 1;
			// Delay lets the battle animation and damage labels play before they are hidden.
			yield return new WaitForSeconds(1.5f);
			WarAnimation.SetActive (false);
			playerAlarm.SetActive (false);
			enemyAlarm.SetActive (false);
			completeAlarm.SetActive(true);
			
			// Saved so the notice is not shown again after a restart.
			PlayerPrefs.SetInt("showalarmnum06",showAlarmNum06);
		}
	}
}
