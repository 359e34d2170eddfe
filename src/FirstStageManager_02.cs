/*
 * Tracks stage 1-2. Start loads the saved clear flag and sets enemy hp to 850. When the static
 * flag is 1, Update shows the clear mark, saves the flag and reveals NextStage.
 */
using UnityEngine;
using System.Collections;

public class FirstStageManager_02 : MonoBehaviour 
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool01_2;

    void Start () 
    {
        clearStageBool01_2 = PlayerPrefs.GetInt("clearstage1-2", 0);
        GameManager.enemyHp = 850;
    }

    void Update () 
    {
        // This holds every frame after the stage is cleared, so a new 0.1-second GoNextStage
        // starts each frame.
        if(clearStageBool01_2 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);

            PlayerPrefs.SetInt("clearstage1-2", 1);
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
