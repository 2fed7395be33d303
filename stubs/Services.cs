// Stand-in for Unity's engine services: Time, Input, Screen, Application, PlayerPrefs, Debug, GUI, Handheld
// and the script attributes. Devices print one line of what they would do. Not Unity.
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	/// <summary>
	/// The host sets the pointer, the Fire1 press and the device's acceleration (1 g at rest).
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration = new Vector3(0, 0, -1);
		public static bool fire1;

		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && fire1; }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public static class Application
	{
		public static int targetFrameRate = 60;
		public static string loadedLevelName;

		/// <summary>
		/// The scene is swapped at the end of the running frame.
		/// </summary>
		public static void LoadLevel(string name) { Engine.pending = name; }
	}

	/// <summary>
	/// Kept in a file as key=value lines, so that the next run reads what this one saved.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> Read()
		{
			return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key) { int v; return Read().TryGetValue(key, out v) ? v : 0; }
		public static bool HasKey(string key) { return Read().ContainsKey(key); }
		public static void DeleteAll() { File.Delete(path); }
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
	}

	/// <summary>
	/// Draws nothing.
	/// </summary>
	public static class GUI
	{
		public static void Box(Rect position, string text) {}
		public static void DrawTexture(Rect position, Texture image) {}
	}

	public static class Handheld
	{
		public static void Vibrate() { Console.WriteLine("vibrate"); }
	}

	public class Texture : Object {}
	public class Texture2D : Texture {}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) {} }
	public class ExecuteInEditMode : Attribute {}
	public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) {} }
}
