/*
 * Sets up a left-facing cannon. On start it spawns four objects at fixed offsets from Posx/Posy: a
 * cannonball sprite, a wall sprite, a particle burst object and a hidden muzzle-flash sprite. Each
 * frame the burst's emitter follows the fire flag of the sibling CannonLeftAnims component. The
 * flash is shown while that flag is set and hidden once the ball is 2.5 units to the right. The
 * cannon destroys itself and the flash after it drops below the view.
 */
using UnityEngine;

public class CannonLeftS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	public float Posx;
	public float Posy;
	public int facingDir = 2;

	private OTSprite bullet;
	private OTSprite wall;
	private OTSprite boomsprite;
	private OTAnimatingSprite mySprite;
	private bool show;
	private GameObject boom;

	void Awake() {
		thisGameObject = gameObject;
		thisRenderer = renderer;
	}
	
	// Use this for initialization
	void Start () {
		show = true;
		mySprite = GetComponent<OTAnimatingSprite>();
		mySprite.frameIndex = 11;
		bullet = OT.CreateSprite("CannonBallLeft");
		((CannonBallLeftS)bullet.GetComponent(typeof(CannonBallLeftS))).Posx = Posx + 0.5f;
		((CannonBallLeftS)bullet.GetComponent(typeof(CannonBallLeftS))).Posy = Posy + 0.3f;
		bullet.frameIndex = 10;
		((CannonBallLeftS)bullet.GetComponent(typeof(CannonBallLeftS))).Parent = thisGameObject;
		wall = OT.CreateSprite("Wall");
		((WallS)wall.GetComponent(typeof(WallS))).Posx = Posx - 0.5f;
		((WallS)wall.GetComponent(typeof(WallS))).Posy = Posy - 0.7f;
		boom = (GameObject) Instantiate(Resources.Load("J01/BoomLeft"));
		((BoomLeftS)boom.GetComponent(typeof(BoomLeftS))).Posx = Posx + 0.3f;
		((BoomLeftS)boom.GetComponent(typeof(BoomLeftS))).Posy = Posy + 0.3f;
		// Emission starts off, so the burst appears only when Update sees the fire flag set.
		boom.particleEmitter.emit = false;
		boomsprite = OT.CreateSprite("BoomSpriteLeft");
		boomsprite.transform.position = new Vector3(Posx + 1.2f, Posy + 0.6f, 0f);
		boomsprite.renderer.enabled = false;
	}
	
	// Update is called once per frame
	public void Update () {
		// show is true only until the first Update, so the sprite is moved to Posx/Posy once and
		// then left alone; the !show test below also keeps Kill from running before that.
		if (show){
			Vector3 position = new Vector3(Posx, Posy, 0.0f);
			mySprite.transform.position = position;
			show = false;
		}
		// The flash sprite is switched on here but never off in this branch; only the distance
		// check below hides it again.
		if (thisGameObject.GetComponent<CannonLeftAnims>().fire) { 
			boom.particleEmitter.emit = true;
			boomsprite.renderer.enabled = true;
		}
		else{
			boom.particleEmitter.emit = false;
		}
		if (bullet != null) {
			// Example: with the cannon at x = 0, the flash is hidden once the ball's x reaches 2.5
			// or more.
			if (bullet.transform.position.x >= mySprite.transform.position.x + 2.5f ) {
				boomsprite.renderer.enabled = false;
			}
		}
		// Screen.height/40 is integer division: an 800 pixel screen gives 20, so the cannon is
		// killed 20 units below the view's y.
		if (mySprite.position.y < OT.view.position.y - Screen.height/40 && !show) {
			Kill ();
		}
	}

	/// <summary>
	/// Destroys the cannon and the flash sprite only; the ball, wall and burst created in Start are
	/// not destroyed here.
	/// </summary>
	public void Kill() {
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
		Destroy(boomsprite.gameObject);
	}
}
