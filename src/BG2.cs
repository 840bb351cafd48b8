/*
 * Every frame, stretches this object's OTSprite to the OT view's world width, 150 units tall, and
 * places it at y 105.8369. It also sets how its texture tiles.
 */
using UnityEngine;

public class BG2 : MonoBehaviour
{
	private OTSprite mySprite;

	public static float ScreenSizeWidth;
	public static float ScreenSizeHeight;

	void Awake()
	{

		ScreenSizeWidth = 0;
		ScreenSizeHeight = 0;
	}


	// Use this for initialization
	void Start()
	{
	
	}

	
	// Update is called once per frame
	void Update()
	{
		InitBG();
		// Repeats the texture six times vertically and once across. This is set again each frame,
		// after the resize.
		renderer.material.mainTextureScale = new Vector2(1, 6);
	}

	void InitBG()
	{
		mySprite = GetComponent<OTSprite>();
		
		ScreenSizeHeight = OT.view.worldRect.height;
		ScreenSizeWidth = OT.view.worldRect.width;

		Vector3 newScale = new Vector3(ScreenSizeWidth, 150f, 0);
		mySprite.size = newScale;
		mySprite.transform.position = new Vector3(0f, 105.8369f, 1f);
	}
}
