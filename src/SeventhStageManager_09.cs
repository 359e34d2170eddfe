/*
 * Loads stage 7-9's saved clear flag and sets the shared enemy HP to 287961 in Start. While the
 * flag is 1, each frame shows the clear mark, saves the flag, and shows NextStage 0.1 seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class SeventhStageManager_09 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;
	
	/// <summary>
	/// SelectBtnEvent7_09 sets this to 1 on the killing blow.
	/// </summary>
	public static int clearStageBool07_9;
	
	
	void Start()
	{
		clearStageBool07_9 = PlayerPrefs.GetInt("clearstage7-9",0);
		
		GameManager.enemyHp = 287961;
	}
	
	
	void Update()
	{
		if(clearStageBool07_9 == 1)
		{
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			PlayerPrefs.SetInt("clearstage7-9",1);
			StartCoroutine(GoNextStage());
		}
	}
	
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		NextStage.SetActive(true);
	}
}
