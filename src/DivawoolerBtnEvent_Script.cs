/*
 * Sells the grade-7 ship. Update reflects the shared GameManager.buySpaceShipNum in the button's
 * enabled state on every frame. ClickShipBtn either applies power, HP, critical, dodge and grade
 * to GameManager, mirrors them in PlayerPrefs, charges the price and briefly shows BuyAlarm, or
 * briefly shows needMoneyAlarm when TotalWater is too low.
 */
using UnityEngine;
using System.Collections;

public class DivawoolerBtnEvent_Script : MonoBehaviour
{
    public UIButton divawoolerBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Once any ship button has set the count to 1, this button stays disabled.
        if (GameManager.buySpaceShipNum >= 1)
        {
            divawoolerBtn.isEnabled = false;
        }
        else
        {
            divawoolerBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // For example, 1500000000 passes this check and leaves 420000000 after the purchase.
        if (GameManager.TotalWater >= 1080000000)
        {
            GameManager.spaceshipHp = 150000;
            GameManager.spaceshipCritical = 15;
            GameManager.spaceshipDodge = 9;
            GameManager.CurrentShipGrade = 7;
            GameManager.buySpaceShipNum = 1;
            GameManager.spaceshipPower = 13000;

            PlayerPrefs.SetInt("spaceshippower", 13000);
            PlayerPrefs.SetInt("spaceshipHp", 150000);
            PlayerPrefs.SetInt("spaceshipCritical", 15);
            PlayerPrefs.SetInt("spaceshipDodge", 9);
            PlayerPrefs.SetInt("currentshipgrade", 7);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 1080000000;
            // Saved as a string because PlayerPrefs.SetInt cannot hold totals this large.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            divawoolerBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Shows obj for the given seconds, then hides it.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
