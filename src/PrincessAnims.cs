/*
 * Plays clips requested through three public static flags; each Update plays a requested clip when
 * it differs from currentAnim, then clears that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PrincessAnims : MonoBehaviour {

	OTAnimatingSprite mySprite;
	private enum anim{
		None,
		Libre,
		Baile,
		Presa
	}
	private anim currentAnim;

	public static bool libre;
	public static bool baile;
	public static bool presa;

	/// <summary>
	/// presa starts true and currentAnim starts at None, so the first Update loops presa.
	/// </summary>
	void Awake(){
		libre = false;
		presa = true;
		baile = false;
	}

	void Start(){
		this.mySprite = this.GetComponent<OTAnimatingSprite>();
	}

	void Update () {
		if (libre && currentAnim != anim.Libre) {
			currentAnim = anim.Libre;
			this.mySprite.PlayOnce("libre");
			libre = false;
			StartCoroutine ("pauselibre");
		}

		if (presa && currentAnim != anim.Presa) {
			currentAnim = anim.Presa;
			this.mySprite.PlayLoop("presa");
			presa = false;
		}

		if (baile && currentAnim != anim.Baile) {
			currentAnim = anim.Baile;
			this.mySprite.PlayLoop("baile");
			baile = false;
		}




	}


	/// <summary>
	/// One second after the one-shot libre clip, requests the looping baile clip.
	/// </summary>
	IEnumerator pauselibre(){
		yield return new WaitForSeconds (1f);
		baile = true;
	}

}
