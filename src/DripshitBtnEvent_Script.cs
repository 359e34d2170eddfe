/*
 * Sells the grade-6 ship from a shop button. Update disables the button while
 * GameManager.buySpaceShipNum is at least 1, and that count is shared by every ship button. On
 * click, a sufficient TotalWater buys the ship: its stats are written to GameManager and
 * PlayerPrefs, the price is deducted and BuyAlarm flashes. A short balance flashes needMoneyAlarm
 * instead.
 */
using UnityEngine;
using System.Collections;

public class DripshitBtnEvent_Script : MonoBehaviour
{
    public UIButton dripshitBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so the button follows the shared purchase count
        // immediately.
        if (GameManager.buySpaceShipNum >= 1)
        {
            dripshitBtn.isEnabled = false;
        }
        else
        {
            dripshitBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // Worked case: a balance of 600000000 passes and becomes 60000000.
        if (GameManager.TotalWater >= 540000000)
        {
            GameManager.spaceshipHp = 85000;
            GameManager.spaceshipCritical = 13;
            GameManager.spaceshipDodge = 7;
            GameManager.CurrentShipGrade = 6;
            GameManager.buySpaceShipNum = 1;
            GameManager.spaceshipPower = 10000;

            PlayerPrefs.SetInt("spaceshippower", 10000);
            PlayerPrefs.SetInt("spaceshipHp", 85000);
            PlayerPrefs.SetInt("spaceshipCritical", 13);
            PlayerPrefs.SetInt("spaceshipDodge", 7);
            PlayerPrefs.SetInt("currentshipgrade", 6);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 540000000;
            // The new balance is persisted as text so the next session can read it back in full.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            dripshitBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Turns obj on, waits `second` seconds, then turns it off.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
