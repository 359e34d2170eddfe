using UnityEngine;

/// <summary>
/// Buys one goliyat unit with water, up to goliyatMax.
/// </summary>
public class GoliyatSpawner_Script : MonoBehaviour {


	public static int CurrentGoliyatNum;
	public GameObject goliyatObj;


	// Use this for initialization
	void Awake () {
	
		// The saved count loads in Awake so it is ready before other scripts' Start.
		CurrentGoliyatNum = PlayerPrefs.GetInt("currentgoliyatnum",0);
	
	}
	
	// Use this for initialization
	void Start () {
		if (CurrentGoliyatNum > 0) goliyatObj.SetActive(true);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	

	public void ClickGoliyatSpawnBtn(){
		
		// Both the water cost and the unit cap must pass, or nothing changes.
		if (GameManager.TotalWater >= GameManager.goliyatPrice && CurrentGoliyatNum < GameManager.goliyatMax) {
			
			goliyatObj.SetActive(true);
			CurrentGoliyatNum ++;
			GameManager.UnitPower_goliyat += GameManager.goliyatAttackPower;	//사용자 유닛능력치 계산
			GameManager.TotalWater -= GameManager.goliyatPrice;
			// The price rises 37% with integer rounding down; 200 becomes 274, then 375.
			GameManager.goliyatPrice += GameManager.goliyatPrice*37/100	;	//가격 계산
			
			// Water and price are stored as strings, count and power as ints.
			PlayerPrefs.SetString("totalwater",GameManager.TotalWater+"");	//보유 물 수
			PlayerPrefs.SetString("goliyatprice",GameManager.goliyatPrice+"");
			PlayerPrefs.SetInt("unitpowergoliyat",GameManager.UnitPower_goliyat);	//유닛능력치합
			PlayerPrefs.SetInt ("currentgoliyatnum",CurrentGoliyatNum);
			
		}
	}
}
