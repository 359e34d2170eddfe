// The host's scenes: builds scene 0 (intro) and scene 1 (main) from the game's real classes, wires their fields, and taps and shows them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Builds each scene by name: Get returns or creates the object of a name, so placing scripts,
/// wiring fields and parenting can refer to an object in any order and still meet the same one.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Own fields only, public and private; inherited fields are neither wired nor counted by
	/// Wire's rules.
	/// </summary>
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	/// <summary>Fields that several scripts name differently but that hold one object.</summary>
	static readonly Dictionary<string, string> Alias = new Dictionary<string, string>
	{
		{ "commandBtn", "CommandBtnEvent" }, { "UnitBtn", "UnitMenuBtnEvent" }, { "ShipBtn", "SpaceShipMenuBtnEvent" },
		{ "WarBtn", "SpaceWarMenuBtnEvent" }, { "ItemBtn", "ItemShopMenuBtnEvent" }, { "RankBtn", "RankingMenuBtnEvent" },
		{ "closeBtn", "SpaceWarMenuCloseEvent" }, { "criticalBtn", "CriticalUpBtnEvent" }, { "HealBtn", "ShipHealBtnEvetn" },
		{ "NextBtn", "NextStageBtnEvent" }, { "PreviousBtn", "PrevStageBtnEvent" },
		{ "woowhanBtn", "WhoowanBtnEvent" }, { "whoowanbtn", "WhoowanBtnEvent" }, { "whoowanObj", "WhoowanBtnEvent" },
		{ "warBtn01", "SpaceWarBtnEvent01" }, { "warBtn02", "SpaceWarBtnEvent02" }, { "warBtn03", "SpaceWarBtnEvent03" }, { "warBtn04", "SpaceWarBtnEvent04" },
		{ "warBtn05", "SpaceWarBtnEvent05" }, { "warBtn06", "SpaceWarBtnEvent06" }, { "warBtn07", "SpaceWarBtnEvent07" }, { "warBtn08", "EventWarBtn" },
		{ "WarAnimation", "WarAniObj" }, { "LoseAlarm", "loseAlarm" }, { "BackBtnObj", "ExitObj" }, { "ExitObj", "ExitObj" },
		{ "completeAlarm", "CompleteAlarm" }, { "CompleteAlarmObj", "CompleteAlarm" },
		{ "whoowanAniObj", "WhoowanAniScript" }, { "whoowanWinAniObj", "WhoowanWinAniScript" },
		{ "ShowImg", "FirstshowImg_Script" }, { "FirstShowImg", "FirstshowImg_Script" },
		{ "ScvUpObj", "ScvMoneyUpIcon_Script" }, { "secondUpObj", "SecondMoneyUpIcon_Script" }, { "NeedSpaceShipAlarm", "NeedSpaceshipAlarm_Script" },
		{ "reviewBtn", "ReviewBtnEvent" }, { "marineObj", "MarineScript" }, { "bulseoObj", "BulseoScript" }, { "goliyatObj", "GoliyatScript" }, { "tankObj", "TankScript" },
		{ "ScvalPrefab", "ScvalSpawner_Script.ScvalPrefab" },
		{ "zergling", "Monster_Zergling" }, { "gozilrut", "Monster_gozilrut" }, { "redhoodoora", "Monster_redHoodra" }, { "rocker", "Monster_Rocker" },
		{ "dragoondo", "Monster_dragoondo" }, { "hahoetalrisk", "Monster_Hahoetalisk" }, { "dakktempler", "Monster_dakktempler" },
		{ "reaverduck", "Monster_reaverduck" }, { "queencar", "Monster_queencar" }, { "ulderarisk", "Monster_ulderarisk" },
	};

	/// <summary>Objects the scripts find by name, or that stand for a part of the scene.</summary>
	static readonly Dictionary<string, string> ObjectName = new Dictionary<string, string>
	{
		{ "PlayerAlarmControl_script", "PlayerAlarmController" }, { "EnemyAlarmControl_Script", "EnemyAlarmController" },
		{ "MonsterBtnEvent_Script", "MonsterBtnEvent" },
	};

	/// <summary>Menus, alarms, cutscenes and what the scripts show later start hidden.</summary>
	static readonly string[] Hidden =
	{
		"commandMenu", "UnitMenu", "spaceshipMenu", "ShopMenu", "RankingMenuCloseEvent.rankingMenu", "spacewarMenu", "playerAlarm", "enemyAlarm", "loseAlarm",
		"BuyAlarm", "needMoneyAlarm", "CompleteAlarm", "NeedSpaceshipAlarm_Script", "CriticalUpBtnEvent.CriticalAlarmImg", "WhoowanAniScript",
		"WhoowanWinAniScript", "FirstshowImg_Script", "WarAniObj", "ExitObj", "ReviewBtnEvent", "ScvMoneyUpIcon_Script", "SecondMoneyUpIcon_Script",
		"woowhanIcon", "MarineScript", "BulseoScript", "GoliyatScript", "TankScript", "EventWarBtn", "Prefabs",
	};

	/// <summary>What sits inside a menu or panel.</summary>
	static readonly Dictionary<string, string> Parent = new Dictionary<string, string>
	{
		{ "CommandMenuCloseEvent", "commandMenu" }, { "UnitMenuCloseEvent", "UnitMenu" }, { "SpaceShipMenuCloseEvent", "spaceshipMenu" },
		{ "ItemShopMenuCloseEvent", "ShopMenu" }, { "Buy1000BtnEvent", "ShopMenu" }, { "Buy5500BtnEvent", "ShopMenu" }, { "Buy11000BtnEvent", "ShopMenu" },
		{ "StageController_Script", "spacewarMenu" }, { "NextStageBtnEvent", "spacewarMenu" }, { "PrevStageBtnEvent", "spacewarMenu" },
		{ "ShipHealBtnEvetn", "spacewarMenu" }, { "CriticalUpBtnEvent", "spacewarMenu" }, { "SpaceWarMenuCloseEvent", "spacewarMenu" },
		{ "EventWarBtn", "spacewarMenu" }, { "FirstshowImg_Script", "spacewarMenu" }, { "WarAniObj", "spacewarMenu" },
		{ "PlayerAttack_Script", "spacewarMenu" }, { "EnemyAttack_Script", "spacewarMenu" }, { "PlayerCurrentEnergy_Script", "spacewarMenu" },
		{ "EnemyCurrentEnergy_Script", "spacewarMenu" }, { "PlayerCritical_Script", "spacewarMenu" }, { "PlayerTotalEnergy_Script", "spacewarMenu" },
		{ "EnemyTotalEnergy_Script", "spacewarMenu" }, { "loseAlarm", "spacewarMenu" }, { "WhoowanBtnEvent", "StageController_Script.stage04" },
		{ "AniCloseBtnEvent_Script", "WarAniObj" }, { "LoseBtnEvent_Script", "loseAlarm" }, { "CompleteAlarmBtnEvent", "CompleteAlarm" },
		{ "FirstshowCloseBtn_Script", "FirstshowImg_Script" }, { "ReviewCloseBtnEvent", "ReviewBtnEvent" },
		{ "OKBtnEvent_Script", "ExitObj" }, { "CancelBtnEvent", "ExitObj" },
	};

	/// <summary>
	/// Chapter c's manager types are named Chapters[c] + "StageManager_" + a two-digit stage, e.g.
	/// SecondStageManager_03.
	/// </summary>
	static readonly string[] Chapters = { "First", "Second", "Third", "Fourth", "Fifth", "Sixth", "Seventh" };
	/// <summary>
	/// Battles[c] is the matching battle-button prefix, so FirstStageManager_01 pairs with
	/// SelectBtnEvent_01.
	/// </summary>
	static readonly string[] Battles = { "SelectBtnEvent_", "SelectBtnEvent2_", "SelectBtnEvent3_", "SelectBtnEvent4_", "SelectBtnEvent5_", "SelectBtnEvent6_", "SelectBtnEvent7_" };
	/// <summary>
	/// MonoBehaviour subclasses of the game's assembly outside any namespace, sorted by name so
	/// scenes build in one fixed order; Wire also counts shared field names over this list.
	/// </summary>
	static readonly Type[] Scripts = typeof(GameManager).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && t.Namespace == null).OrderBy(t => t.Name).ToArray();
	static readonly Type[] Intro = { typeof(Intro_Script), typeof(SkipBtnEvent), typeof(StartRankingShowBtnEvent), typeof(WatercraftRanking_Script) };

	static Dictionary<string, GameObject> objects;

	public static Dictionary<int, Action> All()
	{
		return new Dictionary<int, Action> { { 0, BuildIntro }, { 1, BuildMain } };
	}

	static void BuildIntro()
	{
		// Engine has destroyed the previous scene's objects before calling a builder, so the map
		// starts empty and Get makes new ones.
		objects = new Dictionary<string, GameObject>();
		foreach (Type t in Intro) Place(t, null);
		objects["Intro_Script"].GetComponent<UISprite>().spriteName = "intro_1";
	}

	static void BuildMain()
	{
		objects = new Dictionary<string, GameObject>();
		Get("Ground").AddComponent<Collider>().size = new Vector3(4000f, 4000f, 0f);
		Get("Main Camera").AddComponent<Camera>();
		Box("WaterBox", -20f, -128f);
		Box("CommandCenter1", -140f, -22f);
		// Every script but the intro's, the monster and worker scripts and those Chapter places
		// gets its object and is wired at once; a field naming an object not yet placed creates
		// it, and a later Place reuses it.
		foreach (Type t in Scripts.Where(t => !Intro.Contains(t) && t != typeof(MonsterScript) && t != typeof(ScvalMove_Script) && !t.Name.StartsWith("SelectBtnEvent") && !t.Name.Contains("StageManager_")))
			Wire(Place(t, null));
		Wire(Worker(Get("Scval")));
		Get("sound_back").GetComponent<AudioSource>().Play();
		Get("WhoowanBtnEvent").AddComponent<TweenScale>();
		// ScvalSpawner_Script's ScvalPrefab field is aliased to this object, so the spawner's
		// prefab carries a wired worker script too.
		Wire(Worker(Get("ScvalSpawner_Script.ScvalPrefab")));
		// Ten aliases point at "Monster_" objects, one per monster prefab.
		foreach (KeyValuePair<string, string> monster in Alias.Where(a => a.Value.StartsWith("Monster_"))) Monster(Get(monster.Value));
		for (int c = 0; c < Chapters.Length; c++) Chapter(c);
		// WhoowanBtnEvent goes under the fourth chapter panel, so it is active only while that
		// panel is.
		foreach (KeyValuePair<string, string> p in Parent) Get(p.Key).transform.parent = Get(p.Value).transform;
		// Prefabs is hidden below, so the worker prefab and the monster prefabs stay inactive and
		// get no Awake, Start or Update.
		foreach (GameObject prefab in objects.Values.Where(o => o.name == "ScvalSpawner_Script.ScvalPrefab" || o.name.StartsWith("Monster_")).ToArray()) prefab.transform.parent = Get("Prefabs").transform;
		// Hiding comes last, after every named object exists and is parented; Engine sends Awake
		// only after the builder returns and only to active objects, so hidden ones get none then.
		// ToArray runs the key query before Get can add to the map.
		foreach (string name in Hidden.Concat(objects.Keys.Where(n => n.StartsWith("SpaceWarBtnEvent0") || n.Contains(".UpgradeBuilding_"))).ToArray()) Get(name).SetActive(false);
	}

	/// <summary>Each chapter panel holds its stages as a chain; a stage carries its manager, battle button and clear mark.</summary>
	static void Chapter(int c)
	{
		// Chapter c uses the panel named stage0 followed by c + 1, e.g.
		// StageController_Script.stage03 for c = 2.
		GameObject panel = Get("StageController_Script.stage0" + (c + 1));
		panel.transform.parent = Get("spacewarMenu").transform;
		panel.SetActive(c == 0);
		var stages = new List<MonoBehaviour>();
		// Stage types are probed in the Game assembly from 01 upward; the first missing number
		// ends the chapter, so a gap hides every later stage.
		for (int k = 1; Type.GetType(Chapters[c] + "StageManager_" + k.ToString("00") + ", Game") != null; k++)
		{
			MonoBehaviour manager = Place(Type.GetType(Chapters[c] + "StageManager_" + k.ToString("00") + ", Game"), panel);
			// Each manager found needs its battle type; for a missing one Type.GetType gives null
			// and Place throws.
			MonoBehaviour battle = Place(Type.GetType(Battles[c] + k.ToString("00") + ", Game"), manager.gameObject);
			GameObject clearMark = Get(manager.name + ".clearMark");
			clearMark.AddComponent<UISprite>().spriteName = "clearMark";
			clearMark.transform.parent = manager.transform;
			clearMark.SetActive(false);
			// Set before Wire, which fills only public fields still null, so these values stay;
			// the last stage's NextStage is left to Wire's naming rules.
			Set(manager, "completeStage", battle.gameObject);
			Set(manager, "clearMark", clearMark);
			if (stages.Count > 0) Set(stages[stages.Count - 1], "NextStage", manager.gameObject);
			stages.Add(manager);
			Wire(battle);
		}
		foreach (MonoBehaviour manager in stages)
		{
			Wire(manager);
			// A manager's object holds its battle button and clear mark, so hiding it hides them
			// too; only the first stage stays shown.
			if (manager != stages[0]) manager.gameObject.SetActive(false);
		}
	}

	static void Set(MonoBehaviour script, string field, GameObject value)
	{
		// GetField finds public fields only; a missing or private name gives null and this throws.
		script.GetType().GetField(field).SetValue(script, value);
	}

	static GameObject Get(string name)
	{
		// Never null: an unknown name, misspelt or not, makes and records an empty object rather
		// than failing.
		if (!objects.TryGetValue(name, out GameObject o)) objects[name] = o = new GameObject(name);
		return o;
	}

	static void Box(string name, float x, float y)
	{
		GameObject o = Get(name);
		o.transform.localPosition = new Vector3(x, y, 0f);
		o.AddComponent<Collider>().size = new Vector3(20f, 20f, 0f);
	}

	static T Own<T>(GameObject o) where T : Component, new()
	{
		return o.GetComponent<T>() ?? o.AddComponent<T>();
	}

	/// <summary>Puts the script on the object named after its class; a click method is run by the object's button.</summary>
	static MonoBehaviour Place(Type t, GameObject parent)
	{
		// ObjectName renames three scripts' objects, e.g. MonsterBtnEvent_Script sits on
		// "MonsterBtnEvent"; the rest are named after their class.
		GameObject o = Get(ObjectName.TryGetValue(t.Name, out string name) ? name : t.Name);
		if (parent != null) o.transform.parent = parent.transform;
		// Reflection because t is known only at run time; GetMethod by name needs GameObject to
		// have a single public AddComponent.
		var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(o, null);
		// Private UISprite and AudioSource fields get a component on the script's own object,
		// since Wire fills only public fields.
		foreach (FieldInfo f in t.GetFields(Fields).Where(f => !f.IsPublic))
		{
			if (f.FieldType == typeof(UISprite)) Own<UISprite>(o);
			if (f.FieldType == typeof(AudioSource)) Own<AudioSource>(o);
		}
		// An own, public, parameterless method whose name begins with "click" in any letter case;
		// with several, whichever reflection lists first.
		MethodInfo click = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
			.FirstOrDefault(m => m.Name.StartsWith("click", StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == 0);
		// Place adds no button for MonsterBtnEvent_Script even if it has a click method.
		if (click != null && t != typeof(MonsterBtnEvent_Script)) Button(o).onClick.Add(new EventDelegate(script, click.Name));
		return script;
	}

	static UIButton Button(GameObject o)
	{
		// Only an object gaining its first button gets a collider tagged "button"; a missing
		// sprite is named after the object.
		if (o.GetComponent<UIButton>() == null) Own<Collider>(o).tag = "button";
		if (o.GetComponent<UISprite>() == null) o.AddComponent<UISprite>().spriteName = o.name;
		return Own<UIButton>(o);
	}

	/// <summary>Fills the script's public fields with the scene's objects, by the scene's naming rules.</summary>
	static void Wire(MonoBehaviour script)
	{
		Type t = script.GetType();
		// Only public own fields still null are filled, so a value set earlier, such as by
		// Chapter's Set, is kept.
		foreach (FieldInfo f in t.GetFields(Fields).Where(f => f.IsPublic && f.GetValue(script) == null))
		{
			string name;
			// Rules in order: an alias; else a field whose type (not GameObject or AudioSource) no
			// other own field shares, private ones included, takes the script's own object; else a
			// field name several scripts have publicly names one shared object; else the object is
			// the script's alone, "Type.field".
			if (Alias.ContainsKey(f.Name)) name = Alias[f.Name];
			else if (f.FieldType != typeof(GameObject) && f.FieldType != typeof(AudioSource) && t.GetFields(Fields).Count(g => g.FieldType == f.FieldType) == 1) name = script.name;
			else if (Scripts.Count(s => s.GetField(f.Name) != null) > 1) name = f.Name;
			else name = t.Name + "." + f.Name;
			GameObject o = Get(name);
			object value = o;
			// A component field gets that component on the resolved object, made if missing; a
			// UIButton one also gets Button's collider and sprite.
			if (f.FieldType == typeof(UILabel)) value = Own<UILabel>(o);
			else if (f.FieldType == typeof(UISprite)) value = Own<UISprite>(o);
			else if (f.FieldType == typeof(UIButton)) value = Button(o);
			else if (f.FieldType == typeof(AudioSource)) value = Own<AudioSource>(o);
			else if (f.FieldType == typeof(AudioClip)) value = new AudioClip { name = name };
			else if (o.GetComponent<UISprite>() == null) o.AddComponent<UISprite>().spriteName = name;
			f.SetValue(script, value);
		}
	}

	/// <summary>The worker: sprite, sound and a small collider for the trips between WaterBox and CommandCenter1.</summary>
	static MonoBehaviour Worker(GameObject o)
	{
		Own<UISprite>(o);
		Own<AudioSource>(o);
		Own<Collider>(o);
		return o.AddComponent<ScvalMove_Script>();
	}

	/// <summary>A monster prefab: sprite, sound, button, a collider tagged monster, its entry tween and its hit effect.</summary>
	static void Monster(GameObject o)
	{
		// The prefab starts at x = 579 and its entry tween slides it to x = 200 at the same y over
		// 2 seconds.
		o.transform.localPosition = new Vector3(579f, -150f, 0f);
		Own<UISprite>(o).spriteName = o.name;
		o.AddComponent<AudioSource>();
		o.AddComponent<UIButton>();
		Collider box = o.AddComponent<Collider>();
		box.size = new Vector3(100f, 100f, 0f);
		box.tag = "monster";
		TweenPosition entry = o.AddComponent<TweenPosition>();
		// The tween starts timing on its first Update, so it plays only once its object is active.
		entry.from = o.transform.localPosition;
		entry.to = new Vector3(200f, -150f, 0f);
		entry.duration = 2f;
		// Monster objects are never passed to Wire, so mondieclip is set here.
		o.AddComponent<MonsterScript>().mondieclip = new AudioClip { name = "mondieclip" };
		// A child made outside the map, so each monster has its own and Get cannot reach it.
		GameObject effect = new GameObject("MonsterEffect");
		effect.transform.parent = o.transform;
		effect.AddComponent<UISprite>().spriteName = "MonsterEffect";
	}

	/// <summary>A tap on the active object called name: the tap point is that object, and its enabled button runs its onClick.</summary>
	public static bool Tap(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null) return false;
		UIButton button = o.GetComponent<UIButton>();
		// The button is looked up before the press, but isEnabled is read at release, so a press
		// that disables it cancels the click.
		Engine.Tap(o.transform.position, () => { if (button != null && button.isEnabled) EventDelegate.Execute(button.onClick); });
		return true;
	}

	/// <summary>A tap on empty ground.</summary>
	public static void TapGround()
	{
		Engine.Tap(new Vector3(0f, 300f, 0f), null);
	}

	/// <summary>Each active label as NAME: text and each active sprite as NAME: spriteName.</summary>
	public static string Show()
	{
		var text = new StringBuilder();
		// Objects come in Engine's registration order; one with both a label and a sprite gives
		// two lines.
		foreach (GameObject o in Engine.SceneObjects().Where(o => o.activeInHierarchy))
		{
			if (o.GetComponent<UILabel>() != null) text.AppendLine(o.name + ": " + o.GetComponent<UILabel>().text);
			if (o.GetComponent<UISprite>() != null) text.AppendLine(o.name + ": " + o.GetComponent<UISprite>().spriteName);
		}
		return text.ToString().TrimEnd();
	}
}
