/*
 * Opens the spaceship panel and disables the six main menu buttons so no other menu can open over
 * it; SpaceShipMenuCloseEvent undoes both steps.
 */
using UnityEngine;

public class SpaceShipMenuBtnEvent : MonoBehaviour {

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

    public void ClickspaceshipMenuBtn()
    {
        spaceshipMenu.SetActive(true);
        commandBtn.isEnabled = false;
        UnitBtn.isEnabled = false;
        ShipBtn.isEnabled = false;
        WarBtn.isEnabled = false;
        ItemBtn.isEnabled = false;
        RankBtn.isEnabled = false;
    }

   
}
