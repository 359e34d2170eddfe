/*
 * Hides the item shop panel and re-enables the six main menu buttons, which the menu open handlers
 * disable while a panel is up, so the player can choose another menu.
 */
using UnityEngine;

public class ItemShopMenuCloseEvent : MonoBehaviour {

    public GameObject ShopMenu;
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

    public void ClickShopMenuCloseBtn()
    {
        ShopMenu.SetActive(false);
        commandBtn.isEnabled = true;
        UnitBtn.isEnabled = true;
        ShipBtn.isEnabled = true;
        WarBtn.isEnabled = true;
        ItemBtn.isEnabled = true;
        RankBtn.isEnabled = true;
    }
}
