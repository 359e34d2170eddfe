/*
 * Tracks stage 1-1. Start loads the saved clear flag and sets enemy hp to 500. When
 * SelectBtnEvent_01 sets the flag to 1, Update shows the clear mark, saves the flag and reveals
 * NextStage.
 */
using UnityEngine;
using System.Collections;

public class FirstStageManager_01 : MonoBehaviour 
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool01_1;

    void Start () 
    {
        clearStageBool01_1 = PlayerPrefs.GetInt("clearstage1-1", 0);
        GameManager.enemyHp = 500;
    }

    void Update () 
    {
        // This holds every frame after the stage is cleared, so a new 0.1-second GoNextStage
        // starts each frame.
        if(clearStageBool01_1 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);

            PlayerPrefs.SetInt("clearstage1-1", 1);

            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
