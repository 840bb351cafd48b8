/*
 * Runs the in-game HUD for games 1 to 3. Start resets the global start and end flags, attaches
 * MenuPausa and Puntuacion components that share the skin, starts the game music and reads the
 * stored high score for the current game and level. Each OnGUI pass draws the score and high
 * score, the lives count in game 2 and the control buttons in game 1. It also freezes time while
 * the game is paused or after the level ends, draws the pause or result menu, and keeps the music
 * mute in step with the sound flag. puntosActuales is static so that star pickups can write to it
 * directly.
 */
using UnityEngine;

public class GUIscript : MonoBehaviour {	
	private MenuPausa pausa;
	private Puntuacion puntuacion;
	public static int puntosActuales;
	public int puntosMax;
	
	private AudioSource loop;
	public GUISkin mainSkin;
	private GUIStyle pauseB;
	private GUIStyle fuente;
	private GUIStyle UP;
	private GUIStyle STOP;

	void Start () 
	{
		// All three listed games use the same portrait 800x1200 layout; any other game value
		// leaves these globals unchanged.
		switch (VariablesGlobales.juego)
		{
		case 1: Screen.orientation = ScreenOrientation.Portrait; VariablesGlobales.horizontal = 800; VariablesGlobales.vertical = 1200;break;
		case 2: Screen.orientation = ScreenOrientation.Portrait; VariablesGlobales.horizontal = 800; VariablesGlobales.vertical = 1200;break;
		case 3: Screen.orientation = ScreenOrientation.Portrait; VariablesGlobales.horizontal = 800; VariablesGlobales.vertical = 1200;break;
		}
		
		VariablesGlobales.start = false;
		VariablesGlobales.end = false;

		pauseB = new GUIStyle(mainSkin.GetStyle("GUI_Pausa"));
		fuente = new GUIStyle(mainSkin.GetStyle("Score"));
		UP = new GUIStyle(mainSkin.GetStyle("J01_UP"));
		STOP = new GUIStyle(mainSkin.GetStyle("J01_STOP"));

		pausa = gameObject.AddComponent("MenuPausa") as MenuPausa;
		puntuacion = gameObject.AddComponent("Puntuacion") as Puntuacion;
		pausa.setMainSkin(mainSkin);
		puntuacion.setMainSkin(mainSkin);

		loop = gameObject.AddComponent<AudioSource>();
		loop.clip = Resources.Load ("LoopJuego") as AudioClip;
		loop.loop =  true;
		loop.Play();
		if(!VariablesGlobales.sonido) loop.mute = true;

		puntosActuales = 0;
		// saveData is indexed [game-1, level-1], so game 3 level 2 reads saveData[2,1].
		puntosMax =VariablesGlobales.saveData[VariablesGlobales.juego-1,VariablesGlobales.nivel-1];
	}
	
	void OnGUI () 
	{
		float horizontalScale = (Screen.width / VariablesGlobales.horizontal); 
		float verticalScale = (Screen.height / VariablesGlobales.vertical);
		// Once the level has ended, the pause toggle is ignored, so the game cannot be paused over
		// the result menu.
		if (GUI.Button(new Rect(Screen.width - (130*horizontalScale), 10*verticalScale, 120*horizontalScale, 120*verticalScale), string.Empty, pauseB) && !VariablesGlobales.end)
		{
			
			pausa.setIsPaused();
			
		}
		fuente.fontSize = (int)(40*verticalScale);
		// This button and the two that follow have empty bodies; they only draw text in the score
		// style.
		if (GUI.Button(new Rect(60*horizontalScale, 5*verticalScale, 240*horizontalScale, 40*verticalScale), "SCORE " + puntosActuales.ToString(), fuente))
		{
			
		}

		if (GUI.Button(new Rect(60*horizontalScale, 50*verticalScale, 240*horizontalScale, 40*verticalScale), "HIGH " + puntosMax.ToString(), fuente))
		{
			
		}
		
		if (VariablesGlobales.juego == 2 && GUI.Button(new Rect(Screen.width/2, 5*verticalScale, 160*horizontalScale, 40*verticalScale), "LIVES " + Scoring.lifeValue.ToString(), fuente))
		{
			
		}

		//Dibujamos los botones del juego Alada al Vuelo
		if (VariablesGlobales.juego == 1)
		{
			if (GUI.Button(new Rect(Screen.width-280*horizontalScale, Screen.height-280*verticalScale, 280*horizontalScale, 280*verticalScale), string.Empty, UP))
			{
			}
			if (GUI.Button(new Rect(0, Screen.height-280*verticalScale, 280*horizontalScale, 280*verticalScale), string.Empty, STOP))
			{
			}
		}
		
		// This runs on every GUI pass, so time resumes as soon as the pause is lifted. With
		// timeScale 0, physics stops and WaitForSeconds coroutines stop counting.
		if (pausa.getIsPaused() || VariablesGlobales.end ) Time.timeScale = 0;
		else Time.timeScale = 1;

		GUI.enabled = !pausa.getIsPaused();
		if (pausa.getIsPaused()) 
		{
			pausa.DrawMenu();
		}
		
		if (VariablesGlobales.end) 
		{
			puntuacion.DrawMenu();
		}

		//TECLAS PARA OBTENER ESTRELLAS. SÓLO PARA PRUEBAS.
		if(Input.GetKeyDown(KeyCode.Alpha1)) 
		{
			VariablesGlobales.end = true;
			VariablesGlobales.star=1;
		}

		if(Input.GetKeyDown(KeyCode.Alpha2))
		{
			VariablesGlobales.end =  true;
			VariablesGlobales.star=2;
		}

		if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			VariablesGlobales.end = true;
			VariablesGlobales.star=3;
		}

		if(Input.GetKeyDown(KeyCode.Alpha4))
		{
			VariablesGlobales.end = true;
			VariablesGlobales.star=0;
		}

		if(!VariablesGlobales.sonido)
		{
			loop.mute=true;
		}
		else loop.mute=false;

	}

}
