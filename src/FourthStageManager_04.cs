/*
 * Start restores the 'clearstage4-4' flag and sets the shared enemy HP to 114395. While the public
 * static flag is 1, Update hides completeStage, shows clearMark, saves the flag and, through a
 * coroutine, enables NextStage 0.1 s later.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_04 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_4;

    // Use this for initialization
    void Start()
    {
        clearStageBool04_4 = PlayerPrefs.GetInt("clearstage4-4", 0);

        GameManager.enemyHp = 114395;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_4 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-4", 1);

            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
