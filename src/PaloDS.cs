/*
 * Each frame, moves the attached OTSprite to y 22.4 and x at OT.view.worldRect.x plus
 * BG.ScreenSizeWidth minus 1.
 */
using UnityEngine;

public class PaloDS : MonoBehaviour {
	OTSprite mySprite;

	void Start(){
		this.mySprite = this.GetComponent<OTSprite>();
	}

	void Update(){
		this.InitBG();
	}

	private void InitBG(){
		Vector3 myPosition = new Vector3(OT.view.worldRect.x + BG.ScreenSizeWidth - 1f, 22.4f, 0);
		this.mySprite.transform.position = myPosition;
	}

}
