/*
 * Plays a short intro before the boss fight. Start disables fourteen battle menu buttons. Each
 * left mouse press then moves the sprite on, first to scean_1 and then to scean_2, and the third
 * press enables all fourteen buttons again and deactivates this object.
 */
using UnityEngine;

public class WhoowanAniScript : MonoBehaviour {


	//BattleMenu 버튼들
	public UIButton warBtn01;
	public UIButton warBtn02;
	public UIButton warBtn03;
	public UIButton warBtn04;
	public UIButton warBtn05;
	public UIButton warBtn06;
	public UIButton warBtn07;
	public UIButton warBtn08;
	public UIButton closeBtn;
	public UIButton criticalBtn;
	public UIButton HealBtn;
	public UIButton NextBtn;
	public UIButton PreviousBtn;
	public UIButton woowhanBtn;


	private UISprite AniSp;
	/// <summary>
	/// Counts presses: 0 and 1 pick the next frame, and any higher value ends the intro.
	/// </summary>
	private int clickNum;

	// Use this for initialization
	void Start () {
		AniSp = this.gameObject.GetComponent<UISprite> ();
		clickNum = 0;

		warBtn01.isEnabled = false;
		warBtn02.isEnabled = false;
		warBtn03.isEnabled = false;
		warBtn04.isEnabled = false;
		warBtn05.isEnabled = false;
		warBtn06.isEnabled = false;
		warBtn07.isEnabled = false;
		warBtn08.isEnabled = false;
		closeBtn.isEnabled = false;
		criticalBtn.isEnabled = false;				
		HealBtn.isEnabled = false;
		NextBtn.isEnabled = false;
		PreviousBtn.isEnabled = false;
		woowhanBtn.isEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Only the frame of the press counts, so holding the button down advances just one step.
		if (Input.GetMouseButtonDown(0)) {

			switch (clickNum) {
			case 0:
				AniSp.spriteName = "scean_1";
				clickNum++;
				break;

			case 1:
				AniSp.spriteName = "scean_2";
				clickNum ++;
				break;
			default : 
				warBtn01.isEnabled = true;
				warBtn02.isEnabled = true;
				warBtn03.isEnabled = true;
				warBtn04.isEnabled = true;
				warBtn05.isEnabled = true;
				warBtn06.isEnabled = true;
				warBtn07.isEnabled = true;
				warBtn08.isEnabled = true;
				closeBtn.isEnabled = true;
				criticalBtn.isEnabled = true;				
				HealBtn.isEnabled = true;
				NextBtn.isEnabled = true;
				PreviousBtn.isEnabled = true;
				woowhanBtn.isEnabled = true;

				// Deactivating the object stops Update, so no later click reaches this switch.
				this.gameObject.SetActive(false);
				clickNum = 3;
				break;

			}
		
		}

	
	}
}
