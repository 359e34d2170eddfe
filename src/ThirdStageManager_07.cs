using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Last stage of the chapter: there is no next stage to open, so clearing it shows a one-time
/// chapter-complete notice instead.
/// </summary>
public class ThirdStageManager_07 : MonoBehaviour
{

    public GameObject completeStage;
    public GameObject completeAlarm;
    public GameObject WarAnimation;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    public GameObject clearMark;
    public static int clearStageBool03_7;
    /// <summary>
    /// 0 until the complete notice is scheduled; saved once it shows so the notice appears once
    /// across sessions.
    /// </summary>
    int showAlarmNum03;

    // Use this for initialization
    void Start()
    {
        clearStageBool03_7 = PlayerPrefs.GetInt("clearstage3-7", 0);
        // Largest pool in the chapter.
        GameManager.enemyHp = 100000;
        showAlarmNum03 = PlayerPrefs.GetInt("showalarmnum03", 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool03_7 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage3-7", 1);
            StartCoroutine(ShowCompleteAlarm());
        }
    }

    /// <summary>
    /// The 1.5 second wait lets the battle animation play out before it is hidden and the notice
    /// replaces it.
    /// </summary>
    IEnumerator ShowCompleteAlarm()
    {
        if (showAlarmNum03 == 0)
        {
            showAlarmNum03 = 1;
            yield return new WaitForSeconds(1.5f);
            WarAnimation.SetActive(false);
            playerAlarm.SetActive(false);
            enemyAlarm.SetActive(false);
            completeAlarm.SetActive(true);
            // Saved so a reload does not show the notice again.
            PlayerPrefs.SetInt("showalarmnum03", showAlarmNum03);
        }

    }
}
