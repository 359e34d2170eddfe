/*
 * Loads stage 3-1's clear flag and sets GameManager.enemyHp to 61529 for SelectBtnEvent3_01 to
 * reduce. Once the flag is 1, Update hides completeStage, shows clearMark, saves the flag and
 * shows NextStage 0.1 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThirdStageManager_01 : MonoBehaviour
{

    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;
    public static int clearStageBool03_1;

    // Use this for initialization
    void Start()
    {
        clearStageBool03_1 = PlayerPrefs.GetInt("clearstage3-1", 0);
        GameManager.enemyHp = 61529;
    }

    // Update is called once per frame
    void Update()
    {
        // This repeats every frame while the flag is set, each time saving again and starting
        // another coroutine.
        if (clearStageBool03_1 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage3-1", 1);
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
