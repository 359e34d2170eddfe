// Stand-in for Unity's value types and static services: Vector3, Color, Time, Random, Screen, Application, Input and the coroutine yields.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
	}

	/// <summary>Both clocks are the engine's game time, so runs repeat exactly.</summary>
	public static class Time
	{
		public static float time { get { return (float)Engine.Now; } }
		public static float realtimeSinceStartup { get { return (float)Engine.Now; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) { generator = new System.Random(seed); }

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }

		/// <summary>From min to max, both included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * (generator.Next(0, 16777217) / 16777216f); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>The stand-in is the Android player.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel(int index) { Engine.LoadLevel(index); }

		public static void Quit() { Engine.QuitRequested = true; }

		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public enum KeyCode { Escape }

	/// <summary>What the host's taps and back key set for one frame.</summary>
	public static class Input
	{
		static bool down, up, escape;

		public static Vector3 mousePosition { get; private set; }

		internal static void Set(bool mouseDown, bool mouseUp, bool back, Vector3 point)
		{
			down = mouseDown;
			up = mouseUp;
			escape = back;
			mousePosition = point;
		}

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
