using UnityEngine;

/// <summary>
/// The static field keeps one value shared by all instances; nothing here sets it.
/// </summary>
public class EnemyTotalEnergy_Script : MonoBehaviour {

	public static int EnemyTotalenergy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
