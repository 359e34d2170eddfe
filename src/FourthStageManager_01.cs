/*
 * Start restores the 'clearstage4-1' flag and sets the shared enemy HP to 96827. Once
 * SelectBtnEvent4_01 sets the flag to 1 on the kill, Update hides completeStage, shows clearMark
 * and saves the flag.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_01 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_1;
    
    // Use this for initialization
    void Start()
    {
        clearStageBool04_1 = PlayerPrefs.GetInt("clearstage4-1", 0);

        GameManager.enemyHp = 96827;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_1 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-1", 1);

            // Started again on every frame while the flag is 1.
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
