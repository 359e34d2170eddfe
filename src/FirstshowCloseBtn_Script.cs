/*
 * Hides the assigned ShowImg object when its close button is clicked.
 */
using UnityEngine;

public class FirstshowCloseBtn_Script : MonoBehaviour {

	public GameObject ShowImg;

	public void clickCloseBtn(){
		ShowImg.SetActive(false);
	}
}
