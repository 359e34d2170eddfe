/*
 * Sells the grade-2 ship. Update keeps the button disabled once any ship has been bought, going by
 * the shared buySpaceShipNum. ClickShipBtn either applies power, HP, critical and dodge to
 * GameManager and PlayerPrefs, charges the price and briefly shows BuyAlarm, or briefly shows
 * needMoneyAlarm.
 */
using UnityEngine;
using System.Collections;

public class BalkiriBtnEvent_Script : MonoBehaviour
{
    public UIButton balkiriBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Because this is re-evaluated every frame, the button comes back on if buySpaceShipNum is
        // ever set below 1 elsewhere.
        if (GameManager.buySpaceShipNum >= 1)
        {
            balkiriBtn.isEnabled = false;
        }
        else
        {
            balkiriBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // The test is >=, so a balance of exactly 5000000 buys the ship and leaves TotalWater at
        // 0.
        if (GameManager.TotalWater >= 5000000)
        {
            GameManager.spaceshipHp = 5000;
            GameManager.spaceshipCritical = 5;
            GameManager.spaceshipDodge = 3;
            GameManager.CurrentShipGrade = 2;
            GameManager.buySpaceShipNum = 1;
            GameManager.spaceshipPower = 1000;

            PlayerPrefs.SetInt("spaceshippower", 1000);
            PlayerPrefs.SetInt("spaceshipHp", 5000);
            PlayerPrefs.SetInt("spaceshipCritical", 5);
            PlayerPrefs.SetInt("spaceshipDodge", 3);
            PlayerPrefs.SetInt("currentshipgrade", 2);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 5000000;
            // Stored as a string, for example "200000" after buying from 5200000.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            balkiriBtn.isEnabled = false;
        }
        else
        { // need money alarm
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Turns obj on for the given seconds, then off.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
