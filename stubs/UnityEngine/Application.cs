// Stand-in for Unity's static services: Application, PlayerPrefs (in memory), Time, Input (the
// host's pointer, in world units) and Debug (prints to the console).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; } = "";
		// Settable by the host.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// At the end of the frame every object not kept by DontDestroyOnLoad goes, then
		// Engine.SceneLoader builds the level.
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Quit"); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		// The frame's time times timeScale.
		public static float deltaTime { get; internal set; }
		// The scaled clock.
		public static float time { get { return (float)Engine.clock; } }
	}

	public static class Input
	{
		internal static bool down, up;

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
