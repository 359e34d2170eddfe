/*
 * Opens the unit panel and disables the six main menu buttons so no other menu opens over it,
 * until UnitMenuCloseEvent re-enables them.
 */
using UnityEngine;

public class UnitMenuBtnEvent: MonoBehaviour {

    public GameObject UnitMenu;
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

    public void clickUnitMenuBtn()
    {
        UnitMenu.SetActive(true);
        commandBtn.isEnabled = false;
        UnitBtn.isEnabled = false;
        ShipBtn.isEnabled = false;
        WarBtn.isEnabled = false;
        ItemBtn.isEnabled = false;
        RankBtn.isEnabled = false;
    }

    
}
