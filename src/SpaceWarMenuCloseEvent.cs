/*
 * Closes the space war panel: hides it along with the seven war buttons and the event button,
 * re-enables the six main menu buttons and plays the background sound that the open handler
 * paused.
 */
using UnityEngine;

public class SpaceWarMenuCloseEvent : MonoBehaviour {

    public GameObject spacewarMenu;
    public GameObject SpaceWarBtnEvent01;
    public GameObject SpaceWarBtnEvent02;
    public GameObject SpaceWarBtnEvent03;
    public GameObject SpaceWarBtnEvent04;
    public GameObject SpaceWarBtnEvent05;
    public GameObject SpaceWarBtnEvent06;
    public GameObject SpaceWarBtnEvent07;
    public GameObject EventWarBtn;
    public UIButton commandBtn;
    public UIButton UnitBtn;
    public UIButton ShipBtn;
    public UIButton WarBtn;
    public UIButton ItemBtn;
    public UIButton RankBtn;
    public AudioSource sound_back;

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    public void ClickspacewarMenuCloseBtn()
    {
        // These are the same objects SpaceWarMenuBtnEvent activates; both scripts need the same
        // scene objects assigned for opening and closing to match.
        spacewarMenu.SetActive(false);
        SpaceWarBtnEvent01.SetActive(false);
        SpaceWarBtnEvent02.SetActive(false);
        SpaceWarBtnEvent03.SetActive(false);
        SpaceWarBtnEvent04.SetActive(false);
        SpaceWarBtnEvent05.SetActive(false);
        SpaceWarBtnEvent06.SetActive(false);
        SpaceWarBtnEvent07.SetActive(false);
        EventWarBtn.SetActive(false);
        commandBtn.isEnabled = true;
        UnitBtn.isEnabled = true;
        ShipBtn.isEnabled = true;
        WarBtn.isEnabled = true;
        ItemBtn.isEnabled = true;
        RankBtn.isEnabled = true;
        sound_back.Play();
    }
}
