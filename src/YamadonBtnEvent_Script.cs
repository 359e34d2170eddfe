/*
 * Buys the ship priced at 68952523554932 water, giving hp 5000000, critical 30, dodge 14 and grade
 * 13. Update disables the button while buySpaceShipNum is 1 or more. A click with enough
 * TotalWater stores the stats and the reduced balance in GameManager and PlayerPrefs and flashes
 * BuyAlarm for a second; otherwise it flashes needMoneyAlarm. SelectBtnEvent_01 returns ownership
 * to 0 when ship hp reaches zero.
 */
using UnityEngine;
using System.Collections;

public class YamadonBtnEvent_Script : MonoBehaviour //야마돈
{
    public UIButton yamadonBtn;
    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    void Start () 
    {
        
    }
    
    void Update () 
    {
        if(GameManager.buySpaceShipNum >= 1)
        {
            yamadonBtn.isEnabled = false;
        }
        else
        {
            yamadonBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        //총 자원의 양이 구매할 수 있는 자원의 양보다 크면 구매가능
        if(GameManager.TotalWater >= 68952523554932)
        {
            //각 스텟 업그레이드
            GameManager.spaceshipHp = 5000000;
            GameManager.spaceshipCritical = 30; 
            GameManager.spaceshipDodge = 14;
            GameManager.CurrentShipGrade = 13;

            // At 1, the ship button scripts' Update methods keep their buttons disabled.
            GameManager.buySpaceShipNum = 1;

            //PlayerPrefs 적용
            PlayerPrefs.SetInt("spaceshipHp", 5000000);
            PlayerPrefs.SetInt("spaceshipCritical", 30);
            PlayerPrefs.SetInt("spaceshipDodge", 14);
            PlayerPrefs.SetInt("currentshipgrade", 13);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);

            //총 자원양에서 사용한 양을 차감하여줌
            GameManager.TotalWater -= 68952523554932;
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm,1f));
            yamadonBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Each call shows obj, then hides it after the wait; two calls close together each hide it on
    /// their own schedule.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
