using UnityEngine;

/// <summary>
/// Controls one spawned monster: HP and reward by prefab name, the death payout and sound, and the
/// attack flash after its entry tween.
/// </summary>
public class MonsterScript : MonoBehaviour
{
	/// <summary>
	/// These fields are static, so only one monster's state exists at a time, and every instance's
	/// Start resets them.
	/// </summary>
	public static bool liveMonster = false; // 몬스터가 살아있는 상태 체크
	public static int monsterHp = 0;
	public static bool startAttack = false;

	private TweenPosition tp;
	private UISprite monsterBtnSp; // 몬스터 스프라이트
	private float starttime;

	private string monstername;
	private ulong monsterCoin;

	private bool addcoin = false;

	private bool playdiesound = false;

	// audio 부분
	private AudioSource monsteraudio; // 몬스터 audio
	public AudioClip mondieclip; // 몬스터가 죽었을 때

	// 이벤트 핸들러
	private GameObject monsterBtnEvent;
	private UIButton monsterBtn;

	public GameObject MonsterEffect;

	// Use this for initialization
	void Start()
	{
		MonsterEffect = GameObject.Find ("MonsterEffect");
		Debug.Log ("monstereffect : " + MonsterEffect.name);
        // 시작할 때 우선 setActive false로
        MonsterEffect.SetActive(false);

		// 게임 오브젝트들이 불러와지고 나서 한 다음, 동작을 시켜야하기 때문에 여기서 마지막에 가져옴 
		monsterBtnEvent = GameObject.Find("MonsterBtnEvent");
		// The click handler is attached at runtime because MonsterBtnEvent is looked up by name,
		// and the lookup has to wait until the scene objects exist.
		monsterBtn = gameObject.GetComponent<UIButton>();
		// monsterBtn이 action을 할 때, monsterBtnEvent에서의 점수를 추가시키는 메소드 추가
		EventDelegate eventDelegate = new EventDelegate(monsterBtnEvent.GetComponent<MonsterBtnEvent_Script>(), "clickMonster");
		EventDelegate.Add(monsterBtn.onClick, eventDelegate);

		monsterBtnSp = GetComponent<UISprite>();
		// 몬스터 audio 가져옴
		monsteraudio = GetComponent<AudioSource>(); 
		// 야 위치!
		transform.localPosition = new Vector3(579.0f, -150.0f, 0.0f);
		// 몬스터 살아있음
		liveMonster = true;

		// SelectHP depends on gameObject.name, which Unity gives clones as "<prefab>(Clone)".
		SelectHP();

		startAttack = false;

		tp = GetComponent<TweenPosition>();
		tp.eventReceiver = this.gameObject;
		// NGUI calls MonsterMoveEnd by name when the entry tween finishes.
		tp.callWhenFinished = "MonsterMoveEnd";

		// 시간 측정 시작
		starttime = Time.time;
		// 코인을 먹었는지
		addcoin = false;
		// 몬스터 죽는 소리
		playdiesound = false;
	}

	// 몬스터 종류에 따라, hp 다르게 설정
	private void SelectHP() {
		// The match is on the exact instance name, so a renamed prefab falls through to the last
		// branch.
		monstername = gameObject.name;

		if (monstername == "Monster_Zergling(Clone)") {
			monsterHp = 20;
			monsterCoin = 500;
		} else if (monstername == "Monster_gozilrut(Clone)") {
			monsterHp = 5000;
			monsterCoin = 50000;
		} else if (monstername == "Monster_redHoodra(Clone)") {
			monsterHp = 15000;
			monsterCoin = 150000;
		} else if (monstername == "Monster_Rocker(Clone)") { // 로커
			monsterHp = 30000;
			monsterCoin = 350000;
		} else if (monstername == "Monster_dragoondo(Clone)") { // 드라군
			monsterHp = 80000;
			monsterCoin = 700000;
		} else if (monstername == "Monster_Hahoetalisk(Clone)") { // 하후돈
			monsterHp = 130000;
			monsterCoin = 1200000;
		} else if (monstername == "Monster_dakktempler(Clone)") { // 악템플러
			monsterHp = 200000;
			monsterCoin = 3000000;
		} else if (monstername == "Monster_reaverduck(Clone)") { // 리버
			monsterHp = 600000;
			monsterCoin = 5000000;
		} else if (monstername == "Monster_queencar(Clone)") { // 퀸카
			monsterHp = 1000000;
			monsterCoin = 7000000;
		} else { // 아큐라 10000000
			monsterHp = 1500000;
			monsterCoin = 10000000;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log ("monHP : " + monsterHp);
		// 몬스터가 죽으면
		if (monsterHp <= 0) {
			liveMonster = false;
			startAttack = false;
			GameManager.isAttack = false;
            MonsterEffect.SetActive(false);
			// 코인 더해준다.
			// 최초 한번만 수행시켜야 함. 
			if (!addcoin) {
				// TotalWater is saved as a string so the full ulong value survives; PlayerPrefs
				// has no 64-bit integer setter.
				GameManager.TotalWater += monsterCoin;
				PlayerPrefs.SetString ("totalwater", "" + GameManager.TotalWater);
				addcoin = true;
			}

			// 죽는 소리 딱 한번만
			if (!playdiesound) {
				monsteraudio.loop = false;
				monsteraudio.PlayOneShot(mondieclip);
				playdiesound = true;
			}

			// 3초 후에 없어짐.
			Destroy(gameObject, 3.0f);
		}

		// During an attack the sprite turns red for one frame every 0.5s; Update resets it to
		// white on every other frame.
		if (GameManager.isAttack) {
			monsterBtnSp.color = Color.white; // 원래대로
            float time = (Time.time - starttime);
            if (time > 0.5f)
            { // 0.5초가 지났다면, scv 바뀌도록.
                ChangeImg();
				starttime = Time.time;
			}
		}
		else
		{
			monsterBtnSp.color = Color.white;
		}
	}

	// 색이 바뀐다
	private  void ChangeImg() {
		monsterBtnSp.color = Color.red;
	}

	// 몬스터가 이동을 끝냈음을 알려줌.
	private void MonsterMoveEnd() {
		// The monster can be attacked only once the entry tween has finished.
		startAttack = true; // 몬스터가 공격가능모드로 바뀜.
        // 만약 scv가 뽑혀있다면, scv 가 몬스터를 공격하는 효과
		int temp = MarineSpawner_Script.CurrentMarineNum + BulseoSpawner_Script.CurrentBulseoNum + GoliyatSpawner_Script.CurrentGoliyatNum + TankSpawner_Script.CurrentTankNum;
		// The hit effect appears only if at least one unit of any spawned kind exists when the
		// monster arrives.
		if (temp > 0) {
			MonsterEffect.SetActive(true);
		}
	}
}
