/*
 * Pins this sprite each frame half a unit inside the view's left edge, at y 0, keeping its depth.
 */
using UnityEngine;

public class PaloIJ02 : MonoBehaviour 
{
	// private properties
	private OTSprite mySprite;
	public static float initx;
	// PaloIJ02 methods
	void Start () 
	{
		// init variables
		mySprite = GetComponent<OTSprite>();
	}
	
	void Update () 
	{
		InitBG();
	}
	
	private void InitBG ()
	{
		Vector3 pos = new Vector3( OT.view.worldRect.x+0.5f, 0.0f, mySprite.depth );
		mySprite.transform.position = pos;
	}
}
