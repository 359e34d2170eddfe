/*
 * Quits the application when the OK button handler runs.
 */
using UnityEngine;

public class OKBtnEvent_Script : MonoBehaviour {

    public void ClickOkBtn()
    {
        Application.Quit();
    }
}
