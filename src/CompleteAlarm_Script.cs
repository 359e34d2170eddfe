/*
 * Hides CompleteAlarmObj two seconds after the static CompleteStage flag turns true, then clears
 * the flag; Start resets the flag to false.
 */
using UnityEngine;
using System.Collections;

public class CompleteAlarm_Script : MonoBehaviour
{
	public GameObject CompleteAlarmObj;
	
	public static bool CompleteStage;
	
	
	void Start()
	{
		CompleteStage = false;
	}
	
	void Update()
	{
		if(CompleteStage)
		{
			StartCoroutine(TurnOffAlarm());
		}
	}
	
	IEnumerator TurnOffAlarm()
	{
		yield return new WaitForSeconds(2f);
		CompleteAlarmObj.SetActive(false);
		CompleteStage = false;
	}
}
