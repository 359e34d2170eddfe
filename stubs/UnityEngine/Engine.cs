// Stand-in for the Unity player loop: the scene, frames of fixed game time, script messages, coroutines, invokes, triggers and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Game time that one frame advances.</summary>
		internal const float Step = 0.02f;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double wakeAt; public long lastFrame; public bool dead; }
		class Call { public MonoBehaviour owner; public string method; public double at; public double repeat; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Call> invokes = new List<Call>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly List<Action> later = new List<Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static int pendingLevel = -1;
		static bool loading;
		static long frame;

		internal static double Now { get { return frame * (double)Step; } }
		public static bool QuitRequested { get; internal set; }

		/// <summary>Starts the player on a data folder and loads the scene of build index 0.</summary>
		public static void Start(string dataPath, Dictionary<int, Action> sceneBuilders)
		{
			Directory.CreateDirectory(dataPath);
			Debug.Open(dataPath);
			PlayerPrefs.Load(dataPath);
			scenes = sceneBuilders;
			frame = 0;
			QuitRequested = false;
			later.Clear();
			LoadScene(0);
		}

		public static GameObject[] SceneObjects() { return objects.ToArray(); }

		/// <summary>Runs the given game time frame by frame.</summary>
		public static void Run(float seconds)
		{
			// Game time grows by exactly 0.02 per frame, not by real frame time as in Unity; wait
			// 1 runs 50 frames and a wait under 0.01 runs none.
			for (int i = (int)Math.Round(seconds / Step); i > 0 && !QuitRequested; i--) Frame();
			Flush();
		}

		/// <summary>Mouse down at the point for one frame, then the release (with the tapped button's click) and mouse up the next.</summary>
		public static void Tap(Vector3 point, Action onRelease)
		{
			Input.Set(true, false, false, point);
			Frame();
			if (onRelease != null) Guard(onRelease);
			Input.Set(false, true, false, point);
			Frame();
			Input.Set(false, false, false, point);
			Flush();
		}

		/// <summary>The Android back key, held for one frame.</summary>
		public static void Back()
		{
			Input.Set(false, false, true, Input.mousePosition);
			Frame();
			Input.Set(false, false, false, Input.mousePosition);
			Flush();
		}

		public static void Flush()
		{
			PlayerPrefs.Save();
			Debug.Flush();
		}

		public static void Frame()
		{
			frame++;
			Action[] due = later.ToArray();
			later.Clear();
			foreach (Action a in due) Guard(a);
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour b in scripts)
				if (Live(b) && started.Add(b)) CallMethod(b, "Start");
			foreach (MonoBehaviour b in scripts)
				if (Live(b) && started.Contains(b)) CallMethod(b, "Update");
			RunInvokes();
			RunRoutines();
			// Triggers run after Update and coroutines here, while Unity sends OnTriggerEnter in
			// its physics step, before Update.
			RunTriggers();
			RunDestroys();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(level);
			}
		}

		internal static void Later(Action action) { later.Add(action); }

		internal static void LoadLevel(int index) { pendingLevel = index; }

		static void LoadScene(int index)
		{
			foreach (GameObject o in objects.ToArray()) Kill(o);
			objects.Clear();
			awoken.Clear();
			started.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			touching.Clear();
			loading = true;
			try { scenes[index](); }
			finally { loading = false; }
			Wake();
		}

		static List<MonoBehaviour> Scripts()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy && awoken.Contains(b);
		}

		internal static void Register(GameObject o) { objects.Add(o); }

		/// <summary>Sends Awake to every script that has become active and not had it yet.</summary>
		internal static void Wake()
		{
			if (loading) return;
			foreach (MonoBehaviour b in Scripts())
				if (!b.destroyed && b.gameObject.activeInHierarchy && awoken.Add(b)) CallMethod(b, "Awake");
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject o in objects)
				if (o.name == name && o.activeInHierarchy) return o;
			return null;
		}

		static MethodInfo FindMethod(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			methods[(type, name, args)] = found;
			return found;
		}

		internal static void CallMethod(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = FindMethod(b.GetType(), name, args.Length);
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, args);
				if (result is IEnumerator routine) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		internal static void Guard(Action action)
		{
			try { action(); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (Exception e) { Report(e); }
		}

		/// <summary>As in Unity, an exception in a script is logged and the game goes on.</summary>
		static void Report(Exception e)
		{
			Debug.Log(e.ToString());
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			r.lastFrame = frame;
			bool more = false;
			Guard(() => more = r.body.MoveNext());
			if (!more) return false;
			// Any other yielded value, such as a nested coroutine, waits one frame only; Unity
			// would wait for that coroutine to finish.
			r.wakeAt = r.body.Current is WaitForSeconds w ? Now + w.seconds : Now;
			return true;
		}

		internal static void StopInactiveCoroutines()
		{
			foreach (Routine r in routines)
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) r.dead = true;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines)
				if (r.owner == owner) r.dead = true;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.dead || r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) r.dead = true;
				else if (r.lastFrame < frame && Now + 1e-6 >= r.wakeAt && !Advance(r)) r.dead = true;
			}
			routines.RemoveAll(r => r.dead);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new Call { owner = owner, method = method, at = Now + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner)
		{
			invokes.RemoveAll(c => c.owner == owner);
		}

		static void RunInvokes()
		{
			foreach (Call c in invokes.ToArray())
			{
				if (!invokes.Contains(c) || Now + 1e-6 < c.at) continue;
				if (c.repeat < 0 || c.owner.destroyed) invokes.Remove(c);
				else c.at += Math.Max(c.repeat, Step);
				if (!c.owner.destroyed && c.owner.gameObject.activeInHierarchy) CallMethod(c.owner, c.method);
			}
		}

		/// <summary>Colliders that come to overlap send OnTriggerEnter to both objects' scripts.</summary>
		static void RunTriggers()
		{
			var colliders = new List<Collider>();
			foreach (GameObject o in objects)
			{
				Collider c = o.GetComponent<Collider>();
				if (c != null && o.activeInHierarchy) colliders.Add(c);
			}
			foreach (Collider listener in colliders)
			{
				if (!listener.gameObject.components.Any(s => s is MonoBehaviour && FindMethod(s.GetType(), "OnTriggerEnter", 1) != null)) continue;
				foreach (Collider other in colliders)
				{
					if (other == listener) continue;
					var key = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(listener) < System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(other) ? (listener, other) : (other, listener);
					if (!listener.Overlaps(other)) touching.Remove(key);
					else if (touching.Add(key))
					{
						// Both objects get OnTriggerEnter once per new overlap, with no Rigidbody
						// needed, unlike Unity, which requires one on either object.
						listener.gameObject.Send("OnTriggerEnter", other);
						other.gameObject.Send("OnTriggerEnter", listener);
					}
				}
			}
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<Object, double>(obj, Now + t));
		}

		static void RunDestroys()
		{
			foreach (var entry in doomed.ToArray())
			{
				if (Now + 1e-6 < entry.Value) continue;
				doomed.Remove(entry);
				Kill(entry.Key);
			}
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				foreach (GameObject child in objects.Where(o => o.transform.parent == g.transform).ToArray()) Kill(child);
				foreach (Component c in g.components.ToArray()) Kill(c);
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour b && awoken.Contains(b)) CallMethod(b, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			StopInactiveCoroutines();
		}
	}
}
