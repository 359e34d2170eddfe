/*
 * Start loads the saved "clearstage2-4" flag into the static clearStageBool02_4 and sets
 * GameManager.enemyHp to 24929. On each frame the flag is 1, Update hides completeStage, shows
 * clearMark, saves the flag and starts a coroutine that shows NextStage 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;

public class SecondStageManager_04 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;
    public static int clearStageBool02_4;

    void Start()
    {
        clearStageBool02_4 = PlayerPrefs.GetInt("clearstage2-4", 0);
        GameManager.enemyHp = 24929;
    }

    void Update()
    {
        if (clearStageBool02_4 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage2-4", 1);
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
