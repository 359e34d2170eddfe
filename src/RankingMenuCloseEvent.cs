/*
 * Hides the ranking panel and re-enables the six main menu buttons that the menu open handlers
 * disable, so the player can pick another menu.
 */
using UnityEngine;

public class RankingMenuCloseEvent : MonoBehaviour {

    public GameObject rankingMenu;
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

    public void ClickrankingMenuCloseBtn()
    {
        rankingMenu.SetActive(false);
        commandBtn.isEnabled = true;
        UnitBtn.isEnabled = true;
        ShipBtn.isEnabled = true;
        WarBtn.isEnabled = true;
        ItemBtn.isEnabled = true;
        RankBtn.isEnabled = true;
    }
}
