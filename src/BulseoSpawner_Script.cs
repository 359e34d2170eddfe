using UnityEngine;

/// <summary>
/// Buys one bulseo unit with water, up to bulseoMax.
/// </summary>
public class BulseoSpawner_Script : MonoBehaviour {

	public static int CurrentBulseoNum;
	public GameObject bulseoObj;
	
	
	// Use this for initialization
	void Awake () {
		
		// Awake restores the count before any Start, so other scripts read the saved number.
		CurrentBulseoNum = PlayerPrefs.GetInt("currentbulseonum",0);
		
	}
	
	// Use this for initialization
	void Start () {
		if (CurrentBulseoNum > 0) bulseoObj.SetActive(true);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void ClickBulseoSpawnBtn(){
		
		// Needs enough water and a count below the cap; otherwise the click does nothing.
		if (GameManager.TotalWater >= GameManager.bulseoPrice && CurrentBulseoNum < GameManager.bulseoMax) {
			
			bulseoObj.SetActive(true);
			CurrentBulseoNum ++;
			GameManager.UnitPower_bulseo += GameManager.bulseoAttackPower;	//사용자 유닛능력치 계산
			GameManager.TotalWater -= GameManager.bulseoPrice;
			// The price rises 37% with integer rounding down; 100 becomes 137, then 187.
			GameManager.bulseoPrice += GameManager.bulseoPrice*37/100	;	//가격 계산
			
			// Water and price are saved as strings, while power and count are saved as ints.
			PlayerPrefs.SetString("totalwater",GameManager.TotalWater+"");	//보유 물 수
			PlayerPrefs.SetString("bulseoprice",GameManager.bulseoPrice+"");
			PlayerPrefs.SetInt("unitpowerbulseo",GameManager.UnitPower_bulseo);	//유닛능력치합
			PlayerPrefs.SetInt ("currentbulseonum",CurrentBulseoNum);
			
		}
	}
}
