/*
 * Sizes the background sprite to the camera's world rectangle every frame and publishes that width
 * and height as static values that other scripts read. On the first frame the width is under 20
 * world units, a one-time setup finds the top, bottom and rope objects and stretches them across
 * the screen. It then places the Badguy at a random x just under the top bar, puts Badobject on
 * it, lays the two rope strips beneath it, and hides the bars and the lower rope. The initialized
 * flag keeps that setup to a single pass.
 */
using UnityEngine;

public class BGJ02 : MonoBehaviour 
{
	// private properties
	private OTSprite mySprite;
	
	// public properties
	public static float ScreenSizeWidth;
	/// <summary>
	/// Rewritten by InitBG every frame; Balloons and the Palo scripts read these sizes.
	/// </summary>
	public static float ScreenSizeHeight;
	
	
	/// <summary>
	/// Filled from objects tagged Bottom; setup indexes elements 0 and 1, so at least two must
	/// exist.
	/// </summary>
	private GameObject[] Bot;
	private GameObject Top;
	private GameObject Top1;
	private OTSprite Left;
	private OTSprite Right;
	private OTSprite BlockRope;
	private OTSprite BlockRope1;

	private OTAnimatingSprite Badguy;						// reference to our badguy sprite
	private OTAnimatingSprite Badobject;

	
    private bool initialized;
	// BGJ02 methods
	private void InitBG ()
	{
		// init variables
		mySprite = GetComponent<OTSprite>();
		
		ScreenSizeHeight = OT.view.worldRect.height;
		ScreenSizeWidth = OT.view.worldRect.width;
		
		Vector3 ScreenSize = new Vector3(ScreenSizeWidth,ScreenSizeHeight,0);
		mySprite.size = ScreenSize;
	}
	
	void Update () 
	{
        // Runs before the guard so the static sizes are current when the setup below reads them.
        InitBG();
		
		// Until the width reads below 20 units, the setup is retried every frame; after one pass
		// it never runs again.
		if (!initialized && ScreenSizeWidth<20)
        {
		
		Bot = GameObject.FindGameObjectsWithTag("Bottom");
		Top = GameObject.Find("Top");
		Top1 = GameObject.Find("Top1");
		BlockRope = GameObject.Find("BlockRope").GetComponent<OTSprite>();
		BlockRope1 = GameObject.Find("BlockRope1").GetComponent<OTSprite>();
		
		
		Badguy = GameObject.Find("Badguy").GetComponent<OTAnimatingSprite>();				// get references to the sprite components
		Badobject = GameObject.Find("Badobject").GetComponent<OTAnimatingSprite>();
		
		
		//BOTTOM
		Bot[0].transform.position=new Vector3(0f,-ScreenSizeHeight/2f,0f);
		Bot[1].transform.position=new Vector3(0f,-ScreenSizeHeight/2f-0.5f,0f);
		//TOP
		Top.transform.position=new Vector3(0f,ScreenSizeHeight/2f,0f);
		// In each pair the second bar sits 0.5 further from the centre, and below is 1 unit wider
		// than the first.
		Top1.transform.position=new Vector3(0f,ScreenSizeHeight/2f+0.5f,0f);
				
		Top.transform.localScale=new Vector3(ScreenSizeWidth,1.5f,1f);
		Top1.transform.localScale=new Vector3(ScreenSizeWidth+1f,1.5f,1f);
		
				
		Bot[0].transform.localScale = new Vector3(ScreenSizeWidth,0.5f,1f);
		Bot[1].transform.localScale = new Vector3(ScreenSizeWidth+1f,0.5f,1f);
		
				
		BlockRope.size=new Vector2(ScreenSizeWidth,0.4f);
		BlockRope1.size=new Vector2(ScreenSizeWidth,0.4f);
		
		
		//POSITION BADGUY
		Badguy.position=new Vector2(Random.Range(-ScreenSizeWidth/2f+2f,ScreenSizeWidth/2f-2f),Top.transform.position.y-Top.transform.localScale.y/2-Badguy.size.y/2-0.05f);
		// The Badguy's upper edge ends up 0.05 below the top bar's lower edge: with height 10, top
		// y 5, bar scale 1.5 and Badguy height 1, y = 5 - 0.75 - 0.5 - 0.05 = 3.7. Its x stays 2
		// units inside each screen edge.
		Badobject.position=Badguy.position;
				
		
		// Both ropes are centred around the line at the Badguy's feet, 0.1 above and 0.1 below it,
		// and both use BlockRope's height.
		BlockRope.position=new Vector2(0,Badguy.position.y-Badguy.size.y/2-BlockRope.size.y/2+0.1f);
		BlockRope1.position=new Vector2(0,Badguy.position.y-Badguy.size.y/2-BlockRope.size.y/2-0.1f);
				
		// The boundary objects stay in the scene for collisions but are drawn invisible.
		Bot[0].renderer.enabled=false;
		Bot[1].renderer.enabled=false;
		Top.renderer.enabled=false;
		Top1.renderer.enabled=false;
		BlockRope1.renderer.enabled=false;
		
		initialized=true;
		
		}
	}
}
