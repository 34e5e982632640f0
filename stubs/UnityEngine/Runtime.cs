// Stands in for the game engine's runtime services: time, input, random numbers, the log, the
// application and its scenes, saved preferences, coroutine waits, attributes and the Java bridge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Both clocks are scaled by timeScale; the host advances them in Engine.Frame.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>
	/// The host sets the fields for one frame; Engine.Frame clears them afterwards.
	/// </summary>
	public static class Input
	{
		public static bool mouseDown, mouseUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetMouseButtonDown(int button) => mouseDown;
		public static bool GetMouseButtonUp(int button) => mouseUp;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum TouchPhase { Ended }

	public enum KeyCode { Escape }

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// From min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer
			: OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;

		public static string loadedLevelName { get; internal set; }

		public static int loadedLevel => Array.IndexOf(Engine.scenes, loadedLevelName);

		public static void LoadLevel(string name) => Engine.next = name;

		public static void LoadLevelAsync(string name) => Engine.next = name;

		public static void LoadLevelAsync(int index) => Engine.next = Engine.scenes[index];

		public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// Kept as "key TAB value" lines in PlayerPrefs.txt in the working directory, written on every change.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> saved;

		static Dictionary<string, string> prefs => saved ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		static void Set(string key, object value)
		{
			prefs[key] = value.ToString();
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) ? int.Parse(v) : defaultValue;
		public static string GetString(string key) => prefs.GetValueOrDefault(key, "");
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteAll()
		{
			saved = new Dictionary<string, string>();
			File.Delete(file);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum)]
	public class HideInInspector : Attribute
	{
	}

	/// <summary>
	/// The Java side is not here: each call is logged, and a static call or field returns an object
	/// named after it.
	/// </summary>
	public class AndroidJavaObject
	{
		readonly string javaName;

		public AndroidJavaObject(string name) => javaName = name;

		public void Call(string methodName, params object[] args) => Debug.Log($"{javaName}.{methodName}({string.Join(", ", args)})");

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)new AndroidJavaObject(javaName + "." + methodName);
		}

		public T GetStatic<T>(string fieldName) => CallStatic<T>(fieldName);

		public override string ToString() => javaName;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
