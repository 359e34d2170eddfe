/*
 * Buys the ship priced at 37366945313 water, giving hp 300000, critical 17, dodge 10 and grade 8.
 * Update keeps the button off while a ship is owned (buySpaceShipNum 1 or more). On a click with
 * enough TotalWater, it writes the stats to GameManager and PlayerPrefs, subtracts and saves the
 * price, and shows BuyAlarm for a second; otherwise it shows needMoneyAlarm. SelectBtnEvent_01
 * clears ownership when ship hp reaches zero.
 */
using UnityEngine;
using System.Collections;

public class SabetBtnEvent_Script : MonoBehaviour //사베트
{
    public UIButton sabetBtn;
    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    void Start () 
    {
        
    }
    
    void Update () 
    {
        if(GameManager.buySpaceShipNum >= 1)
        {
            sabetBtn.isEnabled = false;
        }
        else
        {
            sabetBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        //총 자원의 양이 구매할 수 있는 자원의 양보다 크면 구매가능
        if(GameManager.TotalWater >= 37366945313)
        {
            //각 스텟 업그레이드
            GameManager.spaceshipHp = 300000;
            GameManager.spaceshipCritical = 17; 
            GameManager.spaceshipDodge = 10;
            GameManager.CurrentShipGrade = 8;

            // Once this is 1, the ship button scripts' Update methods disable their buttons.
            GameManager.buySpaceShipNum = 1;

            //PlayerPrefs 적용
            PlayerPrefs.SetInt("spaceshipHp", 300000);
            PlayerPrefs.SetInt("spaceshipCritical", 17);
            PlayerPrefs.SetInt("spaceshipDodge", 10);
            PlayerPrefs.SetInt("currentshipgrade", 8);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);

            //총 자원양에서 사용한 양을 차감하여줌
            GameManager.TotalWater -= 37366945313;
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm,1f));
            sabetBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Overlapping calls run on their own, so an earlier call can hide obj while a later one still
    /// waits.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
