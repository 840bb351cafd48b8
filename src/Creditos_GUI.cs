/*
 * Shows the credits screen in portrait with a full-screen background, a return button that loads
 * the "MenuJuegos" scene (Escape does the same) and a looping menu track that follows the global
 * sound flag every frame.
 */
using UnityEngine;

public class Creditos_GUI : MonoBehaviour {
	public int returnBx;
	public int returnBy;
	
	private AudioSource loop;
	public GUISkin mainSkin;
	private GUIStyle returnB;

	
	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.Portrait;
		// Start overwrites any values set in the Inspector with these positions, which are given
		// in an 800x1200 layout.
		returnBx = 201;
		returnBy = 1090;
		returnB = new GUIStyle(mainSkin.GetStyle("MC_Return"));
		
		loop = gameObject.AddComponent<AudioSource>();
		loop.clip = Resources.Load ("LoopMenu") as AudioClip;
		loop.loop =  true;

		if(VariablesGlobales.sonido) loop.Play();
		
		
	}
	
	void OnGUI()
	{
		GUI.enabled = true;
		Texture2D backgroundTex = (Texture2D)Resources.Load("MenuCreditos/Fondo");
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTex);
		
		
		// On a 400x600 screen both scales are 0.5, so the return button is drawn at (100.5, 545)
		// with a size of 54.5x55.
		float horizontalScale = (float)(Screen.width / 800.0); 
		float verticalScale = (float)(Screen.height / 1200.0); 

		if (GUI.Button(new Rect(returnBx*horizontalScale, returnBy*verticalScale, 109*horizontalScale, 110*verticalScale), string.Empty, returnB ) ||  Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel ("MenuJuegos");
		}
		
		if(!loop.isPlaying & VariablesGlobales.sonido) loop.Play();
		if(loop.isPlaying && !VariablesGlobales.sonido) loop.Stop();
	}
}
