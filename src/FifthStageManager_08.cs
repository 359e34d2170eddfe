/*
 * Reads the saved clear flag and sets GameManager.enemyHp to 199307 on start. While the flag is 1,
 * every frame hides completeStage, shows clearMark, saves the flag under "clearstage5-8" and shows
 * NextStage 0.1 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FifthStageManager_08 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;
    /// <summary>
    /// Public and static, so any class can mark this stage cleared by setting it to 1.
    /// </summary>
    public static int clearStageBool05_8 = 0;

    // Start is called before the first frame update
    void Start()
    {
        clearStageBool05_8 = PlayerPrefs.GetInt("clearstage5-8", 0);

        GameManager.enemyHp = 199307;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool05_8 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage5-8", 1);
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
