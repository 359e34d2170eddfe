/*
 * Closes the war animation and both damage alarms on click, and on stage 3 re-enables whoowanbtn
 * while GameManager.clearwhoowanNum is zero or below.
 */
using UnityEngine;

public class AniCloseBtnEvent_Script : MonoBehaviour
{
	public GameObject WarAniObj;
	
	public GameObject playerAlarm;
	public GameObject enemyAlarm;
	
	public UIButton whoowanbtn;
	

	void Start()
	{
	}
	
	void Update()
	{
	}
	
	public void ClickAniCloseBtn()
	{
		WarAniObj.SetActive(false);
		playerAlarm.SetActive(false);
		enemyAlarm.SetActive(false);
		
		
		if(GameManager.currentStageNum == 3 && GameManager.clearwhoowanNum<=0)
		{
			whoowanbtn.isEnabled = true;
		}
	}
}
