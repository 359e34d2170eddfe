/*
 * The worker purchase button charges GameManager.scvPrice from TotalWater and flags
 * ScvalSpawner_Script to spawn one worker on its next Update, but only below scvMax. It then
 * raises the price and saves both values as strings.
 */
using UnityEngine;

public class SpawnerBtnEvent : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickSpawnerBtn()
	{
		Debug.Log("scv price : " + GameManager.scvPrice);
		
		if ( GameManager.TotalWater >= GameManager.scvPrice ) {

			if ( ScvalSpawner_Script.CurrentScvNum < GameManager.scvMax ) {

				ScvalSpawner_Script.clickSpawnerBtn= true;
				
				GameManager.TotalWater -= GameManager.scvPrice;	
				// The new price is the old price plus 150% of it. For example, 100 becomes 100 +
				// 150 = 250.
				GameManager.scvPrice += ( GameManager.scvPrice * 150 / 100);
				
				PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater );
				PlayerPrefs.SetString("scvprice", "" + GameManager.scvPrice );

			} else {

				// At the worker cap, nothing is charged and no spawn is flagged.
				GameManager.TotalWater = GameManager.TotalWater;
			}
			
		}else {
			Debug.Log ("Need More Water");	
		}
	}
}
