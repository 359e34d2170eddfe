/*
 * Sells one ship from a shop button. Update greys the button out every frame while
 * GameManager.buySpaceShipNum is 1 or more. ClickShipBtn checks TotalWater against the price,
 * writes the ship's stats to GameManager and PlayerPrefs, deducts the price and flashes BuyAlarm,
 * or flashes needMoneyAlarm when the balance is short.
 */
using UnityEngine;
using System.Collections;

public class AbitamBtnEvent_Script : MonoBehaviour
{
    public UIButton abitamBtn;

    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // buySpaceShipNum is a shared static that the other ship buttons also set, so a purchase
        // from any of them disables this button as well.
        if (GameManager.buySpaceShipNum >= 1)
        {
            abitamBtn.isEnabled = false;
        }
        else
        {
            abitamBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        // This purchase sets no power; it sets and saves grade 12.
        if (GameManager.TotalWater >= 15322783012207)
        {
            GameManager.spaceshipHp = 3000000;
            GameManager.spaceshipCritical = 28;
            GameManager.spaceshipDodge = 13;
            GameManager.CurrentShipGrade = 12;
            GameManager.buySpaceShipNum = 1;
            PlayerPrefs.SetInt("spaceshipHp", 3000000);
            PlayerPrefs.SetInt("spaceshipCritical", 28);
            PlayerPrefs.SetInt("spaceshipDodge", 13);
            PlayerPrefs.SetInt("currentshipgrade", 12);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);
            GameManager.TotalWater -= 15322783012207;
            // The balance is saved as text because totals this large do not fit
            // PlayerPrefs.SetInt's int range.
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm, 1.0f));
            // 버튼 꺼짐
            abitamBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Shows obj, waits the given seconds, then hides it. If two calls overlap, the first one to
    /// finish hides obj early.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
