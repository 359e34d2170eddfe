/*
 * Buys one fixed ship with water. Each frame, Update disables the button while
 * GameManager.buySpaceShipNum is 1 or more. ClickShipBtn checks TotalWater against the price. If
 * there is enough, it sets the ship's hp, critical, dodge and grade, marks a ship as owned, saves
 * all of it to PlayerPrefs and shows BuyAlarm for one second; if not, it shows needMoneyAlarm.
 * SelectBtnEvent_01 puts ownership back to 0 when ship hp reaches zero, which enables the button
 * again.
 */
using UnityEngine;
using System.Collections;

public class BoyscoutBtnEvent_Script : MonoBehaviour 
//↓ 자동전투기 구매
{
    public UIButton boyscoutBtn;
    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    void Start () 
    {
        
    }
    
    void Update () 
    {
        if(GameManager.buySpaceShipNum >= 1)
        {
            boyscoutBtn.isEnabled = false;
        }
        else
        {
            boyscoutBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        //총 자원의 양이 구매할 수 있는 자원의 양보다 크면 구매가능
        if(GameManager.TotalWater >= 168151253906)
        {
            //각 스텟 업그레이드
            GameManager.spaceshipHp = 500000;
            GameManager.spaceshipCritical = 20; 
            GameManager.spaceshipDodge = 10;
            GameManager.CurrentShipGrade = 9;

            // Once this is 1, the Update of the ship button scripts keeps their buttons disabled.
            GameManager.buySpaceShipNum = 1;

            //PlayerPrefs 적용
            PlayerPrefs.SetInt("spaceshipHp", 500000);
            PlayerPrefs.SetInt("spaceshipCritical", 20);
            PlayerPrefs.SetInt("spaceshipDodge", 10);
            PlayerPrefs.SetInt("currentshipgrade", 9);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);

            //총 자원양에서 사용한 양을 차감하여줌
            GameManager.TotalWater -= 168151253906;
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm,1f));
            boyscoutBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Overlapping calls run on their own, so an earlier call can hide obj while a later one is
    /// still waiting.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
