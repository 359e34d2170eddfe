/*
 * Start restores the 'clearstage4-7' flag and sets the shared enemy HP to 133427. While the public
 * static flag is 1, Update hides completeStage, shows clearMark, writes the flag back and enables
 * NextStage 0.1 s later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_07 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_7;

    // Use this for initialization
    void Start()
    {
        clearStageBool04_7 = PlayerPrefs.GetInt("clearstage4-7", 0);

        GameManager.enemyHp = 133427;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_7 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-7", 1);

            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
