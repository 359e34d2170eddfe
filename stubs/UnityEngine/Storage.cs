// Stand-in for Unity's PlayerPrefs and player log: both are files in the data folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store = new Store();
		static string file;
		static bool dirty;

		internal static void Load(string dataPath)
		{
			file = Path.Combine(dataPath, "PlayerPrefs.json");
			store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
			dirty = false;
		}

		internal static void Save()
		{
			if (!dirty || file == null) return;
			File.WriteAllText(file, JsonSerializer.Serialize(store));
			dirty = false;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return store.ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return store.strings.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			store.strings.Remove(key);
			store.ints[key] = value;
			dirty = true;
		}

		public static void SetString(string key, string value)
		{
			store.ints.Remove(key);
			store.strings[key] = value;
			dirty = true;
		}
	}

	/// <summary>Writes to the player log file in the data folder, not to the screen.</summary>
	public static class Debug
	{
		static StreamWriter log;

		internal static void Open(string dataPath)
		{
			log?.Dispose();
			log = new StreamWriter(Path.Combine(dataPath, "Player.log"), true);
		}

		internal static void Flush() { log?.Flush(); }

		/// <summary>
		/// Messages logged before Open runs are dropped, unlike Unity, whose player log is open
		/// from startup.
		/// </summary>
		public static void Log(object message) { log?.WriteLine(message); }
	}
}
