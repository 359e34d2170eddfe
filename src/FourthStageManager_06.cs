/*
 * Start restores the 'clearstage4-6' flag and sets the shared enemy HP to 126921. While the public
 * static flag is 1, Update hides completeStage, shows clearMark, saves the flag and enables
 * NextStage 0.1 s later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_06 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_6;

    // Use this for initialization
    void Start()
    {
        clearStageBool04_6 = PlayerPrefs.GetInt("clearstage4-6", 0);

        GameManager.enemyHp = 126921;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_6 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-6", 1);

            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
