/*
 * Hides the object named CompleteAlarm on click.
 */
using UnityEngine;

public class CompleteAlarmBtnEvent : MonoBehaviour
{
	private GameObject alarmObj;
	
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	public void ClickCompleteAlarmCloseBtn()
	{
		// GameObject.Find only returns active objects, so this works only while the alarm is
		// showing.
		alarmObj = GameObject.Find("CompleteAlarm");
		alarmObj.SetActive(false);
	}
	
}
