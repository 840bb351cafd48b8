/*
 * Maps Badguy.facingDir to a clip each frame, calling Play only when the mapped animation differs
 * from the one last started, so a clip is not restarted every frame.
 */
using UnityEngine;

public class BadguyAnim : MonoBehaviour 
{
	private OTAnimatingSprite mySprite;
	/// <summary>
	/// Defaults to State, so code 5 plays nothing until another clip has run; code 0 maps to none.
	/// </summary>
	private anim currentAnim;
	
	public enum anim { State, Right, Left, Hitted, Lose, RightSmoke, LeftSmoke, Smoking };
	
	private void Start () 
	{
		// get references to the sprite components
		mySprite = GetComponent<OTAnimatingSprite>();
	}
	
	private void Update () 
	{
		if (Badguy.facingDir == 3 && currentAnim != anim.Hitted) 
		{
			currentAnim = anim.Hitted;	
			// The hit code reuses the standing clip.
			mySprite.Play("parado"); 
		}
		if (Badguy.facingDir == 1 && currentAnim != anim.Left) 
		{
			currentAnim = anim.Left;	
			mySprite.Play( "izquierda" ); 
		}
		if (Badguy.facingDir == 2 && currentAnim != anim.Right) 
		{
			currentAnim = anim.Right;	
			mySprite.Play( "derecha" ); 
		}
		if (Badguy.facingDir == 4 && currentAnim != anim.Lose) 
		{
			currentAnim = anim.Lose;	
			// The fall plays once instead of looping.
			mySprite.PlayOnce("caer");
		}
		if (Badguy.facingDir == 5 && currentAnim != anim.State) 
		{
			currentAnim = anim.State;	
			mySprite.Play( "state" ); 
		}
		if (Badguy.facingDir == 6 && currentAnim != anim.RightSmoke) {
			currentAnim = anim.RightSmoke;
			mySprite.Play("derechaHumo");
		}
		if (Badguy.facingDir == 7 && currentAnim != anim.LeftSmoke) {
			currentAnim = anim.LeftSmoke;
			mySprite.Play("izquierdaHumo");
		}
	}
}
