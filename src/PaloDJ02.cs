/*
 * Pins this sprite each frame half a unit inside the view's right edge, at y 0, keeping its depth.
 */
using UnityEngine;

public class PaloDJ02 : MonoBehaviour 
{
	// private properties
	private OTSprite mySprite;
	
	// PaloDJ02 methods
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
		Vector3 pos = new Vector3( OT.view.worldRect.x + BGJ02.ScreenSizeWidth-0.5f, 0.0f, mySprite.depth );
		mySprite.transform.position = pos;
	}
}
