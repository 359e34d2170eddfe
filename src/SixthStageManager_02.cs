/*
 * At Start this reads the clear flag from PlayerPrefs and sets enemy health to 297721. Update
 * polls the static flag every frame and shows the clear mark once it is 1.
 */
using UnityEngine;
using System.Collections;

public class SixthStageManager_02 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;

	public static int clearStageBool06_2;
	
	// Use this for initialization
	void Start ()
	{
		clearStageBool06_2 = PlayerPrefs.GetInt("clearstage6-2",0);
		GameManager.enemyHp = 297721;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(clearStageBool06_2 == 1)
		{
			
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			
			PlayerPrefs.SetInt("clearstage6-2",1);
			
			// A new coroutine starts each frame after clearing. Each one reveals NextStage 0.1
			// seconds later.
			StartCoroutine(GoNextStage());
		}
	}
	IEnumerator GoNextStage()
	{
		yield return new WaitForSeconds(0.1f);
		
		NextStage.SetActive(true);
	}
}
