using UnityEngine;

/// <summary>
/// Result panel of the HUD, drawn by GUIscript once the level has ended: the stars won, the score,
/// and the buttons to play again, go on to the next level or go back to the games menu.
/// </summary>
public class Puntuacion : MonoBehaviour
{
	private GUISkin mainSkin;

	private GUIStyle starB;
	private GUIStyle restartB;
	private GUIStyle nextB;
	private GUIStyle returnB;
	private GUIStyle fuente;

	public void setMainSkin(GUISkin skin)
	{
		mainSkin = skin;
		starB = new GUIStyle(mainSkin.GetStyle("MP_Star"));
		restartB = new GUIStyle(mainSkin.GetStyle("MP_Restart"));
		nextB = new GUIStyle(mainSkin.GetStyle("MP_Next"));
		returnB = new GUIStyle(mainSkin.GetStyle("MP_Return"));
		fuente = new GUIStyle(mainSkin.GetStyle("Font"));
	}

	public void DrawMenu()
	{
		// Positions as in Puntuacion2, on the portrait layout that GUIscript sets (800x1200).
		float SW = Screen.width / VariablesGlobales.horizontal;
		float SH = Screen.height / VariablesGlobales.vertical;

		// One star for each star won; a lost level (star 0) shows none.
		for (int i = 0; i < VariablesGlobales.star; i++)
		{
			GUI.Button(new Rect((205 + i * 135) * SW, 244 * SH, 120 * SW, 120 * SH), string.Empty, starB);
		}

		fuente.fontSize = (int)(80 * SH);
		GUI.Button(new Rect(400 * SW, 481 * SH, 0, 0), VariablesGlobales.puntuacion.ToString(), fuente);

		if (GUI.Button(new Rect(109 * SW, 774 * SH, 185 * SW, 220 * SH), string.Empty, restartB))
		{
			LoadLevel(VariablesGlobales.nivel);
		}

		// Only a won level below the last one opens the next.
		if (VariablesGlobales.star > 0 && VariablesGlobales.nivel < 3 && GUI.Button(new Rect(503 * SW, 768 * SH, 199 * SW, 226 * SH), string.Empty, nextB))
		{
			LoadLevel(VariablesGlobales.nivel + 1);
		}

		if (GUI.Button(new Rect(308 * SW, 949 * SH, 185 * SW, 220 * SH), string.Empty, returnB))
		{
			Time.timeScale = 1;
			Application.LoadLevel("MenuJuegos");
		}
	}

	/// <summary>
	/// The game's scene is named after juego: "J01", "J02" or "J03".
	/// </summary>
	private void LoadLevel(int nivel)
	{
		VariablesGlobales.nivel = nivel;
		Application.LoadLevel("J0" + VariablesGlobales.juego);
	}
}
