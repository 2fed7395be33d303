using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene with the example's builder, as a new run of the game would, and drives it with the example's
/// commands. The game keeps static state, so each start puts it back as a new process has it.
/// </summary>
static class Play
{
	static readonly (FieldInfo field, object value)[] statics = typeof(GameKeeper).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
		.Select(f => (f, f.GetValue(null))).ToArray();

	public static StringWriter output;

	public static void Start(string scene, bool keepSaved = false)
	{
		foreach (var s in statics) s.field.SetValue(null, s.value);
		if (!keepSaved) PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Time.time = 0;
		Application.targetFrameRate = 60;
		UnityEngine.Random.seed = 1;
		Console.SetOut(output = new StringWriter());
		Host.Start(scene);
	}

	/// <summary>
	/// From the title into a started game, with the settings saved ON or OFF.
	/// </summary>
	public static string Game(bool settingsOn = true)
	{
		PlayerPrefs.DeleteAll();
		foreach (string key in new[] { "BGM", "SE", "VIB" }) PlayerPrefs.SetInt(key, settingsOn ? 1 : 0);
		Start("Title", true);
		return Run("tap 1 1", "wait 0.1");
	}

	public static string Run(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
		return Host.Screen();
	}

	/// <summary>
	/// Waits in steps of 0.05 s until the condition holds, for at most the given seconds.
	/// </summary>
	public static void Until(Func<bool> done, float seconds)
	{
		for (float t = 0; !done(); t += 0.05f) {
			Assert.True(t < seconds, "timed out");
			Run("wait 0.05");
		}
	}

	/// <summary>
	/// Seeds Random so that its next Range(min, max) gives a value that fits; after a score popup, whose Awake
	/// draws its x first, when the draw follows one.
	/// </summary>
	public static void Seed(int min, int max, Func<int, bool> fits, bool afterPopup = true)
	{
		for (int seed = 0; ; seed++) {
			UnityEngine.Random.seed = seed;
			if (afterPopup) UnityEngine.Random.Range(0f, 1f);
			if (fits(UnityEngine.Random.Range(min, max))) {
				UnityEngine.Random.seed = seed;
				return;
			}
		}
	}

	public static GameObject[] Tagged(string tag) { return Engine.objects.Where(o => o.tag == tag).ToArray(); }
	public static GameObject Named(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
