/*
 * Loads stage 7-1's saved clear flag and sets the shared enemy HP to 287961 in Start. While the
 * flag is exactly 1, each frame shows the clear mark, saves the flag, and shows NextStage 0.1
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class SeventhStageManager_01 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;
	
	public static int clearStageBool07_1;
	
	
	void Start()
	{
		clearStageBool07_1 = PlayerPrefs.GetInt("clearstage7-1",0);
		
		GameManager.enemyHp = 287961;
	}
	
	
	void Update()
	{
		if(clearStageBool07_1 == 1)
		{
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			PlayerPrefs.SetInt("clearstage7-1",1);
			StartCoroutine(GoNextStage());
		}
	}
	
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		NextStage.SetActive(true);
	}
}
