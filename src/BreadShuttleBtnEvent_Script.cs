/*
 * Buys the ship priced at 756680642578 water. Update enables the button only while no ship is
 * owned (buySpaceShipNum below 1). ClickShipBtn either pays, writes hp 1000000, critical 22, dodge
 * 10 and grade 10 to GameManager and PlayerPrefs, and shows BuyAlarm for a second, or shows
 * needMoneyAlarm for a second. SelectBtnEvent_01 clears ownership when ship hp reaches zero, and
 * this button turns on again.
 */
using UnityEngine;
using System.Collections;

public class BreadShuttleBtnEvent_Script : MonoBehaviour
//↓ 자동전투기 구매
{
    public UIButton breadshuttleBtn;
    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    void Start () 
    {
        
    }
    
    void Update () 
    {
        if(GameManager.buySpaceShipNum >= 1)
        {
            breadshuttleBtn.isEnabled = false;
        }
        else
        {
            breadshuttleBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        //총 자원의 양이 구매할 수 있는 자원의 양보다 크면 구매가능
        if(GameManager.TotalWater >= 756680642578)
        {
            //각 스텟 업그레이드
            GameManager.spaceshipHp = 1000000;
            GameManager.spaceshipCritical = 22; 
            GameManager.spaceshipDodge = 10;
            GameManager.CurrentShipGrade = 10;

            // Setting ownership to 1 makes the ship button scripts' Update disable their buttons
            // from the next frame.
            GameManager.buySpaceShipNum = 1;

            //PlayerPrefs 적용
            PlayerPrefs.SetInt("spaceshipHp", 1000000);
            PlayerPrefs.SetInt("spaceshipCritical", 22);
            PlayerPrefs.SetInt("spaceshipDodge", 10);
            PlayerPrefs.SetInt("currentshipgrade", 10);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);

            //총 자원양에서 사용한 양을 차감하여줌
            GameManager.TotalWater -= 756680642578;
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm,1f));
            breadshuttleBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Each call shows obj, then hides it after the wait; two calls close together each hide it at
    /// their own time.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
