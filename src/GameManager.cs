/*
 * Holds the game's state in public static fields that other scripts read and write directly. Awake
 * loads them from PlayerPrefs, and Start shows or hides one icon. Values that need more than 32
 * bits, such as water amounts and prices, are saved as decimal strings and parsed into long or
 * ulong; smaller counters use PlayerPrefs.GetInt. Awake runs before any Update in the same scene,
 * so the label scripts that read these fields each frame see loaded values. ControlMyCristal both
 * changes a field and writes it back to PlayerPrefs.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Static, so there is one copy shared by every script, and it keeps its value across scene
	/// loads until the process ends.
	/// </summary>
	public static long SecondWater;
	public static ulong ScvalWater;
	public static ulong TotalWater;
	public static int MyPower;
	public static int UnitPower_marine;
	public static int UnitPower_bulseo;
	public static int UnitPower_goliyat;
	public static int UnitPower_tank;
	public static int marineAttackPower;
	public static int bulseoAttackPower;
	public static int goliyatAttackPower;
	public static int tankAttackPower;
	public static ulong scvUpgradePrice;
	public static ulong attackUpgradePrice;
	public static int scvUpgradeNum;
	public static int attackUpgradeNum;
	public static ulong scvPrice;
	public static ulong marinePrice;
	public static ulong bulseoPrice;
	public static ulong goliyatPrice;
	public static ulong tankPrice;
	public static int scvMax;
	public static int marineMax;
	public static int bulseoMax;
	public static int goliyatMax;
	public static int tankMax;
	public static bool isAttack;
	public static int buySpaceShipNum;
	public static int showFirstImgNum;
	public static int totalPower;
	public static int enemyPower;
	
	public static int spaceshipHp;
	public static int spaceshipCritical;
	public static int spaceshipDodge;

	public static int CurrentShipGrade;
	public static int spaceshipPower;

	public static int enemyHp;

	public static int currentStageNum;

	public static int myCristalNum;

	public static int showReviewNum;
	public static int clearwhoowanNum;
	/// <summary>
	/// Scene object whose visibility Start sets from clearwhoowanNum.
	/// </summary>
	public GameObject woowhanIcon;

	void Awake()
	{
		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the device screen from dimming or
		// locking.
		Screen.sleepTimeout = -1;
		MyPower = PlayerPrefs.GetInt("mypower",3);
		// Saved as a string because PlayerPrefs has no 64-bit integer type. If a stored string is
		// not a valid unsigned number, Convert.ToUInt64 throws a FormatException or
		// OverflowException.
		TotalWater = System.Convert.ToUInt64(PlayerPrefs.GetString("totalwater","0"));
		// Unlike the other amounts, this one is signed (long) and parsed with ToInt64. A fresh
		// install starts at 500.
		SecondWater = System.Convert.ToInt64(PlayerPrefs.GetString("secondwater","500"));
		ScvalWater = System.Convert.ToUInt64(PlayerPrefs.GetString("scvalwater","1000"));
		scvUpgradePrice = System.Convert.ToUInt64(PlayerPrefs.GetString("scvupgradeprice","10000"));
		attackUpgradePrice = System.Convert.ToUInt64(PlayerPrefs.GetString("attackupgradeprice","30000"));
		
		// Upgrade levels start at 1 on a fresh install and fit in an int, so they use GetInt
		// directly.
		scvUpgradeNum = PlayerPrefs.GetInt("scvupgradenum",1);
		attackUpgradeNum = PlayerPrefs.GetInt("attackupgradenum",1);
		scvPrice = System.Convert.ToUInt64(PlayerPrefs.GetString("scvprice","10000"));
		marinePrice = System.Convert.ToUInt64(PlayerPrefs.GetString("marineprice","15000"));
		bulseoPrice = System.Convert.ToUInt64(PlayerPrefs.GetString("bulseoprice","30000"));
		goliyatPrice = System.Convert.ToUInt64(PlayerPrefs.GetString("goliyatprice","70000"));
		tankPrice = System.Convert.ToUInt64(PlayerPrefs.GetString("tankprice","150000"));

		// Fixed at 20 on every load, not read from PlayerPrefs like the other maxima.
		scvMax = 20;
		marineMax = PlayerPrefs.GetInt("marinemax",1);
		bulseoMax = PlayerPrefs.GetInt("bulseomax",1);
		goliyatMax = PlayerPrefs.GetInt("goliyatmax",1);
		tankMax = PlayerPrefs.GetInt("tankmax",1);
		UnitPower_marine = PlayerPrefs.GetInt("unitpowermarine",0);
		UnitPower_bulseo = PlayerPrefs.GetInt("unitpowerbulseo",0);
		UnitPower_goliyat = PlayerPrefs.GetInt("unitpowergoliyat",0);
		UnitPower_tank = PlayerPrefs.GetInt("unitpowertank",0);
		marineAttackPower = PlayerPrefs.GetInt("marineattackpower",10);
		bulseoAttackPower = PlayerPrefs.GetInt("bulseoattackpower",20);
		goliyatAttackPower = PlayerPrefs.GetInt("goliyatattackpower",30);
		tankAttackPower = PlayerPrefs.GetInt("tankattackpower",40);

		// These three calls pass no default, so they read 0 when the key has never been saved.
		spaceshipHp = PlayerPrefs.GetInt("spaceshipHp");
		spaceshipCritical = PlayerPrefs.GetInt("spaceshipCritical");
		spaceshipDodge = PlayerPrefs.GetInt("spaceshipDodge");
		spaceshipPower = PlayerPrefs.GetInt("spaceshippower",100);

		// Reset to 0 on every Awake, not restored from PlayerPrefs.
		currentStageNum = 0;
		buySpaceShipNum = PlayerPrefs.GetInt("buySpaceShipNum",0);
		CurrentShipGrade = PlayerPrefs.GetInt("currentshipgrade",0);
		myCristalNum = PlayerPrefs.GetInt("mycristalnum",0);

		showFirstImgNum = PlayerPrefs.GetInt("showfirstimgnum",0);
		showReviewNum = PlayerPrefs.GetInt("showreviewnum",0);
		clearwhoowanNum = PlayerPrefs.GetInt("clearwhoowannum",0);
	}

	void Start()
	{
		// Any value of 1 or more shows the icon; 0 or a negative value hides it.
		if(clearwhoowanNum >= 1)
		{
			woowhanIcon.SetActive(true);
		}
		else
		{
			woowhanIcon.SetActive(false);
		}
	}
	/// <summary>
	/// Adds cristalnum to the total, so a negative argument subtracts, then saves the result under
	/// "mycristalnum" at once. C# int addition is unchecked by default, so a total past
	/// int.MaxValue wraps.
	/// </summary>
	public void ControlMyCristal(int cristalnum)
	{
		myCristalNum+=cristalnum;
		PlayerPrefs.SetInt("mycristalnum",myCristalNum);
	}
}
