/*
 * Hides the spaceship panel and re-enables the six main menu buttons that SpaceShipMenuBtnEvent
 * disabled when it was opened.
 */
using UnityEngine;

public class SpaceShipMenuCloseEvent : MonoBehaviour {

    public GameObject spaceshipMenu;
    public UIButton commandBtn;
    public UIButton UnitBtn;
    public UIButton ShipBtn;
    public UIButton WarBtn;
    public UIButton ItemBtn;
    public UIButton RankBtn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ClickspaceshipMenuCloseBtn()
    {
        spaceshipMenu.SetActive(false);
        commandBtn.isEnabled = true;
        UnitBtn.isEnabled = true;
        ShipBtn.isEnabled = true;
        WarBtn.isEnabled = true;
        ItemBtn.isEnabled = true;
        RankBtn.isEnabled = true;
    }
}
