/*
 * Sells the grade-15 ship from a shop button. Each frame, Update disables the button while the
 * shared GameManager.buySpaceShipNum is at least 1. On click, if TotalWater covers the price, the
 * stats and grade are set in GameManager and saved to PlayerPrefs, the price is taken off and
 * BuyAlarm flashes; otherwise needMoneyAlarm flashes.
 */
using UnityEngine;
using System.Collections;

public class BattlescroojiBtnEvent_Script : MonoBehaviour
{
    public UIButton scroojiBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Every ship button reads the same static, so one purchase locks them all.
        if (GameManager.buySpaceShipNum >= 1)
        {
            scroojiBtn.isEnabled = false;
        }
        else
        {
            scroojiBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // This purchase sets no power; it sets and saves grade 15.
        if (GameManager.TotalWater >= 1396288601987370)
        {
            GameManager.spaceshipHp = 10000000;
            GameManager.spaceshipCritical = 35;
            GameManager.spaceshipDodge = 20;
            GameManager.CurrentShipGrade = 15;
            GameManager.buySpaceShipNum = 1;
            PlayerPrefs.SetInt("spaceshipHp", 10000000);
            PlayerPrefs.SetInt("spaceshipCritical", 35);
            PlayerPrefs.SetInt("spaceshipDodge", 20);
            PlayerPrefs.SetInt("currentshipgrade", 15);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 1396288601987370;
            // The balance is written as decimal text, since it can exceed the int range that
            // PlayerPrefs.SetInt accepts.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            scroojiBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// The alarm stays visible for the given seconds before being hidden again.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
