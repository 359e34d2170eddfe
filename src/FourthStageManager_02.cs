/*
 * Start restores the 'clearstage4-2' flag and sets the shared enemy HP to 102521. After
 * SelectBtnEvent4_02 raises the flag on the kill, Update swaps completeStage for clearMark and
 * saves the flag.
 */
using UnityEngine;
using System.Collections;

public class FourthStageManager_02 : MonoBehaviour
{
    public GameObject completeStage;
    public GameObject NextStage;
    public GameObject clearMark;

    public static int clearStageBool04_2;

    // Use this for initialization
    void Start()
    {
        clearStageBool04_2 = PlayerPrefs.GetInt("clearstage4-2", 0);

        GameManager.enemyHp = 102521;
    }

    // Update is called once per frame
    void Update()
    {
        if (clearStageBool04_2 == 1)
        {
            completeStage.SetActive(false);
            clearMark.SetActive(true);
            PlayerPrefs.SetInt("clearstage4-2", 1);

            // Each run enables NextStage 0.1 seconds after it starts.
            StartCoroutine(GoNextStage());
        }
    }

    IEnumerator GoNextStage()
    {
        yield return new WaitForSeconds(0.1f);
        NextStage.SetActive(true);
    }
}
