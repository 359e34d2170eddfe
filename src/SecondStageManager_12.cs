/*
 * Start restores this stage's clear flag from PlayerPrefs, defaulting to 0, and sets the enemy hp;
 * while the static flag is 1, Update hides completeStage, shows clearMark, saves the flag and
 * activates NextStage after a 0.1 second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SecondStageManager_12 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;

    public GameObject clearMark;
    public static int clearStageBool02_12;


    void Start()
    {
        clearStageBool02_12 = PlayerPrefs.GetInt("clearstage2-12", 0);
        GameManager.enemyHp = 52907;
    }

    void Update()
    {
        if (clearStageBool02_12 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage2-12", 1);
            StartCoroutine(GoNextStage());
        }
    }

    private IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
