/*
 * Buys the ship priced at 3405062891602 water, giving hp 1500000, critical 25, dodge 12 and grade
 * 11. Update disables the button whenever buySpaceShipNum is 1 or more. A click either pays,
 * stores the stats in GameManager and PlayerPrefs along with the reduced TotalWater, and flashes
 * BuyAlarm for a second, or flashes needMoneyAlarm. SelectBtnEvent_01 sets ownership back to 0
 * when ship hp reaches zero.
 */
using UnityEngine;
using System.Collections;

public class GardigunBtnEvent_Script : MonoBehaviour //가디건
{
    public UIButton gardigunBtn;
    public GameObject BuyAlarm;
    public GameObject needMoneyAlarm;

    void Start () 
    {
        
    }
    
    void Update () 
    {
        if(GameManager.buySpaceShipNum >= 1)
        {
            gardigunBtn.isEnabled = false;
        }
        else
        {
            gardigunBtn.isEnabled = true;
        }
    }

    public void ClickShipBtn()
    {
        //총 자원의 양이 구매할 수 있는 자원의 양보다 크면 구매가능
        if(GameManager.TotalWater >= 3405062891602)
        {
            //각 스텟 업그레이드
            GameManager.spaceshipHp = 1500000;
            GameManager.spaceshipCritical = 25; 
            GameManager.spaceshipDodge = 12;
            GameManager.CurrentShipGrade = 11;

            // At 1, the ship button scripts' Update methods keep their buttons disabled.
            GameManager.buySpaceShipNum = 1;

            //PlayerPrefs 적용
            PlayerPrefs.SetInt("spaceshipHp", 1500000);
            PlayerPrefs.SetInt("spaceshipCritical", 25);
            PlayerPrefs.SetInt("spaceshipDodge", 12);
            PlayerPrefs.SetInt("currentshipgrade", 11);
            PlayerPrefs.SetInt("buySpaceShipNum", 1);

            //총 자원양에서 사용한 양을 차감하여줌
            GameManager.TotalWater -= 3405062891602;
            PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);

            StartCoroutine(SetActiveObjInSecond(BuyAlarm,1f));
            gardigunBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("show need money");
            StartCoroutine(SetActiveObjInSecond(needMoneyAlarm, 1f));
        }
    }

    /// <summary>
    /// Each call shows obj, then hides it after the wait; overlapping calls each hide it at their
    /// own time.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
