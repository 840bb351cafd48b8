using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays a scene of the start frame by frame, with the keys a test holds and the clicks it makes,
/// and keeps what the stand-in reports (sounds played, scenes loaded).
/// </summary>
static class Play
{
	public static List<string> Reports = new List<string>();
	static Dictionary<FieldInfo, object> fresh;

	/// <summary>
	/// The scripts' static fields (and the clock) as a new program has them, so that each test
	/// plays as the program's first scene does whatever ran before it.
	/// </summary>
	static void Restart()
	{
		if (fresh == null)
		{
			fresh = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(Program).Assembly.GetTypes())
				if ((t.Namespace == null || t == typeof(Time)) && !t.IsGenericTypeDefinition)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsInitOnly && !f.IsLiteral && (f.FieldType.IsValueType || f.FieldType == typeof(string) || f.FieldType.IsArray))
							fresh[f] = f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null);
		}
		foreach (var pair in fresh) pair.Key.SetValue(null, pair.Value is Array a ? a.Clone() : pair.Value);
	}

	/// <summary>A new program, with these PlayerPrefs (lines "key=value").</summary>
	public static void Fresh(string prefs)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, prefs);
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", path);
		Restart();
	}

	/// <summary>Starts as the program does from the games menu: records read back from PlayerPrefs, then the scene.</summary>
	public static void Scene(string scene, int level = 1, string prefs = "")
	{
		Fresh(prefs);
		Reports.Clear();
		Engine.Report = Reports.Add;
		VariablesGlobales.LoadData();
		Program.Play(scene, level);
	}

	/// <summary>Runs frames for the seconds, each with the keys that the function holds then.</summary>
	public static void Frames(float seconds, Func<KeyCode[]> keys = null, Func<bool> until = null)
	{
		for (float t = 0; t < seconds - 1e-4f && (until == null || !until()); t += Engine.Step)
		{
			Input.held.Clear();
			if (keys != null) Input.held.UnionWith(keys());
			Engine.Frame();
		}
		Input.held.Clear();
	}

	public static void Hold(float seconds, params KeyCode[] keys) { Frames(seconds, () => keys); }

	/// <summary>The text of the control drawn in the last frame with that style, or null.</summary>
	public static string Drawn(string style)
	{
		foreach (var c in GUI.controls)
			if (c.style == style) return c.text;
		return null;
	}

	/// <summary>Clicks the middle of the control drawn in the last frame with that style, and draws the next.</summary>
	public static void Click(string style)
	{
		var c = GUI.controls.Find(x => x.style == style);
		Assert.NotNull(c.style);
		Input.click = new Vector2(c.rect.x + c.rect.width / 2, c.rect.y + c.rect.height / 2);
		Frames(2 * Engine.Step);
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key, -1); }
}
