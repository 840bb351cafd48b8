using UnityEngine;

/// <summary>
/// Plays the left cannon's fire clip once; CannonLeftS reads fire to drive the blast effects.
/// </summary>
public class CannonLeftAnims : MonoBehaviour {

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
		// fire starts true in Start, so the fire clip and cannon sound play once on the first
		// frame and the flag is cleared right away.
		if (fire){
			mySprite.PlayOnce("CannonLeft");
			SoundS.boolcannon = true;
			fire = false;
		}

		
	}
}
