// Test helper: starts the real game on a fresh data folder, as the example does, with the scripts' statics as on a new start.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>Starts the program on the data folder (a new one when null) and returns the folder.</summary>
	public static string Start(string data = null, bool intro = false)
	{
		data = data ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Engine.Start(data, Scenes.All());
		if (!intro)
		{
			Scenes.Tap("SkipBtnEvent");
			Engine.Run(0.5f);
		}
		return data;
	}

	/// <summary>A new data folder whose PlayerPrefs hold the given values, as an earlier run would have saved them.</summary>
	public static string Saved(params (string key, object value)[] prefs)
	{
		string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		var ints = new System.Collections.Generic.Dictionary<string, int>();
		var strings = new System.Collections.Generic.Dictionary<string, string>();
		foreach (var (key, value) in prefs)
			if (value is int i) ints[key] = i; else strings[key] = value.ToString();
		File.WriteAllText(Path.Combine(data, "PlayerPrefs.json"), System.Text.Json.JsonSerializer.Serialize(new { ints, strings }));
		return data;
	}

	/// <summary>Taps the active object called name, as the example's tap NAME; fails the test when there is none.</summary>
	public static void Tap(string name)
	{
		Xunit.Assert.True(Scenes.Tap(name), "no active object called " + name);
	}

	public static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	public static string Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<UISprite>().spriteName;
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}
}
