/*
 * At Start this loads the clear flag, defaulting to 0, and sets enemy health to 338387. Update
 * polls the shared static flag and records the clear in PlayerPrefs once it reads 1.
 */
using UnityEngine;
using System.Collections;

public class SixthStageManager_06 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;

	public static int clearStageBool06_6;
	
	// Use this for initialization
	void Start ()
	{
		clearStageBool06_6 = PlayerPrefs.GetInt("clearstage6-6",0);
		GameManager.enemyHp = 338387;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(clearStageBool06_6 == 1)
		{
			
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			
			PlayerPrefs.SetInt("clearstage6-6",1);
			
			// This repeats every frame after clearing. Each coroutine shows NextStage after a 0.1
			// second wait.
			StartCoroutine(GoNextStage());
		}
	}
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		
		NextStage.SetActive(true);
	}
}
