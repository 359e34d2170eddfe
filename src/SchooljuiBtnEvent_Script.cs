/*
 * Sells the grade-3 ship from a shop button. Update keeps the button disabled whenever the shared
 * buySpaceShipNum is 1 or more. ClickShipBtn checks TotalWater. When it is enough, the stats are
 * written into GameManager and PlayerPrefs, the price is subtracted and BuyAlarm shows for a
 * second; otherwise needMoneyAlarm shows for a second.
 */
using UnityEngine;
using System.Collections;

public class SchooljuiBtnEvent_Script : MonoBehaviour
{
    public UIButton schooljuiBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Because the purchase count is shared, a ship bought from any button disables this one.
        if (GameManager.buySpaceShipNum >= 1)
        {
            schooljuiBtn.isEnabled = false;
        }
        else
        {
            schooljuiBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // For example, 20000000 passes and becomes 5000000 once the price is subtracted.
        if (GameManager.TotalWater >= 15000000)
        {
            GameManager.spaceshipHp = 10000;
            GameManager.spaceshipCritical = 7;
            GameManager.spaceshipDodge = 3;
            GameManager.CurrentShipGrade = 3;
            GameManager.buySpaceShipNum = 1;
            GameManager.spaceshipPower = 2000;

            PlayerPrefs.SetInt("spaceshippower", 2000);
            PlayerPrefs.SetInt("spaceshipHp", 10000);
            PlayerPrefs.SetInt("spaceshipCritical", 7);
            PlayerPrefs.SetInt("spaceshipDodge", 3);
            PlayerPrefs.SetInt("currentshipgrade", 3);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 15000000;
            // Persisted as text because the balance can be larger than an int.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            schooljuiBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1.0f));
        }
    }

    /// <summary>
    /// Shows obj for `second` seconds, then hides it.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
