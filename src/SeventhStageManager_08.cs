/*
 * Loads stage 7-8's saved clear flag and sets the shared enemy HP to 287961 in Start. While the
 * flag is 1, each frame shows the clear mark, saves the flag, and shows NextStage 0.1 seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class SeventhStageManager_08 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;
	
	/// <summary>
	/// SelectBtnEvent7_08 sets this to 1 on the killing blow.
	/// </summary>
	public static int clearStageBool07_8;
	
	
	void Start()
	{
		clearStageBool07_8 = PlayerPrefs.GetInt("clearstage7-8",0);
		
		GameManager.enemyHp = 287961;
	}
	
	
	void Update()
	{
		if(clearStageBool07_8 == 1)
		{
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			PlayerPrefs.SetInt("clearstage7-8",1);
			StartCoroutine(GoNextStage());
		}
	}
	
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		NextStage.SetActive(true);
	}
}
