using UnityEngine;

/// <summary>
/// Empty component; it may act only as a marker on the intro image object.
/// </summary>
public class FirstshowImg_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
