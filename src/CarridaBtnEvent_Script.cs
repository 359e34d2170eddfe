/*
 * Buys the ship priced at 310286355997192 water, giving hp 7000000, critical 32, dodge 15 and
 * grade 14. Update keeps the button disabled while buySpaceShipNum is 1 or more. A successful
 * click copies the stats into GameManager, saves them and the reduced TotalWater to PlayerPrefs,
 * and flashes BuyAlarm; a short balance flashes needMoneyAlarm. SelectBtnEvent_01 resets ownership
 * to 0 when ship hp reaches zero.
 */
using UnityEngine;
using System.Collections;

public class CarridaBtnEvent_Script : MonoBehaviour //카리다
{
    public UIButton carridaBtn;
    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    void Start () 
    {
        
    }
    
    void Update () 
    {
        if(GameManager.buySpaceShipNum >= 1)
        {
            carridaBtn.isEnabled = false;
        }
        else
        {
            carridaBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        //총 자원의 양이 구매할 수 있는 자원의 양보다 크면 구매가능
        if(GameManager.TotalWater >= 310286355997192)
        {
            //각 스텟 업그레이드
            GameManager.spaceshipHp = 7000000;
            GameManager.spaceshipCritical = 32; 
            GameManager.spaceshipDodge = 15;
            GameManager.CurrentShipGrade = 14;

            // With this at 1, the ship button scripts' Update methods disable their buttons.
            GameManager.buySpaceShipNum = 1;

            //PlayerPrefs 적용
            PlayerPrefs.SetInt("spaceshipHp", 7000000);
            PlayerPrefs.SetInt("spaceshipCritical", 32);
            PlayerPrefs.SetInt("spaceshipDodge", 15);
            PlayerPrefs.SetInt("currentshipgrade", 14);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);

            //총 자원양에서 사용한 양을 차감하여줌
            GameManager.TotalWater -= 310286355997192;
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm,1f));
            carridaBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Overlapping calls each hide obj on their own schedule, so an earlier one can hide it while a
    /// later one waits.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
