/*
 * Hides its own object one second after Start; Invoke finds TurnoffAlarm by its name.
 */
using UnityEngine;

public class NeedSpaceshipAlarm_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("alarm");
		Invoke ("TurnoffAlarm", 1f);

	
	}

	private void TurnoffAlarm(){
		this.gameObject.SetActive (false);
	}
}
