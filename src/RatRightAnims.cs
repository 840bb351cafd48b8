/*
 * Picks the rat's animation from RatRightS.facingDir each frame: 1 loops the walk, and 4 plays the
 * jump once and raises the rat-jump sound flag. currentAnim stops the same animation from
 * restarting every frame.
 */
using UnityEngine;

public class RatRightAnims : MonoBehaviour
{
	// Private variables
	private OTAnimatingSprite mySprite;
	private RatRightS otherScript;
	private RatRightAnims.anim currentAnim;

    private enum anim
    {
        None,
        Walk,
        Jump
    }

    private void Start()
    {
        this.mySprite = base.GetComponent<OTAnimatingSprite>();
        this.currentAnim = RatRightAnims.anim.None;
        this.otherScript = base.GetComponent<RatRightS>();
    }

    private void Update()
    {
        if (this.currentAnim != RatRightAnims.anim.Walk && this.otherScript.facingDir == 1)
        {
            this.currentAnim = RatRightAnims.anim.Walk;
            this.mySprite.Play("RatRightWalk");
        }
        // RatRightS never sets facingDir back from 4, so the jump and its sound fire once.
        if (this.currentAnim != RatRightAnims.anim.Jump && this.otherScript.facingDir == 4)
        {
            this.currentAnim = RatRightAnims.anim.Jump;
            this.mySprite.PlayOnce("RatRightJump");
            SoundS.boolratjump = true;
        }
    }
}
