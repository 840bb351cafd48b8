/*
 * Drives the player each frame. UpdateRaycasts first sets the shared xa.blocked flags, then the
 * input flags in xa become a direction that those flags can veto, UpdateMovement moves the sprite
 * and ViewMovement makes the camera follow. The player's position is copied to the static Posx and
 * Posy so other scripts, such as the rats, can compare against it. OnTriggerEnter handles
 * contacts: enemies cost one life and raise sound and damage-animation flags, pickups add score,
 * and the princess ends the level. When xa.lives reaches zero, Update swaps the player for a
 * DeadFinal object.
 */
using System;
using System.Collections;
using UnityEngine;

public class Player : MonoBehaviour
{
	// Private variables (cannot be changed in Unity)
	private Transform shootParent;
	private Renderer shootRenderer;
	private OTAnimatingSprite shootSprite;
	private GameObject DeadFinal;
	private int moveDirX;
	/// <summary>
	/// Static so other scripts can read the vertical intent; Update resets it to 0 every frame
	/// before rebuilding it.
	/// </summary>
	public static int moveDirY;
	private Vector3 movement;
	private float moveSpeed = 5f;
	/// <summary>
	/// 256 is bit 8, so every ray below hits only colliders on layer 8.
	/// </summary>
	private int groundMask = 256;
	private Transform thisTransform;
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private RaycastHit hit;
	private Vector3 spawnPoint;
	private Vector3 ladderHitbox;
	/// <summary>
	/// Holds the sprite position from the start of this frame's Update, before this frame's
	/// movement is applied.
	/// </summary>
	public static float Posx;
	public static float Posy;
	private bool pausefalling;
	private OTAnimatingSprite mySprite;

    /// <summary>
    /// Statics outlive any single Player instance, so they are reset here for the new one.
    /// </summary>
    private void Awake()
    {
        this.moveDirX = 0;
        Player.moveDirY = 0;
        Player.Posx = 0f;
        Player.Posy = 0f;
        this.thisTransform = base.transform;
        this.thisGameObject = this.gameObject;
        this.thisRenderer = this.renderer;
    }

    private void Start()
    {
        xa.alive = true;
        // Saved for RespawnPlayer, which puts the player back at this point.
        this.spawnPoint = this.thisTransform.position;
        this.mySprite = base.GetComponent<OTAnimatingSprite>();
        this.pausefalling = true;
    }

    public void Update()
    {
        this.UpdateRaycasts();
        Player.Posx = this.mySprite.position.x;
        Player.Posy = this.mySprite.position.y;
        // Direction is rebuilt from nothing each frame, so with no input the player stands still
        // unless xa.falling is set.
        this.moveDirX = 0;
        Player.moveDirY = 0;
        if (xa.isLeft && !xa.blockedLeft)
        {
            this.moveDirX = -1;
            xa.facingDir = 1;
        }
        // Checked after left, so holding both left and right moves right.
        if (xa.isRight && !xa.blockedRight)
        {
            this.moveDirX = 1;
            xa.facingDir = 2;
        }
        if (xa.isUp && !xa.blockedUp)
        {
            Player.moveDirY = 1;
            xa.facingDir = 3;
        }
        // The diagonal cases override the facingDir set by the single-direction checks. If left,
        // right and up are all held, the left-up block runs last and gives facingDir 5 and
        // moveDirX -1.
        if (xa.isRight && !xa.blockedRight && xa.isUp && !xa.blockedUp)
        {
            xa.facingDir = 6;
            this.moveDirX = 1;
            Player.moveDirY = 1;
        }
        if (xa.isLeft && !xa.blockedLeft && xa.isUp && !xa.blockedUp)
        {
            xa.facingDir = 5;
            this.moveDirX = -1;
            Player.moveDirY = 1;
        }
        // Caps the climb: once the sprite is at least 5 units above xa.maximumheight, upward
        // movement is dropped but sideways movement is kept.
        if (this.mySprite.transform.position.y >= xa.maximumheight + 5)
        {
            Player.moveDirY = 0;
        }
        // Destroy is deferred to the end of the frame, so UpdateMovement and ViewMovement still
        // run once more. The lives check in ViewMovement leaves the camera where it was.
        if (xa.lives <= 0)
        {
            this.DeadFinal = OT.CreateObject("DeadFinal");
            this.DeadFinal.GetComponent<DeadFinalS>().Posx = Player.Posx;
            this.DeadFinal.GetComponent<DeadFinalS>().Posy = Player.Posy;
            this.thisRenderer.enabled = false;
            this.thisGameObject.tag = "Untagged";
            UnityEngine.Object.Destroy(this.thisGameObject);
        }
        this.UpdateMovement();
        this.ViewMovement();
    }

