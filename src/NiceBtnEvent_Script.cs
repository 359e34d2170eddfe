/*
 * Sells the grade-1 ship. Update disables the button every frame once the shared
 * GameManager.buySpaceShipNum reaches 1. ClickShipBtn checks TotalWater against the price. It then
 * either sets power, HP, critical, dodge and grade in GameManager and PlayerPrefs, deducts the
 * price and flashes BuyAlarm, or flashes needMoneyAlarm.
 */
using UnityEngine;
using System.Collections;

public class NiceBtnEvent_Script : MonoBehaviour
{
    public UIButton niceBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Any ship button setting the count to 1 makes this button unusable from then on.
        if (GameManager.buySpaceShipNum >= 1)
        {
            niceBtn.isEnabled = false;
        }
        else
        {
            niceBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // The check uses >=, so exactly 700000 buys the ship and leaves 0, while 699999 shows the
        // need-money alarm.
        if (GameManager.TotalWater >= 700000)
        {
            GameManager.spaceshipHp = 2500;
            GameManager.spaceshipCritical = 3;
            GameManager.spaceshipDodge = 2;
            GameManager.buySpaceShipNum = 1;
            GameManager.CurrentShipGrade = 1;
            GameManager.spaceshipPower = 300;

            PlayerPrefs.SetInt("spaceshippower", 300);
            PlayerPrefs.SetInt("spaceshipHp", 2500);
            PlayerPrefs.SetInt("spaceshipCritical", 3);
            PlayerPrefs.SetInt("spaceshipDodge", 2);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            PlayerPrefs.SetInt("currentshipgrade", 1);
            GameManager.TotalWater -= 700000;
            // The balance is written as a string because it can exceed int.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            niceBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Shows the alarm object for `second` seconds.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
