using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Button for the seventh stage: it runs no damage exchange and only resets the pool and shows the
/// complete notice.
/// </summary>
public class SelectBtnEvent3_07 : MonoBehaviour
{
    public GameObject completeAlarm;
    public GameObject WarAnimation;
    public GameObject playerAlarm;
    public GameObject enemyAlarm;

    /// <summary>
    /// Shares its saved key with the seventh stage manager, so either one showing the notice counts
    /// for both.
    /// </summary>
    int showAlarmNum03 = 0;

    // Use this for initialization
    void Start()
    {
        showAlarmNum03 = PlayerPrefs.GetInt("showalarmnum03", 0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ClickSelectBtn01()
    {
        // The pool is refilled to its full 100000 on every press.
        GameManager.enemyHp = 100000;
        // The notice only appears if it has not been shown before.
        if (showAlarmNum03 == 0)
        {
            WarAnimation.SetActive(false);
            playerAlarm.SetActive(false);
            enemyAlarm.SetActive(false);
            StartCoroutine(ShowCompleteAlarm());
            PlayerPrefs.SetInt("showalarmnum03", showAlarmNum03);
        }

    }

    IEnumerator ShowCompleteAlarm()
    {
        // Waits 1.5 seconds so the hidden battle objects clear before the notice appears.
        yield return new WaitForSeconds(1.5f);
        completeAlarm.SetActive(true);
        showAlarmNum03 = 1;
    }
}
