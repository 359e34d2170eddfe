/*
 * Sells the grade-5 ship from a shop button. Update disables the button every frame once the
 * shared buySpaceShipNum is 1 or more. ClickShipBtn checks TotalWater and, if the balance is
 * enough, sets the ship's stats in GameManager and PlayerPrefs, deducts the price and shows
 * BuyAlarm for a second; otherwise it shows needMoneyAlarm for a second.
 */
using UnityEngine;
using System.Collections;

public class CyansbaetsalBtnEvent_Script : MonoBehaviour
{
    public UIButton cyansbatsalBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Because the flag is shared by all ship buttons, buying any ship locks this one too.
        if (GameManager.buySpaceShipNum >= 1)
        {
            cyansbatsalBtn.isEnabled = false;
        }
        else
        {
            cyansbatsalBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // The check uses >=, so exactly 180000000 is enough: 200000000 would drop to 20000000.
        if (GameManager.TotalWater >= 180000000)
        {
            GameManager.spaceshipHp = 55000;
            GameManager.spaceshipCritical = 11;
            GameManager.spaceshipDodge = 5;
            GameManager.CurrentShipGrade = 5;
            GameManager.buySpaceShipNum = 1;
            GameManager.spaceshipPower = 8500;

            PlayerPrefs.SetInt("spaceshippower", 8500);
            PlayerPrefs.SetInt("spaceshipHp", 55000);
            PlayerPrefs.SetInt("spaceshipCritical", 11);
            PlayerPrefs.SetInt("spaceshipDodge", 5);
            PlayerPrefs.SetInt("currentshipgrade", 5);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 180000000;
            // The balance is kept as text because its size can pass the int range.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            cyansbatsalBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Coroutine that makes obj visible for `second` seconds.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
