// Stand-in for the Unity engine: Application, PlayerPrefs, Input, Time, Debug and the enums and
// attributes the scripts use. What the engine would get from the device, EngineHost sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static SystemLanguage systemLanguage { get { return EngineHost.systemLanguage; } }
		public static NetworkReachability internetReachability { get { return EngineHost.internetReachability; } }

		public static void LoadLevel(string name) { EngineHost.RequestScene(name); }

		/// <summary>
		/// The returned operation's progress stays at 0, unlike Unity's, which rises as the scene
		/// loads.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			EngineHost.RequestScene(name);
			return new AsyncOperation();
		}

		// No browser here: the URL is recorded for the host.
		public static void OpenURL(string url) { EngineHost.openedUrls.Add(url); }

		/// <summary>
		/// Only records the request for the host, whereas Unity ends the player.
		/// </summary>
		public static void Quit() { EngineHost.quitRequested = true; }
	}

	public class AsyncOperation
	{
		public float progress { get; }
	}

	// An in-memory store: a missing key reads 0 or 0f.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static float GetFloat(string key) { return GetFloat(key, 0f); }

		public static float GetFloat(string key, float defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetFloat(string key, float value) { values[key] = value; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> before = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static Vector3 acceleration { get { return EngineHost.acceleration; } }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		// Down and up are true only on the frame the held set changed.
		internal static void BeginFrame()
		{
			down = new HashSet<KeyCode>(held);
			down.ExceptWith(before);
			up = new HashSet<KeyCode>(before);
			up.ExceptWith(held);
			before = new HashSet<KeyCode>(held);
		}

		internal static void Clear()
		{
			held.Clear();
			before.Clear();
			down.Clear();
			up.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		internal static float time;
	}

	public static class Debug
	{
		/// <summary>
		/// Always true here; in Unity it is true only in development builds and the editor.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { EngineHost.Write("", message); }
		public static void LogWarning(object message) { EngineHost.Write("Warning: ", message); }
		public static void LogError(object message) { EngineHost.Write("Error: ", message); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { English, Turkish }

	public enum TextAnchor { UpperCenter, LowerCenter }

	public enum KeyCode
	{
		None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		LeftControl, RightControl, Space, Escape
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName, int order) { }
	}
}
