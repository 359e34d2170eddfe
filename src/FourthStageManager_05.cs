/*
 * Start reads the 'clearstage4-5' flag from PlayerPrefs and sets the shared enemy HP to 120577.
 * While that public static flag is 1, Update hides completeStage, shows clearMark, saves the flag
 * and starts a coroutine that enables NextStage 0.1 s later.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_05 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_5;
    
    // Use this for initialization
    void Start()
    {
        clearStageBool04_5 = PlayerPrefs.GetInt("clearstage4-5", 0);

        GameManager.enemyHp = 120577;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_5 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-5", 1);

            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
