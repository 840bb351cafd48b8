/*
 * Shows a portrait score screen with Unity's immediate-mode GUI, laid out on an 800x1200 reference
 * canvas that is scaled to the real screen. Start sets single-player mode, resets the score, fixes
 * the button positions and copies the skin styles. OnGUI then redraws the background, buttons and
 * score on every GUI event, and loads scenes named from the shared game and level globals.
 */
using UnityEngine;

public class Puntuacion2 : MonoBehaviour
{
    public int gamex, gamey;
    public int restartBx, restartBy;
    public int nextBx, nextBy;
    public int returnBx, returnBy;
    public int tam;
    public int inix, iniy, tamx, tamy;
    public int puntuacion;
    public GUISkin mainSkin;

    private GUIStyle game;
    private GUIStyle restartB;
    private GUIStyle nextB;
    private GUIStyle returnB;
    private GUIStyle fuente;

    public Puntuacion2()
    {
    }

    void Start()
    {
        VariablesGlobales.juego=1; //Modo un jugador
        puntuacion=0;

        //coordenadas logo partida 1
        gamex = 327;
        gamey = 244;

        restartBx = 109;
        restartBy = 774;

        nextBx = 503;
        nextBy = 768;

        returnBx = 308;
        returnBy = 949;
        
        inix=400;
        iniy=481;
        tamx=0;
        tamy=0;
        
        tam = 80;

        Screen.orientation = ScreenOrientation.Portrait;
        // The style name comes from juego, which was just set to 1, so this looks up "MP_J01".
        game = new GUIStyle(mainSkin.GetStyle("MP_J0"+VariablesGlobales.juego));
        restartB = new GUIStyle(mainSkin.GetStyle("MP_Restart"));
        nextB = new GUIStyle(mainSkin.GetStyle("MP_Next"));
        returnB = new GUIStyle(mainSkin.GetStyle("MP_Return"));
        fuente = new GUIStyle(mainSkin.GetStyle("Font"));
    }

    void OnGUI()
    {
        GUI.enabled = true;

        //Fondo
        Texture fondoT = (Texture)Resources.Load("MenuPuntuacion/Fondo");
        // The background is loaded from Resources on every GUI event and stretched over the whole
        // screen.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fondoT);

        // These are scale factors from the reference canvas. On a 400x600 screen both are 0.5, so
        // the restart button lands at (54.5, 387).
        float SW = (float)(Screen.width / 800.0);
        float SH = (float)(Screen.height / 1200.0);

        if (GUI.Button(new Rect(gamex * SW, gamey * SH, 147 * SW, 145 * SH), string.Empty, game))
        {
        }

        if (GUI.Button(new Rect(restartBx * SW, restartBy * SH, 185 * SW, 220 * SH), string.Empty, restartB))
        {
            Application.LoadLevel("J0" + VariablesGlobales.juego);
        }
        // As the result panel's, the next button goes no further than level 3.
        if (GUI.Button(new Rect(nextBx * SW, nextBy * SH, 199 * SW, 226 * SH), string.Empty, nextB) && VariablesGlobales.nivel < 3)
        {
            // The level is raised before the same game scene reloads. From level 2 it becomes 3,
            // and after that the level check blocks further advances.
            VariablesGlobales.nivel++;
            Application.LoadLevel("J0" + VariablesGlobales.juego);
        }

        if (GUI.Button(new Rect(returnBx * SW, returnBy * SH, 185 * SW, 220 * SH), string.Empty, returnB))
        {
            Application.LoadLevel("MenuJuegos");
        }

        // The font scales with height only, so tam 80 becomes 40 on a 600-pixel-tall screen.
        fuente.fontSize = (int)(tam * SH);

        // The score is drawn as a button label in the Font style, and clicks on it do nothing.
        if (GUI.Button(new Rect(inix * SW, iniy * SH, tamx * SW, tamy * SH), puntuacion.ToString(), fuente))
        {
        }
    }
}
