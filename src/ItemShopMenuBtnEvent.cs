/*
 * Shows ShopMenu on click and disables the same six buttons as CommandBtnEvent, so they stay
 * unusable until some other script re-enables them.
 */
using UnityEngine;

public class ItemShopMenuBtnEvent : MonoBehaviour {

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

	public void ClickShopMenuBtn()
	{
		ShopMenu.SetActive(true);
		commandBtn.isEnabled = false;
		UnitBtn.isEnabled = false;
		ShipBtn.isEnabled = false;
		WarBtn.isEnabled = false;
		ItemBtn.isEnabled = false;
		RankBtn.isEnabled = false;
	}
}
