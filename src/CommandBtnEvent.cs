/*
 * Shows the command menu on click and disables all six assigned buttons, commandBtn included,
 * until CommandMenuCloseEvent re-enables them.
 */
using UnityEngine;

public class CommandBtnEvent : MonoBehaviour {

	public GameObject commandMenu;
	public UIButton commandBtn;
	public UIButton UnitBtn;
	public UIButton ShipBtn;
	public UIButton WarBtn;
	public UIButton ItemBtn;
	public UIButton RankBtn;

	// Use this for initialization
	void Start () {

		// The menu starts hidden, so it appears only after a click.
		commandMenu.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickCommandMenuBtn()
	{
		commandMenu.SetActive (true);
		commandBtn.isEnabled = false;
		UnitBtn.isEnabled = false;
		ShipBtn.isEnabled = false;
		WarBtn.isEnabled = false;
		ItemBtn.isEnabled = false;
		RankBtn.isEnabled = false;
	}
}
