using UnityEngine;

/// <summary>
/// Shows the critical rate; the real chance is one point higher because of the &lt;= roll.
/// </summary>
public class PlayerCritical_Script : MonoBehaviour {

	public UILabel criticalLabel;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
			
			criticalLabel.text = GameManager.spaceshipCritical + " %";


			
	}
}
