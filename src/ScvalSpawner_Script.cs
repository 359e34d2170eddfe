/*
 * Rebuilds the saved worker count at startup, then adds one worker each time SpawnerBtnEvent sets
 * clickSpawnerBtn, up to GameManager.scvMax, saving the count after each one.
 */
using UnityEngine;

public class ScvalSpawner_Script : MonoBehaviour {
	
	public static int CurrentScvNum;
	public static bool clickSpawnerBtn;
	
	private int startscvNum;
	
	public GameObject ScvalPrefab;
	
	// Use this for initialization
	void Start () {
		startscvNum= 1;
		
		// A missing key gives 1, which matches startscvNum, so nothing extra is spawned on a first
		// run.
		CurrentScvNum= PlayerPrefs.GetInt( "currentscvnum", 1 );
		
		clickSpawnerBtn= false;
		
		InvokeRepeating("ShowStartScv", 0.1f, 0.1f);
	}
	
	// Update is called once per frame
	void Update () {
		if ( clickSpawnerBtn == true && CurrentScvNum < GameManager.scvMax ) {

			GameObject scval = Instantiate( ScvalPrefab ) as GameObject;
			
			CurrentScvNum++;
			PlayerPrefs.SetInt( "currentscvnum", CurrentScvNum );
			
			clickSpawnerBtn= false;
		}
	}
	
	void ShowStartScv()
	{
		// Each 0.1-second tick spawns one prefab until startscvNum reaches CurrentScvNum. For
		// example, a saved count of 4 spawns 3 copies over three ticks, and the fourth tick
		// cancels the repeat.
		if( startscvNum < CurrentScvNum ) {
			GameObject scval= Instantiate( ScvalPrefab ) as GameObject;
			startscvNum++;
		} else {
			CancelInvoke();
		}
	}
}
