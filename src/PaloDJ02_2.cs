/*
 * Pins this sprite each frame half a unit past the view's right edge, at y 0, keeping its depth.
 */
using UnityEngine;

public class PaloDJ02_2 : MonoBehaviour 
{
	// private properties
	private OTSprite mySprite;
	
	// PaloDJ02_2 methods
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
		Vector3 pos = new Vector3( OT.view.worldRect.x + BGJ02.ScreenSizeWidth+0.5f, 0.0f, mySprite.depth );
		mySprite.transform.position = pos;
	}
}
