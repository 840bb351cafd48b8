// Stand-in for Unity's engine (UnityEngine): input from the start's timeline, the screen, the
// immediate-mode GUI (recorded, not drawn) and PlayerPrefs kept in a file. Headless; no rendering.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { Alpha1, Alpha2, Alpha3, Alpha4, A, D, W, Space, Escape, UpArrow, LeftArrow, RightArrow }

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		/// <summary>The keys held in this frame, set by the start.</summary>
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		/// <summary>A click in this frame at a screen point (GUI coordinates), set by the start.</summary>
		public static Vector2? click;
		static HashSet<KeyCode> before = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }

		public static bool GetButtonDown(string button)
		{
			switch (button)
			{
				case "Left": return GetKeyDown(KeyCode.LeftArrow) || GetKeyDown(KeyCode.A);
				case "Right": return GetKeyDown(KeyCode.RightArrow) || GetKeyDown(KeyCode.D);
				case "Jump": return GetKeyDown(KeyCode.UpArrow) || GetKeyDown(KeyCode.W) || GetKeyDown(KeyCode.Space);
			}
			return false;
		}

		/// <summary>A click is also a tap: in its frame, one touch that began there, in screen coordinates (y up).</summary>
		public static int touchCount { get { return click.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (index >= touchCount) throw new ArgumentOutOfRangeException("index");
			return new Touch { phase = TouchPhase.Began, position = new Vector2(click.Value.x, Screen.height - click.Value.y) };
		}

		public static Vector3 acceleration { get { return Vector3.zero; } }

		internal static void EndFrame()
		{
			before = new HashSet<KeyCode>(held);
			click = null;
		}
	}

	public enum ScreenOrientation { Portrait }

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedHeight;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { name = other.name; fontSize = other.fontSize; fixedHeight = other.fixedHeight; }
	}

	/// <summary>A skin holds a style for every name it is asked for.</summary>
	public class GUISkin : Object
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle verticalScrollbar = new GUIStyle { name = "verticalscrollbar" };

		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle style;
			if (!styles.TryGetValue(styleName, out style)) styles[styleName] = style = new GUIStyle { name = styleName };
			return style;
		}
	}

	public static class GUI
	{
		/// <summary>The controls drawn in this frame.</summary>
		public static List<(string style, string text, Rect rect, bool enabled)> controls = new List<(string, string, Rect, bool)>();
		public static GUISkin skin;
		public static bool enabled = true;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			controls.Add((style.name, text, position, enabled));
			return enabled && Input.click.HasValue && position.Contains(Input.click.Value);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			controls.Add(("texture " + (image == null ? "(none)" : image.name), "", position, enabled));
		}
	}

	public static class GUILayout
	{
		public static float VerticalScrollbar(float value, float size, float topValue, float bottomValue)
		{
			GUIStyle style = GUI.skin == null ? new GUIStyle() : GUI.skin.verticalScrollbar;
			GUI.controls.Add((style.name, value.ToString("F0"), new Rect(0, 0, 15, style.fixedHeight), GUI.enabled));
			return value;
		}
	}

	/// <summary>Kept in the file that the UNITY_PLAYERPREFS setting names (PlayerPrefs.txt by default).</summary>
	public static class PlayerPrefs
	{
		public static string path { get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, int> Read()
		{
			var values = new Dictionary<string, int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.LastIndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
			return values;
		}

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return Read().TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			var lines = new List<string>();
			foreach (KeyValuePair<string, int> p in values) lines.Add(p.Key + "=" + p.Value);
			File.WriteAllLines(path, lines);
		}

		/// <summary>Every key saved, for the start's last lines.</summary>
		public static IDictionary<string, int> All() { return Read(); }
	}
}
