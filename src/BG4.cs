/*
 * Every frame, stretches this object's OTSprite to the OT view's world width, 20 units tall, and
 * places it at y 208.6231.
 */
using UnityEngine;

public class BG4 : MonoBehaviour
{
	private OTSprite mySprite;

	/// <summary>
	/// These statics belong to this class alone. Awake resets them to zero and the first Update
	/// fills them.
	/// </summary>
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
	}

	void InitBG()
	{
		mySprite = GetComponent<OTSprite>();

		ScreenSizeHeight = OT.view.worldRect.height;
		ScreenSizeWidth = OT.view.worldRect.width;
		
		Vector3 newScale = new Vector3(ScreenSizeWidth, 20f, 0);
		mySprite.size = newScale;
		mySprite.transform.position = new Vector3(0f, 208.6231f, 1f);
	}
}
