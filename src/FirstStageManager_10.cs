/*
 * Tracks stage 1-10. Start loads the saved clear flag and sets enemy hp to 8987. When the static
 * flag is 1, Update shows the clear mark, saves the flag and reveals NextStage.
 */
using UnityEngine;
using System.Collections;

public class FirstStageManager_10 : MonoBehaviour 
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool01_10;

    void Start () 
    {
        clearStageBool01_10 = PlayerPrefs.GetInt("clearstage1-10", 0);
        GameManager.enemyHp = 8987;
    }

    void Update () 
    {
        // This holds every frame after the stage is cleared, so a new 0.1-second GoNextStage
        // starts each frame.
        if(clearStageBool01_10 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);

            PlayerPrefs.SetInt("clearstage1-10", 1);
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
