/*
 * Refreshes the score text from J03MainS.Points, padded to seven digits, so 120 shows as 0000120.
 */
using UnityEngine;

public class J03ScoreS : MonoBehaviour {

	public GUIText scoreValueText;

	// Use this for initialization
	void Start () {
	}
	
	public void Pickup () {
		scoreValueText.text = J03MainS.Points.ToString ("D7");	
	}

	public void LifeAdd () {
	}
}
