// Stand-in for Unity's static services: Time, Input, Application, Screen, PlayerPrefs and the
// settings that src/ writes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode { A, D, W, Escape, Joystick1Button0, Joystick1Button3 }
	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Keys and touches that the host sets for the next frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			touches.Clear();
		}
	}

	public enum SystemLanguage { English, Portuguese, Spanish, Dutch, Japanese, Italian, French, German, Unknown }

	public static class Application
	{
		internal static bool quitRequested;
		internal static readonly List<string> openedURLs = new List<string>();
		public static int targetFrameRate;
		/// <summary>Set by the host to stand for the device's language.</summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void LoadLevel(int index) { Engine.LoadLevel(Engine.sceneNames[index]); }
		/// <summary>
		/// Only sets a flag for the host to read, whereas Unity's Quit closes the player.
		/// </summary>
		public static void Quit() { quitRequested = true; }
		/// <summary>
		/// The URL is only recorded here, whereas Unity hands it to the device to open.
		/// </summary>
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight, Landscape = LandscapeLeft }

	/// <summary>Size and orientation are set by the host.</summary>
	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation = ScreenOrientation.Landscape;
	}

	/// <summary>Kept in memory for the process; a value read as another type gives the default.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
