/*
 * Hides the command menu and re-enables the six buttons, undoing CommandBtnEvent's click; both
 * scripts need the same buttons assigned for their states to match.
 */
using UnityEngine;

public class CommandMenuCloseEvent : MonoBehaviour {

	public GameObject commandMenu;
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

	public void ClickCommandMenuCloseBtn()
	{
		commandMenu.SetActive (false);
		commandBtn.isEnabled = true;
		UnitBtn.isEnabled = true;
		ShipBtn.isEnabled = true;
		WarBtn.isEnabled = true;
		ItemBtn.isEnabled = true;
		RankBtn.isEnabled = true;
	}
}
