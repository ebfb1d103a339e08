// Stand-in for Unity's runtime services (UnityEngine: Time, Application, PlayerPrefs, Input, Screen, Debug,
// Gizmos): only the members the scripts use. Gizmos draw only in Unity's editor, so here they draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return Host.deltaTime; } }
		public static float time { get { return (float)Host.time; } }
		public static float timeSinceLevelLoad { get { return (float)Host.levelTime; } }
		public static float timeScale { get { return Host.timeScale; } set { Host.timeScale = value; } }
	}

	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static string loadedLevelName { get { return Host.level; } }

		// The machine's language: LANG starting with ru gives Russian, any other English.
		public static SystemLanguage systemLanguage
		{
			get { return (Environment.GetEnvironmentVariable("LANG") ?? string.Empty).StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English; }
		}

		// Both take effect at the end of the frame.
		public static void LoadLevel(string name) { Host.Load(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.Load(name); }

		// Recorded for the host: there is no browser and no window to close here.
		public static void Quit() { Host.QuitRequested = true; }
		public static void OpenURL(string url) { Host.OpenedURL = url; }
	}

	// A key-value store; a getter gives the default it is passed (0 or empty without one) for a missing key.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// What the host set for this frame (Host.Press, Host.Touch, Host.Type).
	public static class Input
	{
		public static string inputString { get { return Host.typed; } }
		public static int touchCount { get { return Host.touches.Count; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static bool GetKeyDown(string name) { return Host.keys.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key.ToString().ToLowerInvariant()); }
		public static bool GetButtonDown(string buttonName) { return Host.keys.Contains(buttonName); }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
