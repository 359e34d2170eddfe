using UnityEngine;
using System.Collections;

/// <summary>
/// The last stage of this set: instead of opening a next stage, it shows a one-time completion
/// alarm.
/// </summary>
public class FirstStageManager_13 : MonoBehaviour 
{
    public GameObject completeStage;
    public GameObject completeAlarm;
    public GameObject WarAnimation;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    public GameObject clearMark;

    public static int clearStageBool01_13;

    /// <summary>
    /// Becomes 1 when the completion alarm is first scheduled and is saved once it shows, so the
    /// alarm appears only once across sessions.
    /// </summary>
    int showAlarmNum01 = 0;

    void Start () 
    {
        clearStageBool01_13 = PlayerPrefs.GetInt("clearstage1-13", 0);
        GameManager.enemyHp = 15000;
        // Loaded in Start so a saved 1 keeps the alarm from showing again after a restart.
        showAlarmNum01 = PlayerPrefs.GetInt("showalarmnum01", 0);
    }

    void Update () 
    {
        if(clearStageBool01_13 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);

            PlayerPrefs.SetInt("clearstage1-13", 1);

            // Started every frame after the clear; the check inside keeps the body from running
            // once the flag is 1.
            StartCoroutine(ShowCompleteAlarm());
        }
    }

    IEnumerator ShowCompleteAlarm()
    {
        // The flag is set before the 1.5 second wait, so coroutines started during it skip the
        // body.
        if(showAlarmNum01 == 0)
        {
            showAlarmNum01 = 1;
            yield return new WaitForSeconds(1.5f);
            WarAnimation.SetActive(false);
            playerAlarm.SetActive(false);
            enemyAlarm.SetActive(false);
            completeAlarm.SetActive(true);

            PlayerPrefs.SetInt("showalarmnum01", showAlarmNum01);
        }
    }
}
