/*
 * Loads stage 7-6's saved clear flag and sets the shared enemy HP to 287961 in Start. While the
 * flag is exactly 1, each frame hides the completeStage object, shows the clear mark, saves the
 * flag, and shows NextStage 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;

public class SeventhStageManager_06 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;
	
	public static int clearStageBool07_6;
	
	
	void Start()
	{
		clearStageBool07_6 = PlayerPrefs.GetInt("clearstage7-6",0);
		
		GameManager.enemyHp = 287961;
	}
	
	
	void Update()
	{
		if(clearStageBool07_6 == 1)
		{
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			PlayerPrefs.SetInt("clearstage7-6",1);
			// Started once per frame while cleared.
			StartCoroutine(GoNextStage());
		}
	}
	
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		NextStage.SetActive(true);
	}
}
