/*
 * Hides the unit panel and re-enables the six main menu buttons that UnitMenuBtnEvent disabled;
 * the handler clickSpawnerCloseBtn is what closes UnitMenu.
 */
using UnityEngine;

public class UnitMenuCloseEvent : MonoBehaviour {

    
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
    

  public void clickSpawnerCloseBtn()
  {
        UnitMenu.SetActive(false);
        commandBtn.isEnabled = true;
        UnitBtn.isEnabled = true;
        ShipBtn.isEnabled = true;
        WarBtn.isEnabled = true;
        ItemBtn.isEnabled = true;
        RankBtn.isEnabled = true;
    }
}
