/*
 * Hides the assigned BackBtnObj when the cancel button is clicked.
 */
using UnityEngine;

public class CancelBtnEvent : MonoBehaviour {

	public GameObject BackBtnObj;

	public void ClickCancelBtn()
	{
		BackBtnObj.SetActive (false);
	}
}
