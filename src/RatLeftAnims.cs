/*
 * Picks the rat's animation from RatLeftS.facingDir each frame: 2 loops the walk, and 4 plays the
 * jump once and raises the rat-jump sound flag. currentAnim stops the same animation from
 * restarting every frame.
 */
using UnityEngine;

public class RatLeftAnims : MonoBehaviour
{
	// Private variables
	private OTAnimatingSprite mySprite;
	private RatLeftS otherScript;
	private RatLeftAnims.anim currentAnim;

    private enum anim
    {
        None,
        Walk,
        Jump
    }

    private void Start()
    {
        this.mySprite = base.GetComponent<OTAnimatingSprite>();
        this.currentAnim = RatLeftAnims.anim.None;
        this.otherScript = base.GetComponent<RatLeftS>();
    }

    private void Update()
    {
        if (this.currentAnim != RatLeftAnims.anim.Walk && this.otherScript.facingDir == 2)
        {
            this.currentAnim = RatLeftAnims.anim.Walk;
            this.mySprite.Play("RatLeftWalk");
        }
        // RatLeftS never sets facingDir back from 4, so the jump and its sound fire once.
        if (this.currentAnim != RatLeftAnims.anim.Jump && this.otherScript.facingDir == 4)
        {
            this.currentAnim = RatLeftAnims.anim.Jump;
            this.mySprite.PlayOnce("RatLeftJunp");
            SoundS.boolratjump = true;
        }
    }
}
