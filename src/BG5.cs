/*
 * Every frame, stretches this object's OTSprite to the OT view's world width, 150 units tall, and
 * places it at y 293.5737, with its texture tiled six times vertically.
 */
using UnityEngine;

public class BG5 : MonoBehaviour
{
	private OTSprite mySprite;

	/// <summary>
	/// No Awake resets these, so they keep the default zero until the first Update.
	/// </summary>
	public static float ScreenSizeWidth;
	public static float ScreenSizeHeight;

	// Use this for initialization
	void Start()
	{

	}


	// Update is called once per frame
	void Update()
	{
		InitBG();
		renderer.material.mainTextureScale = new Vector2(1, 6);
	}

	void InitBG()
	{
		mySprite = GetComponent<OTSprite>();

		ScreenSizeHeight = OT.view.worldRect.height;
		ScreenSizeWidth = OT.view.worldRect.width;

		Vector3 newScale = new Vector3(ScreenSizeWidth, 150f, 0);
		mySprite.size = newScale;
		mySprite.transform.position = new Vector3(0f, 293.5737f, 1f);
	}
}
