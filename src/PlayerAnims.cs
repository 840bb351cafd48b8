/*
 * Chooses the sprite clip each frame from xa.facingDir and xa.lives, calling Play only when the
 * matching enum state differs from currentAnim, so a running clip is not restarted every frame.
 * Two public static flags, reset in Awake, request a transition clip when xa.lives matches, and
 * pauseanim clears both half a second after such a clip starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PlayerAnims : MonoBehaviour {

	OTAnimatingSprite mySprite;
	/// <summary>
	/// Last state passed to Play; every branch compares against it to detect a change.
	/// </summary>
	private xa.anim currentAnim;

	public static bool d3badb;
	public static bool d2baub;

	void Awake () {
		d3badb = false;
		d2baub = false;
	}

	void Start () {
		this.mySprite = this.GetComponent<OTAnimatingSprite>();
	}



	void Update () {
		// While a hit's transition clip plays, the facing branches wait for pauseanim.
		if (currentAnim == xa.anim.d3ba2b && d3badb && xa.lives == 2 || currentAnim == xa.anim.d2ba1b && d2baub) return;

		// facingDir 1 and 5 share the izq clips, as 2 and 6 share the der clips; their states
		// differ, so turning from 1 to 5 replays the same clip.
		if (xa.facingDir == 1 && currentAnim != xa.anim.Left3b && xa.lives == 3) {
			currentAnim = xa.anim.Left3b;
			mySprite.Play("3bizq");
		}

		if (xa.facingDir == 1 && currentAnim != xa.anim.Left2b && xa.lives == 2) {
			currentAnim = xa.anim.Left2b;
			mySprite.Play("2bizq");
		}

		if (xa.facingDir == 1 && currentAnim != xa.anim.Left1b && xa.lives == 1) {
			currentAnim = xa.anim.Left1b;
			mySprite.Play("1bizq");
		}




		if (xa.facingDir == 6 && currentAnim != xa.anim.RightUp3b && xa.lives == 3) {
			currentAnim = xa.anim.RightUp3b;
			mySprite.Play("3bder");
		}

		if (xa.facingDir == 6 && currentAnim != xa.anim.RightUp2b && xa.lives == 2) {
			currentAnim = xa.anim.RightUp2b;
			mySprite.Play("2bder");
		}

		if (xa.facingDir == 6 && currentAnim != xa.anim.RightUp1b && xa.lives == 1) {
			currentAnim = xa.anim.RightUp1b;
			mySprite.Play("1bder");
		}





		if (xa.facingDir == 5 && currentAnim != xa.anim.LeftUp3b && xa.lives == 3) {
			currentAnim = xa.anim.LeftUp3b;
			mySprite.Play("3bizq");
		}

		if (xa.facingDir == 5 && currentAnim != xa.anim.LeftUp2b && xa.lives == 2) {
			currentAnim = xa.anim.LeftUp2b;
			mySprite.Play("2bizq");
		}

		if (xa.facingDir == 5 && currentAnim != xa.anim.LeftUp1b && xa.lives == 1) {
			currentAnim = xa.anim.LeftUp1b;
			mySprite.Play("1bizq");
		}




		if (xa.facingDir == 2 && currentAnim != xa.anim.Right3b && xa.lives == 3) {
			currentAnim = xa.anim.Right3b;
			mySprite.Play("3bder");
		}

		if (xa.facingDir == 2 && currentAnim != xa.anim.Right2b && xa.lives == 2) {
			currentAnim = xa.anim.Right2b;
			mySprite.Play("2bder");
		}

		if (xa.facingDir == 2 && currentAnim != xa.anim.Right1b && xa.lives == 1) {
			currentAnim = xa.anim.Right1b;
			mySprite.Play("1bder");
		}




		if (xa.facingDir == 3 && currentAnim != xa.anim.Up3b && xa.lives == 3) {
			mySprite.Play("subir3b");
			currentAnim = xa.anim.Up3b;
		}

		if (xa.facingDir == 3 && currentAnim != xa.anim.Up2b && xa.lives == 2) {
			mySprite.Play("subir2b");
			currentAnim = xa.anim.Up2b;
		}

		if (xa.facingDir == 3 && currentAnim != xa.anim.Up1b && xa.lives == 1) {
			mySprite.Play("subir1b");
			currentAnim = xa.anim.Up1b;
		}



		// Runs after the facing branches, so in a frame where both match, this clip is requested
		// last. Example: with d3badb true and lives 2, 3ba2b plays, later frames return early, and
		// after 0.5 s the facing branch plays the 2b clip.
		if (currentAnim != xa.anim.d3ba2b && d3badb && xa.lives == 2) {
			mySprite.Play("3ba2b");
			currentAnim = xa.anim.d3ba2b;
			StartCoroutine ("pauseanim");
		}


		if (currentAnim != xa.anim.d2ba1b && d2baub && xa.lives == 1) {
			mySprite.Play("2ba1b");
			currentAnim = xa.anim.d2ba1b;
			StartCoroutine ("pauseanim");
		}


	}


	/// <summary>
	/// Clears both flags, whichever transition started it, including a flag set again during the
	/// wait.
	/// </summary>
	IEnumerator pauseanim(){
		yield return new WaitForSeconds (0.5f);
		d3badb = false;
		d2baub = false;
	}

}
