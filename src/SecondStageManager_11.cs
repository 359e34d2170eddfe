/*
 * Start loads this stage's clear flag from PlayerPrefs and sets the enemy hp; whenever the public
 * static flag is 1, Update hides completeStage, shows clearMark, saves the flag and activates
 * NextStage 0.1 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SecondStageManager_11 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;

    public GameObject clearMark;
    public static int clearStageBool02_11;

    void Start()
    {
        clearStageBool02_11 = PlayerPrefs.GetInt("clearstage2-11", 0);
        GameManager.enemyHp = 48841;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool02_11 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage2-11", 1);
            StartCoroutine(GoNextStage());
        }
    }

    private IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
