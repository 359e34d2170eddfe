using UnityEngine;

/// <summary>
/// Buys one marine unit with water, up to marineMax.
/// </summary>
public class MarineSpawner_Script : MonoBehaviour {

	public static int CurrentMarineNum;
	public GameObject marineObj;


	// Use this for initialization
	void Awake () {
	
		// The saved count loads in Awake, before any Start runs.
		CurrentMarineNum = PlayerPrefs.GetInt("currentmarinenum",0);
	
	}
	
	// Use this for initialization
	void Start () {
		if (CurrentMarineNum > 0) marineObj.SetActive(true);

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	
	public void ClickMarineSpawnBtn(){
		
		Debug.Log ("marine price : " + GameManager.marinePrice);

		// Both the water cost and the unit cap must pass, or nothing changes.
		if (GameManager.TotalWater >= GameManager.marinePrice && CurrentMarineNum < GameManager.marineMax) {
			
			marineObj.SetActive(true);
			CurrentMarineNum ++;
			// Each unit adds its attack to the unit power sum, which counts at 1% in battle.
			GameManager.UnitPower_marine += GameManager.marineAttackPower;	//사용자 유닛능력치 계산
			GameManager.TotalWater -= GameManager.marinePrice;
			// The price rises 37% with integer rounding down; 50 becomes 68, then 93.
			GameManager.marinePrice += GameManager.marinePrice*37/100	;	//가격 계산
		
			PlayerPrefs.SetString("totalwater",GameManager.TotalWater+"");	//보유 물 수
			PlayerPrefs.SetString("marineprice",GameManager.marinePrice+"");
			PlayerPrefs.SetInt("unitpowermarine",GameManager.UnitPower_marine);	//유닛능력치합
			PlayerPrefs.SetInt ("currentmarinenum",CurrentMarineNum);
			
		}
	}
}
