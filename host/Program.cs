using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: it does the engine's part. It builds a scene, runs its frames with the keys and
/// clicks it is given, and prints what happens.
///   dotnet run -- SCENE [LEVEL] [SECONDS] [KEY@FROM-TO ...] [click@X,Y@SECOND ...]
/// </summary>
public static class Program
{
	/// <summary>Runs with no SECONDS stop when the level ends, or at this limit.</summary>
	const float Limit = 300;

	public static int Main(string[] args)
	{
		var keys = new List<(KeyCode key, float from, float to)>();
		var clicks = new List<(Vector2 at, float second)>();
		float seconds = 0;
		int level = 1, numbers = 0;
		string scene = args.Length > 0 ? args[0] : "";
		if (!Scenes.Table.ContainsKey(scene))
		{
			Console.WriteLine("usage: dotnet run -- SCENE [LEVEL] [SECONDS] [KEY@FROM-TO ...] [click@X,Y@SECOND ...]");
			Console.WriteLine("SCENE: " + string.Join(", ", Scenes.Table.Keys));
			return 1;
		}
		for (int i = 1; i < args.Length; i++)
		{
			string[] parts = args[i].Split('@');
			if (parts.Length == 1 && numbers++ == 0 && (scene.StartsWith("J0") || scene == "Puntuacion2")) level = int.Parse(parts[0]);
			else if (parts.Length == 1) seconds = Number(parts[0]);
			else if (parts[0] == "click")
			{
				string[] xy = parts[1].Split(',');
				clicks.Add((new Vector2(Number(xy[0]), Number(xy[1])), Number(parts[2])));
			}
			else
			{
				string[] span = parts[1].Split('-');
				keys.Add(((KeyCode)Enum.Parse(typeof(KeyCode), parts[0]), Number(span[0]), Number(span[1])));
			}
		}

		Engine.Report = line => Console.WriteLine(Time.realtimeSinceStartup.ToString("F2", CultureInfo.InvariantCulture) + " " + line);
		VariablesGlobales.LoadData();
		Play(scene, level);
		while (true)
		{
			float now = Time.realtimeSinceStartup;
			Input.held.Clear();
			foreach (var k in keys)
				if (now >= k.from && now < k.to) Input.held.Add(k.key);
			foreach (var c in clicks)
				if (c.second >= now && c.second < now + Engine.Step) Input.click = c.at;
			bool ended = VariablesGlobales.end;
			Engine.Frame();
			now = Time.realtimeSinceStartup;
			bool last = seconds > 0 ? now >= seconds - 1e-3f : (VariablesGlobales.end && !ended) || now >= Limit;
			if (last || Math.Abs(now - Math.Round(now)) < Engine.Step / 2) Console.WriteLine(Line());
			if (Engine.levelToLoad != null)
			{
				if (!Scenes.Table.ContainsKey(Engine.levelToLoad)) break;
				Play(Engine.levelToLoad, VariablesGlobales.nivel);
			}
			else if (last) break;
		}
		Console.WriteLine("end " + VariablesGlobales.end + " star " + VariablesGlobales.star + " puntuacion " + VariablesGlobales.puntuacion);
		foreach (KeyValuePair<string, int> record in PlayerPrefs.All()) Console.WriteLine("record " + record.Key + " " + record.Value);
		return 0;
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>As the games menu does, sets the game and the level, then builds the scene.</summary>
	public static void Play(string scene, int level)
	{
		if (scene.StartsWith("J0")) VariablesGlobales.juego = scene[2] - '0';
		VariablesGlobales.nivel = level;
		Scenes.Load(scene);
	}

	/// <summary>The time, the scene's state and the GUI controls drawn in the last frame.</summary>
	public static string Line()
	{
		string state = "";
		GameObject o;
		switch (VariablesGlobales.juego == 0 || GameObject.Find("HUD") == null ? 0 : VariablesGlobales.juego)
		{
			case 1:
				o = GameObject.Find("Player");
				state = "player " + (o == null ? "gone" : o.transform.position.ToString()) + " lives " + xa.lives + " points " + xa.Points;
				break;
			case 2:
				state = "paddle " + GameObject.Find("PlayerJ02").transform.position + " ball " + GameObject.Find("Ball").transform.position
					+ " lives " + mainJ02.Lives + " balloons " + mainJ02.BalloonCount + " stars " + mainJ02.Stars + " badguy " + Badguy.livesBadguy;
				break;
			case 3:
				state = "runner " + GameObject.Find("Clown").transform.position + " distance " + J03RunnerS.distanceTraveled.ToString("F0")
					+ " tamer " + J03RunnerS.distancetotamer + " points " + J03MainS.Points;
				break;
		}
		foreach (var c in GUI.controls)
			state += " | " + c.style + (c.text == "" ? "" : " \"" + c.text.Replace("\n", "\\n") + "\"") + " " + c.rect + (c.enabled ? "" : " off");
		return Time.realtimeSinceStartup.ToString("F2", CultureInfo.InvariantCulture) + " " + state;
	}
}
