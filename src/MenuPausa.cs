using UnityEngine;

/// <summary>
/// Pause panel of the HUD. GUIscript toggles it with its pause button and draws it while paused,
/// with time standing still.
/// </summary>
public class MenuPausa : MonoBehaviour
{
	private GUISkin mainSkin;
	private bool isPaused;

	private GUIStyle continueB;
	private GUIStyle soundOnB;
	private GUIStyle soundOffB;
	private GUIStyle returnB;

	public void setMainSkin(GUISkin skin)
	{
		mainSkin = skin;
		continueB = new GUIStyle(mainSkin.GetStyle("MPausa_Continue"));
		soundOnB = new GUIStyle(mainSkin.GetStyle("MPausa_SoundOn"));
		soundOffB = new GUIStyle(mainSkin.GetStyle("MPausa_SoundOff"));
		returnB = new GUIStyle(mainSkin.GetStyle("MP_Return"));
	}

	public void setIsPaused()
	{
		isPaused = !isPaused;
	}

	public bool getIsPaused()
	{
		return isPaused;
	}

	public void DrawMenu()
	{
		// GUIscript turns the GUI off behind the panel; the panel's own buttons stay live.
		GUI.enabled = true;

		// Authored for the portrait layout that GUIscript sets (800x1200), as Puntuacion2.
		float SW = Screen.width / VariablesGlobales.horizontal;
		float SH = Screen.height / VariablesGlobales.vertical;

		if (GUI.Button(new Rect(308 * SW, 300 * SH, 185 * SW, 220 * SH), string.Empty, continueB))
		{
			isPaused = false;
		}

		// The style shows the sound as it is; a click turns it over for every sound and the music.
		if (GUI.Button(new Rect(308 * SW, 560 * SH, 185 * SW, 220 * SH), string.Empty, VariablesGlobales.sonido ? soundOnB : soundOffB))
		{
			VariablesGlobales.sonido = !VariablesGlobales.sonido;
		}

		if (GUI.Button(new Rect(308 * SW, 820 * SH, 185 * SW, 220 * SH), string.Empty, returnB))
		{
			Time.timeScale = 1;
			Application.LoadLevel("MenuJuegos");
		}
	}
}
