/*
 * Builds a right-facing cannon on start: a cannonball sprite 0.5 units to its left, a wall sprite
 * below and to the right, a particle burst object and a hidden muzzle-flash sprite 1.2 units left.
 * Each frame the emitter follows the fire flag of the sibling CannonRightAnims. The flash is shown
 * while that flag is set and hidden once the ball has moved 2.5 units left. After falling below
 * the view the cannon removes itself and the flash.
 */
using UnityEngine;

public class CannonRightS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	public float Posx;
	public float Posy;
	public int facingDir = 1;

	private OTSprite bullet;
	private OTSprite wall;
	private OTSprite boomsprite;
	private GameObject boom;
	private OTAnimatingSprite mySprite;
	private bool show;

	void Awake() {
		thisGameObject = gameObject;
		thisRenderer = renderer;
	}
	
	// Use this for initialization
	void Start () {
		show = true;
		mySprite = GetComponent<OTAnimatingSprite>();
		mySprite.frameIndex = 25;
		bullet = OT.CreateSprite("CannonBallRight");
		((CannonBallRightS)bullet.GetComponent(typeof(CannonBallRightS))).Posx = Posx - 0.5f;
		((CannonBallRightS)bullet.GetComponent(typeof(CannonBallRightS))).Posy = Posy + 0.3f;
		bullet.frameIndex = 14;
		((CannonBallRightS)bullet.GetComponent(typeof(CannonBallRightS))).Parent = thisGameObject;
		wall = OT.CreateSprite("Wall");
		((WallS)wall.GetComponent(typeof(WallS))).Posx = Posx + 0.5f;
		((WallS)wall.GetComponent(typeof(WallS))).Posy = Posy - 0.7f;

		boom = (GameObject) Instantiate(Resources.Load("J01/BoomRight"));
		((BoomRightS)boom.GetComponent(typeof(BoomRightS))).Posx = Posx -0.3f;
		((BoomRightS)boom.GetComponent(typeof(BoomRightS))).Posy = Posy +0.3f;
		// The burst stays off until Update sees the fire flag set.
		boom.particleEmitter.emit = false;

		boomsprite = OT.CreateSprite("BoomSpriteRight");
		boomsprite.transform.position = new Vector3(Posx - 1.2f, Posy + 0.6f, 0f);
		boomsprite.renderer.enabled = false;

	}
	
	// Update is called once per frame
	public void Update () {
		// Positions the sprite once on the first frame, after which show stays false.
		if (show){
			Vector3 position = new Vector3(Posx, Posy, 0.0f);
			mySprite.transform.position = position;
			show=false;	
		}

		if (thisGameObject.GetComponent<CannonRightAnims>().fire) { 
			boom.particleEmitter.emit = true;
			boomsprite.renderer.enabled = true;
		}
		else{
			boom.particleEmitter.emit = false;
		}
		if (bullet != null) {
			// Example: with the cannon at x = 3, the flash hides once the ball's x is 0.5 or less.
			if (bullet.transform.position.x <=mySprite.transform.position.x - 2.5f ) {
				boomsprite.renderer.enabled = false;
			}
		}

		// Integer division: a 720 pixel screen gives 18, so the cannon dies 18 units below the
		// view's y.
		if (mySprite.position.y < OT.view.position.y - Screen.height/40 && !show) {
			Kill ();
		}
	}

	/// <summary>
	/// Removes the cannon and its flash; the ball, wall and burst objects are left to exist on
	/// their own.
	/// </summary>
	public void Kill() {
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
		Destroy(boomsprite.gameObject);
	}
}