    private void ViewMovement()
    {
        if (xa.lives > 0)
        {
            // The camera sits 6 units above the player, stays fixed at x 0 and is pulled back to z
            // -1000, so it tracks height only.
            Vector3 viewPosition = new Vector3(this.thisTransform.position.x, this.thisTransform.position.y + 6f, this.thisTransform.position.z);
            viewPosition.z = -1000f;
            viewPosition.x = 0f;
            OT.view.position = viewPosition;
        }
    }

    private void UpdateMovement()
    {
        if (!xa.falling)
        {
            // The direction is not normalised, so moving diagonally covers 5 units per second on
            // each axis, about 7.07 overall.
            this.movement = new Vector3(this.moveDirX, Player.moveDirY, 0f);
            this.movement *= Time.deltaTime * this.moveSpeed;
            this.mySprite.position += (Vector2)this.movement;
        }
        else
        {
            // While xa.falling is set, input is ignored and the player drops at 1.5 × 5 = 7.5
            // units per second.
            this.movement = new Vector3(0f, -1.5f, 0f);
            this.movement *= Time.deltaTime * this.moveSpeed;
            this.mySprite.position += (Vector2)this.movement;
        }
    }

    /// <summary>
    /// Rebuilds the three blocked flags from scratch each call, so a wall that has gone no longer
    /// blocks. Update calls this before it reads the flags.
    /// </summary>
    private void UpdateRaycasts()
	{
		xa.blockedRight = false;
		xa.blockedLeft = false;
		xa.blockedUp = false;
		// Two upward rays start 0.3 units either side of centre and reach 1.5 units; a hit on
		// either one blocks upward motion.
		if (Physics.Raycast(new Vector3(this.thisTransform.position.x - 0.3f, this.thisTransform.position.y, this.thisTransform.position.z), Vector3.up, out this.hit, 1.5f, this.groundMask) || Physics.Raycast(new Vector3(this.thisTransform.position.x + 0.3f, this.thisTransform.position.y, this.thisTransform.position.z), Vector3.up, out this.hit, 1.5f, this.groundMask))
		{
			xa.blockedUp = true;
		}
		else
		{
			xa.blockedUp = false;
		}
		// Three leftward rays start one unit below centre, at centre and one unit above, and each
		// reaches 0.7 units.
		if (Physics.Raycast(new Vector3(this.thisTransform.position.x, this.thisTransform.position.y - 1f, this.thisTransform.position.z), Vector3.left, out this.hit, 0.7f, this.groundMask) || Physics.Raycast(new Vector3(this.thisTransform.position.x, this.thisTransform.position.y + 1f, this.thisTransform.position.z), Vector3.left, out this.hit, 0.7f, this.groundMask) || Physics.Raycast(new Vector3(this.thisTransform.position.x, this.thisTransform.position.y, this.thisTransform.position.z), Vector3.left, out this.hit, 0.7f, this.groundMask))
		{
			xa.blockedLeft = true;
		}
		else
		{
			xa.blockedLeft = false;
		}
		// The same three heights are checked to the right, but the rays reach only 0.5 units, so
		// the player gets closer to a wall on the right than on the left.
		if (Physics.Raycast(new Vector3(this.thisTransform.position.x, this.thisTransform.position.y - 1f, this.thisTransform.position.z), Vector3.right, out this.hit, 0.5f, this.groundMask) || Physics.Raycast(new Vector3(this.thisTransform.position.x, this.thisTransform.position.y + 1f, this.thisTransform.position.z), Vector3.right, out this.hit, 0.5f, this.groundMask) || Physics.Raycast(new Vector3(this.thisTransform.position.x, this.thisTransform.position.y, this.thisTransform.position.z), Vector3.right, out this.hit, 0.5f, this.groundMask))
		{
			xa.blockedRight = true;
		}
		else
		{
			xa.blockedRight = false;
		}
		// Screen edges block too. With BG.ScreenSizeWidth 20 the right limit is 20 / 2 − 1 = 9, so
		// the player is blocked once x plus xa.playerHitboxX passes 9.
		if (this.thisTransform.position.x + xa.playerHitboxX > BG.ScreenSizeWidth / 2f - 1f)
		{
			xa.blockedRight = true;
		}
		// Mirror of the right edge: with width 20, the player is blocked once x minus
		// xa.playerHitboxX drops below -9.
		if (this.thisTransform.position.x - xa.playerHitboxX < -(BG.ScreenSizeWidth / 2f) + 1f)
		{
			xa.blockedLeft = true;
		}
	}

