/*
 * Sells the grade-4 ship. Update ties the button's enabled state to whether
 * GameManager.buySpaceShipNum is below 1. ClickShipBtn compares TotalWater with the price. On
 * success it sets power, HP, critical, dodge and grade in GameManager and PlayerPrefs, subtracts
 * the price and flashes BuyAlarm; otherwise it flashes needMoneyAlarm.
 */
using UnityEngine;
using System.Collections;

public class CursaewooBtnEvent_Script : MonoBehaviour
{
    public UIButton cursaewooBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // After any purchase sets buySpaceShipNum to 1, this keeps the button off on every later
        // frame.
        if (GameManager.buySpaceShipNum >= 1)
        {
            cursaewooBtn.isEnabled = false;
        }
        else
        {
            cursaewooBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // For example, 75000000 passes this check and becomes 15000000 after the subtraction
        // below.
        if (GameManager.TotalWater >= 60000000)
        {
            GameManager.spaceshipHp = 23000;
            GameManager.spaceshipCritical = 9;
            GameManager.CurrentShipGrade = 4;
            GameManager.spaceshipDodge = 4;
            GameManager.buySpaceShipNum = 1;
            GameManager.spaceshipPower = 4500;

            PlayerPrefs.SetInt("spaceshippower", 4500);
            PlayerPrefs.SetInt("spaceshipHp", 23000);
            PlayerPrefs.SetInt("spaceshipCritical", 9);
            PlayerPrefs.SetInt("spaceshipDodge", 4);
            PlayerPrefs.SetInt("currentshipgrade", 4);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 60000000;
            // Saved as a string so large balances survive a restart unchanged.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            cursaewooBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Shows obj, then hides it after `second` seconds.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
