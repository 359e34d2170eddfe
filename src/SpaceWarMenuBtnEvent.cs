/*
 * Opens the space war panel only when at least one spaceship has been bought; otherwise it flashes
 * an alarm for one second. On open it activates the seven war buttons and the event button, hides
 * the lose alarm, locks the six main menu buttons and pauses background sound, all of which
 * SpaceWarMenuCloseEvent reverses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpaceWarMenuBtnEvent : MonoBehaviour {

    public GameObject spacewarMenu;
    public UIButton commandBtn;
    public UIButton UnitBtn;
    public UIButton ShipBtn;
    public UIButton WarBtn;
    public UIButton ItemBtn;
    public UIButton RankBtn;
    public GameObject SpaceWarBtnEvent01;
    public GameObject SpaceWarBtnEvent02;
    public GameObject SpaceWarBtnEvent03;
    public GameObject SpaceWarBtnEvent04;
    public GameObject SpaceWarBtnEvent05;
    public GameObject SpaceWarBtnEvent06;
    public GameObject SpaceWarBtnEvent07;
    public GameObject EventWarBtn;
    public GameObject NeedSpaceShipAlarm;
    public GameObject LoseAlarm;
    public AudioSource sound_back;

    public GameObject FirstShowImg;
    
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    public void ClickspacewarMenuBtn()
    {
        if(GameManager.buySpaceShipNum > 0)
        {
            // The flag is set to 1 and saved the first time the image is shown; any open with a
            // positive flag hides the image instead.
            if(GameManager.showFirstImgNum <= 0)
            {
                GameManager.showFirstImgNum = 1;
                PlayerPrefs.SetInt("showfirstimgnum", GameManager.showFirstImgNum);
                FirstShowImg.SetActive(true);
                Debug.Log("save show first");
            }
            else
            {
                FirstShowImg.SetActive(false);
            }

            spacewarMenu.SetActive(true);
            SpaceWarBtnEvent01.SetActive(true);
            SpaceWarBtnEvent02.SetActive(true);
            SpaceWarBtnEvent03.SetActive(true);
            SpaceWarBtnEvent04.SetActive(true);
            SpaceWarBtnEvent05.SetActive(true);
            SpaceWarBtnEvent06.SetActive(true);
            SpaceWarBtnEvent07.SetActive(true);
            EventWarBtn.SetActive(true);
            // Hidden on each open so the panel starts without it.
            LoseAlarm.SetActive(false);
            commandBtn.isEnabled = false;
            UnitBtn.isEnabled = false;
            ShipBtn.isEnabled = false;
            WarBtn.isEnabled = false;
            ItemBtn.isEnabled = false;
            RankBtn.isEnabled = false;
            sound_back.Pause();
        }
        else
        {
            Debug.Log("need SpaceShip");
            StartCoroutine(SetActiveObjInSecond(NeedSpaceShipAlarm, 1f));
        }
    }

    /// <summary>
    /// Shows obj, waits the given seconds, then hides it; running as a coroutine lets the click
    /// handler return at once.
    /// </summary>
    IEnumerator SetActiveObjInSecond(GameObject obj, float second)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(second);
        obj.SetActive(false);
    }
}
