/*
 * At Start this sets enemy health to 327977 and loads the clear flag from PlayerPrefs. Update
 * watches that static flag and, when it is 1, hides completeStage and shows clearMark.
 */
using UnityEngine;
using System.Collections;

public class SixthStageManager_05 : MonoBehaviour
{
	public GameObject completeStage;
	public GameObject NextStage;
	public GameObject clearMark;
	
	public static int clearStageBool06_5;
	
	// Use this for initialization
	void Start ()
	{
		clearStageBool06_5 = PlayerPrefs.GetInt("clearstage6-5",0);
		GameManager.enemyHp = 327977;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(clearStageBool06_5 == 1)
		{
			
			completeStage.SetActive(false);
			clearMark.SetActive(true);
			
			PlayerPrefs.SetInt("clearstage6-5",1);
			
			// While the flag is 1, a coroutine starts every frame. Each one activates NextStage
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
