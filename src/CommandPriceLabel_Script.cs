/*
 * Redraws the command upgrade price label every frame, picking a format by the size of the price.
 */
using UnityEngine;

public class CommandPriceLabel_Script : MonoBehaviour {
    public UILabel CommandPriceLabel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        CommandPriceLabel.text = CommandInfo_Script.UpgradePrice.ToString();

        // Each band adds one more four-digit group with its unit character; # placeholders drop
        // leading zeros but keep inner ones, so 10000 shows as 1만0000원 and 123456789 as
        // 1억2345만6789원.
        if (CommandInfo_Script.UpgradePrice < 10000)
        {
            CommandPriceLabel.text = string.Format("{0:####원}", CommandInfo_Script.UpgradePrice);
        }
        else if (CommandInfo_Script.UpgradePrice >= 10000 && CommandInfo_Script.UpgradePrice < 100000000)
        {
            CommandPriceLabel.text = string.Format("{0:####만####원}", CommandInfo_Script.UpgradePrice);
        }
        else if (CommandInfo_Script.UpgradePrice >= 100000000 && CommandInfo_Script.UpgradePrice < 1000000000000)
        {
            CommandPriceLabel.text = string.Format("{0:####억####만####원}", CommandInfo_Script.UpgradePrice);
        }
        else if (CommandInfo_Script.UpgradePrice >= 1000000000000 && CommandInfo_Script.UpgradePrice < 10000000000000000)
        {
            CommandPriceLabel.text = string.Format("{0:####조####억####만####원}", CommandInfo_Script.UpgradePrice);
        }
        else
        {
            CommandPriceLabel.text = string.Format("{0:####경####조####억####만####원}", CommandInfo_Script.UpgradePrice);
        }
    }
}
