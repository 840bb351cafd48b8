using UnityEngine;

/// <summary>
/// Plays the right cannon's fire clip once; CannonRightS reads fire to drive the blast effects.
/// </summary>
public class CannonRightAnims : MonoBehaviour {

	OTAnimatingSprite mySprite;
		
	enum anim {None, Idle, Fire};
	anim currentAnim;

	public bool fire;


	// Use this for initialization
	void Start () {
		mySprite = GetComponent<OTAnimatingSprite>();
		fire = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Same one-shot fire as the left cannon, using the right clip name.
		if (fire){
			mySprite.PlayOnce("CannonRight");
			SoundS.boolcannon = true;
			fire = false;
		}
		
	}
}
