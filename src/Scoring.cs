using UnityEngine;

public class Scoring : MonoBehaviour {
	public int scoreValue;
	public int pointsBadguy = 100;
	// Shown by GUIscript as LIVES.
	public static int lifeValue;

	void Start () {
		scoreValue = 0;
		lifeValue = mainJ02.Lives;
	}

	public void ScoreAddBadguy()
	{
		scoreValue += pointsBadguy;
		// The GUI keeps a copy of the score, so it must be refreshed on every change.
		GUIscript.puntosActuales = scoreValue;
	}

	public void LifeSubtract()
	{
		lifeValue--;
	}
}
