/*
 * Adds income to the total water once a second and saves the total, halving the income while a
 * monster is alive and stopping growth above a fixed ceiling.
 */
using UnityEngine;

public class CommandWaterController : MonoBehaviour {
    
	// Use this for initialization
	void Start ()
    {
        // First tick comes half a second after Start, then one every second.
        InvokeRepeating("GetSecondWater", 0.5f, 1.0f);
	}
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    void GetSecondWater()
    {
        if(GameManager.TotalWater <= 180000000000000000)
        {
            if (MonsterScript.liveMonster)
            {
                GameManager.TotalWater += System.Convert.ToUInt64((GameManager.SecondWater / 2));
                PlayerPrefs.SetString("totalwater", string.Empty + GameManager.TotalWater);
            }
            else
            {
                GameManager.TotalWater += System.Convert.ToUInt64((GameManager.SecondWater));
                PlayerPrefs.SetString("totalwater", string.Empty + GameManager.TotalWater);
            }
        }
        else
        {
            // Above the ceiling the total is left as it is and saved again.
            GameManager.TotalWater = GameManager.TotalWater;
            PlayerPrefs.SetString("totalwater", string.Empty + GameManager.TotalWater);
        }
    }
}
