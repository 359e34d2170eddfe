/*
 * Shows GameManager.SecondWater in Korean units of 10000 every frame. While
 * MonsterScript.liveMonster is true it shows half the value in red; otherwise it shows the full
 * value in green. Start sets green so the label begins green before the first Update.
 */
using UnityEngine;

public class SecondWaterLabel_Script : MonoBehaviour {

	public UILabel secondWaterNumLabel;
	void Start () {
		secondWaterNumLabel.color = Color.green;
	}
	
	void Update () {
		if(MonsterScript.liveMonster)
		{
			// Integer division drops the remainder, so the default 500 shows as 250 and 501 also
			// shows as 250.
			long a = GameManager.SecondWater/2;
			secondWaterNumLabel.color = Color.red;
			// The halved value goes through the same magnitude bands as the full value below, so
			// 30000 shows as "1만5000원".
			if(a < 10000)
			{
				secondWaterNumLabel.text = string.Format("{0:####원}",a);
			}
			else if(a >= 10000 && a < 100000000)
			{
				secondWaterNumLabel.text = string.Format("{0:####만####원}",a);
			}
			else if(a >= 100000000 && a < 1000000000000)
			{
				secondWaterNumLabel.text = string.Format("{0:####억####만####원}",a);
			}
			else if(a >= 1000000000000 && a < 10000000000000000)
			{
				secondWaterNumLabel.text = string.Format("{0:####조####억####만####원}",a);
			}
			else 
			{
				secondWaterNumLabel.text = string.Format("{0:####경####조####억####만####원}",a);;
			}
		}
		else
		{
			secondWaterNumLabel.color = Color.green;
			// Same band limits as the red branch, applied to the unhalved amount, so 30000 here
			// shows "3만0000원".
			if(GameManager.SecondWater < 10000)
			{
				secondWaterNumLabel.text = string.Format("{0:####원}",GameManager.SecondWater);
			}
			else if(GameManager.SecondWater >= 10000 && GameManager.SecondWater < 100000000)
			{
				secondWaterNumLabel.text = string.Format("{0:####만####원}",GameManager.SecondWater);
			}
			else if(GameManager.SecondWater >= 100000000 && GameManager.SecondWater < 1000000000000)
			{
				secondWaterNumLabel.text = string.Format("{0:####억####만####원}",GameManager.SecondWater);
			}
			else if(GameManager.SecondWater >= 1000000000000 && GameManager.SecondWater < 10000000000000000)
			{
				secondWaterNumLabel.text = string.Format("{0:####조####억####만####원}",GameManager.SecondWater);
			}
			else 
			{
				secondWaterNumLabel.text = string.Format("{0:####경####조####억####만####원}",GameManager.SecondWater);;
			}
		}
	}
}