	private void RespawnPlayer()
	{
		this.thisTransform.position = this.spawnPoint;
		xa.alive = true;
	}

	/// <summary>
	/// Destruction waits until the frame ends, so the lines after Destroy, including clearing
	/// xa.alive, still run.
	/// </summary>
	public void Kill()
	{
		this.thisRenderer.enabled = false;
		SoundS.booldead = true;
		this.thisGameObject.tag = "Untagged";
		UnityEngine.Object.Destroy(this.thisGameObject);
		xa.alive = false;
	}

    /// <summary>
    /// Each check below is a separate if, not else-if, so a collider carrying two enemy components
    /// costs two lives. Each hit raises SoundS.boolballoonpop. Dropping to 2 lives sets
    /// PlayerAnims.d3badb, and dropping to 1 sets PlayerAnims.d2baub.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            // Ducks and rats are destroyed through their own Kill on contact.
            if (other.GetComponent<DuckRightS>())
            {
                other.GetComponent<DuckRightS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<DuckLeftS>())
            {
                other.GetComponent<DuckLeftS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<DuckLeftDownS>())
            {
                other.GetComponent<DuckLeftDownS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<DuckRightDownS>())
            {
                other.GetComponent<DuckRightDownS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<DuckLeftUpS>())
            {
                other.GetComponent<DuckLeftUpS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<DuckRightUpS>())
            {
                other.GetComponent<DuckRightUpS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<RatLeftS>())
            {
                other.GetComponent<RatLeftS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<RatRightS>())
            {
                other.GetComponent<RatRightS>().Kill();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            // Cannons are left in place, so touching one again after leaving its trigger costs
            // another life.
            if (other.GetComponent<CannonLeftS>())
            {
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            // Cannonballs get Crash rather than Kill.
            if (other.GetComponent<CannonBallLeftS>())
            {
                other.GetComponent<CannonBallLeftS>().Crash();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<CannonRightS>())
            {
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            if (other.GetComponent<CannonBallRightS>())
            {
                other.GetComponent<CannonBallRightS>().Crash();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
            // Thrown objects hurt only before the level is done; Crash is called before Respawn.
            if (other.GetComponent<ThrowS>() && !xa.LevelDone)
            {
                other.GetComponent<ThrowS>().Crash();
                other.GetComponent<ThrowS>().Respawn();
                xa.lives--;
                SoundS.boolballoonpop = true;
                if (xa.lives == 2)
                {
                    PlayerAnims.d3badb = true;
                }
                if (xa.lives == 1)
                {
                    PlayerAnims.d2baub = true;
                }
            }
        }
        // Needs both the tag and the component. PickMeUp scores the pickup, and then xa.sc.Pickup
        // is called.
        if (other.gameObject.CompareTag("Pickup") && other.GetComponent<PickupS>())
        {
            other.GetComponent<PickupS>().PickMeUp();
            xa.sc.Pickup();
        }
        // The boss costs a life on each entry until xa.LevelDone is set, which PrincessS.Final
        // does.
        if (other.gameObject.CompareTag("FinalBoss") && !xa.LevelDone && other.GetComponent<FinalBossS>())
        {
            xa.lives--;
            SoundS.boolballoonpop = true;
            if (xa.lives == 2)
            {
                PlayerAnims.d3badb = true;
            }
            if (xa.lives == 1)
            {
                PlayerAnims.d2baub = true;
            }
        }
        if (other.gameObject.CompareTag("Princess") && other.GetComponent<PrincessS>())
        {
            // Fireworks spawn only on the first call; later touches only raise the flags again.
            other.GetComponent<PrincessS>().Final();
        }
    }

	private IEnumerator pausefallingrutine()
	{
		yield return new WaitForSeconds(0.5f);
		xa.falling = true;
		this.pausefalling = false;
	}
}
