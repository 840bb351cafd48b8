/*
 * Keeps game-wide state in static fields that any script can read and write, puts most of it back
 * to its starting values when this component starts, and loads saved per-level values from
 * PlayerPrefs into two 3x3 tables. LoadData must be called before the tables are read, or they
 * stay all zero.
 */
using UnityEngine;

public class VariablesGlobales : MonoBehaviour {

	public static bool sonido = true;

	public static int juego = 0;
	public static int nivel = 0;
	public static bool end = false;
	public static int star = -1;
	public static int puntuacion = 0;

	public static float horizontal = 0;
	public static float vertical = 0;
	public static bool start = false;
	
	/// <summary>
	/// Indexed [game-1, level-1], so the key "juego2_nivel3" lands in saveData[1,2]; saveDataS uses
	/// the same layout for the "_star" keys.
	/// </summary>
	public static int[,] saveData = new int[3,3];
	public static int[,] saveDataS = new int[3,3];
	
	//Use this for initialization
	void Start () {
		VariablesGlobales.sonido = true;
		
		VariablesGlobales.juego = 0;
		VariablesGlobales.nivel = 0;
		VariablesGlobales.end = false;
		VariablesGlobales.star = -1;
		VariablesGlobales.puntuacion = 0;

		VariablesGlobales.horizontal = 0;
		VariablesGlobales.vertical = 0;
		VariablesGlobales.start = false;
	}
	
	public static void LoadData(){
		// A missing key reads as 0, so a fresh install gives all-zero tables.
		saveData[0,0] = PlayerPrefs.GetInt("juego1_nivel1", 0);
		saveData[0,1] = PlayerPrefs.GetInt("juego1_nivel2", 0);
		saveData[0,2] = PlayerPrefs.GetInt("juego1_nivel3", 0);
		saveData[1,0] = PlayerPrefs.GetInt("juego2_nivel1", 0);
		saveData[1,1] = PlayerPrefs.GetInt("juego2_nivel2", 0);
		saveData[1,2] = PlayerPrefs.GetInt("juego2_nivel3", 0);
		saveData[2,0] = PlayerPrefs.GetInt("juego3_nivel1", 0);
		saveData[2,1] = PlayerPrefs.GetInt("juego3_nivel2", 0);
		saveData[2,2] = PlayerPrefs.GetInt("juego3_nivel3", 0);

		saveDataS[0,0] = PlayerPrefs.GetInt("juego1_nivel1_star", 0);
		saveDataS[0,1] = PlayerPrefs.GetInt("juego1_nivel2_star", 0);
		saveDataS[0,2] = PlayerPrefs.GetInt("juego1_nivel3_star", 0);
		saveDataS[1,0] = PlayerPrefs.GetInt("juego2_nivel1_star", 0);
		saveDataS[1,1] = PlayerPrefs.GetInt("juego2_nivel2_star", 0);
		saveDataS[1,2] = PlayerPrefs.GetInt("juego2_nivel3_star", 0);
		saveDataS[2,0] = PlayerPrefs.GetInt("juego3_nivel1_star", 0);
		saveDataS[2,1] = PlayerPrefs.GetInt("juego3_nivel2_star", 0);
		saveDataS[2,2] = PlayerPrefs.GetInt("juego3_nivel3_star", 0);
	}
}
