/*
 * Start loads the clear flag and a second flag, showalarmnum02, from PlayerPrefs and sets the
 * enemy hp. While the clear flag is 1, Update hides completeStage, shows clearMark, saves the
 * clear flag and starts ShowCompleteAlarm.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Last stage of chapter two. Clearing it shows a completion alarm instead of opening a next stage.
/// </summary>
public class SecondStageManager_13 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject completeAlarm;
    public GameObject WarAnimation;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;

    public GameObject clearMark;
    public static int clearStageBool02_13;

    private int showAlarmNum02;

    void Start()
    {
        clearStageBool02_13 = PlayerPrefs.GetInt("clearstage2-13", 0);
        GameManager.enemyHp = 60000;
        showAlarmNum02 = PlayerPrefs.GetInt("showalarmnum02", 0);
    }

    void Update()
    {
        if (clearStageBool02_13 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage2-13", 1);
            StartCoroutine(ShowCompleteAlarm());
        }
    }

    private IEnumerator ShowCompleteAlarm()
    {
        // showAlarmNum02 is set to 1 before the 1.5 second wait, so only the first run swaps the
        // war animation and both alarms for completeAlarm. Saving it means a later Start reads 1
        // and the alarm is not shown again.
        if(showAlarmNum02 == 0)
        {
            showAlarmNum02 = 1;
            yield return new WaitForSeconds(1.5f);
            WarAnimation.SetActive(false);
            playerAlarm.SetActive(false);
            enemyAlarm.SetActive(false);
            completeAlarm.SetActive(true);
            PlayerPrefs.SetInt("showalarmnum02", showAlarmNum02);
        }  
    }
}
