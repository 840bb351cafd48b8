/*
 * Pickup writes xa.Points into scoreValueText zero-padded to seven digits, so 42 shows as 0000042.
 */
using UnityEngine;

public class ScoringS : MonoBehaviour {
	public GUIText scoreValueText;	
	
	void Start () {
	}
	
	public void Pickup()
    {
		scoreValueText.text = xa.Points.ToString ("D7");
    }

    public void LifeAdd()
    {
    }
}
