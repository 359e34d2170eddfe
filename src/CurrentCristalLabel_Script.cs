using UnityEngine;

public class CurrentCristalLabel_Script : MonoBehaviour {

	public UILabel currentCristalLabel;
	
	// Update is called once per frame
	void Update () {
	
		// Rebuilt every frame, so any crystal change shows on the next frame.
		currentCristalLabel.text= "X " + GameManager.myCristalNum.ToString();
	}
}
