/*
 * Drives the final boss's clips from static flags: begin, fire, laugh and move each start a clip,
 * and currentAnim stops the same clip restarting every frame. Coroutines chain the clips. The
 * entrance waits 1.5 seconds, then enables ThrowS.canthrow and movement, and a throw or laugh sets
 * move again after 0.4 or 1 seconds. When xa.LevelDone is set the death clip plays and the boss is
 * destroyed 2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class FinalBossAnims : MonoBehaviour {

	private GameObject thisGameObject;
	private Renderer thisRenderer;

	OTAnimatingSprite mySprite;
	
	enum anim {None, Begin, Laugh, Fire, Dead, Move};
	anim currentAnim;
	/// <summary>
	/// Static, so these flags are shared by all instances; Start resets them each time a boss
	/// starts.
	/// </summary>
	public static bool begin;
	public static bool laugh;
	public static bool fire;
	public static bool move;

	void Start () {
		mySprite = GetComponent<OTAnimatingSprite>();
		thisGameObject = gameObject;
		thisRenderer = renderer;
		currentAnim = anim.None;
		begin = true;
		fire = false;
		laugh = false;
		move = false;
	}
	
	void Update () {
		// Once dead, no other clip takes currentAnim back.
		if (currentAnim == anim.Dead) return;
		if (begin && currentAnim != anim.Begin) {
			currentAnim = anim.Begin;
			mySprite.PlayOnce("entrada");
			begin = false;
			SoundS.boolfinalbossappears = true;

			StartCoroutine ("pausebegin");

		}
		// fire stays true until pausefire clears it, so the currentAnim check keeps the throw clip
		// from restarting during those 0.4 seconds.
		if (fire && currentAnim != anim.Fire) {
			currentAnim = anim.Fire;
			mySprite.PlayOnce("tirar");
			ThrowS.falling = true;
		
		

		
			StartCoroutine ("pausefire");
		}
		if (laugh && currentAnim != anim.Laugh) {
			currentAnim = anim.Laugh;
			mySprite.PlayOnce ("reir");
			laugh = false;
			StartCoroutine ("pauselaugh");
			SoundS.boolfinalbosslaugh = true;
			
		}
		// The death clip and its coroutine start only once;
		// pausedead destroys the boss after 2 seconds.
		if (xa.LevelDone && currentAnim != anim.Dead) {
			currentAnim = anim.Dead;
			mySprite.PlayOnce("muerte");
			SoundS.boolfinalbossdead = true;
			StartCoroutine("pausedead");
		} 
		// Checked after fire and laugh, so a move set in the same frame replaces their clip at
		// once.
		if (move && currentAnim != anim.Move) {
			currentAnim = anim.Move;
			mySprite.PlayLoop ("mover");
			move = false;
		}
		}

	IEnumerator pausebegin(){
		yield return new WaitForSeconds (1.5f);
		ThrowS.canthrow = true;
		move=true;

		}
	/// <summary>
	/// Clears ThrowS.canthrow before destroying the boss so no throws follow its death.
	/// </summary>
	IEnumerator pausedead(){
		yield return new WaitForSeconds (2.0f);
		ThrowS.canthrow=false;
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);}
	IEnumerator pausefire(){
		yield return new WaitForSeconds (0.4f);
		 
		fire = false;
		move = true;
		}
	IEnumerator pauselaugh(){
		yield return new WaitForSeconds (1.0f);
		move = true;

	}
}
