using UnityEngine;
using System.Collections;

/// <summary>
/// Last stage of chapter 4. Instead of unlocking a next stage, it shows a one-time completion alarm
/// after the battle visuals.
/// </summary>
public class FourthStageManager_08 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject completeAlarm;

    public GameObject WarAnimation;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;

    public GameObject clearMark;

    public static int clearStageBool04_8;
    private int showAlarmNum04;

    // Use this for initialization
    void Start()
    {
        // Restores whether 4-8 was already cleared.
        clearStageBool04_8 = PlayerPrefs.GetInt("clearstage4-8", 0);

        // Final-stage enemy HP, reset on every start.
        GameManager.enemyHp = 150000;

        // Persisted so the completion alarm appears only once, even across sessions.
        showAlarmNum04 = PlayerPrefs.GetInt("showalarmnum04", 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_8 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-8", 1);

            StartCoroutine(ShowCompleteAlarm());
        }
    }

    IEnumerator ShowCompleteAlarm()
    {
        // Once the alarm has been scheduled, later calls do nothing, so replaying or reloading never
        // shows it again.
        if (showAlarmNum04 == 0)
        {
            showAlarmNum04 = 1;
            // The 1.5 second wait lets the last hit's animation and labels play before they are
            // hidden.
            yield return new WaitForSeconds(1.5f);

            WarAnimation.SetActive(false);
            playerAlarm.SetActive(false);
            enemyAlarm.SetActive(false);
            completeAlarm.SetActive(true);
            // Saving 1 here is what stops the alarm from appearing again after a restart.
            PlayerPrefs.SetInt("showalarmnum04", showAlarmNum04);
        }

        
    }
}
