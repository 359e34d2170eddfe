/*
 * Start restores the 'clearstage4-3' flag and sets the shared enemy HP to 108377. Once
 * SelectBtnEvent4_03 sets the flag to 1, Update hides completeStage, shows clearMark and persists
 * the flag.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_03 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_3;

    // Use this for initialization
    void Start()
    {
        clearStageBool04_3 = PlayerPrefs.GetInt("clearstage4-3", 0);

        GameManager.enemyHp = 108377;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_3 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-3", 1);

            // Started anew on every frame while the flag stays 1.
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
