/*
 * At Start this loads the saved clear flag and sets the enemy's starting health to 287961. Update
 * then watches the static flag, and once it is 1 it marks the stage cleared.
 */
using UnityEngine;
using System.Collections;

public class SixthStageManager_01 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;

	public static int clearStageBool06_1;
	
	// Use this for initialization
	void Start ()
	{
		clearStageBool06_1 = PlayerPrefs.GetInt("clearstage6-1",0);
		GameManager.enemyHp = 287961;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(clearStageBool06_1 == 1)
		{
			
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			
			PlayerPrefs.SetInt("clearstage6-1",1);
			
			// This runs every frame while the stage is cleared. Each coroutine activates NextStage
			// after 0.1 seconds.
			StartCoroutine(GoNextStage());
		}
	}
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		
		NextStage.SetActive(true);
	}
}
