/*
 * Moves the final boss back and forth across the screen, turning at margins 1.3 units inside each
 * edge. Vertically it follows Player.moveDirY up to xa.maximumheight and spawns a storm object
 * once at that height. CheckState lowers state from 3 toward 1 every 10 seconds, each step adding
 * 3 to moveSpeed and starting a redder tint fade. Boundaries runs first in Update, so the blocked
 * flags steer direction in the same frame. Once xa.LevelDone is set it destroys the thrown sprite
 * and both sides stay blocked, which stops horizontal motion.
 */
using UnityEngine;

public class FinalBossS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private int moveDirX;
	private int moveDirY;
	public float Posx;
	public float Posy;
	private Vector3 movement; 
	private bool falling; 
	public float moveSpeed = 4.0f;
	private float startdir;

	/// <summary>
	/// Static, so every instance shares these flags and the state timer; Awake resets them.
	/// </summary>
	public static bool isLeft; 
	public static bool isRight;
	private int facingDir;
	private static bool blockedRight;
	private static bool blockedLeft;
	public static float state;
	private static float timer;
	private float timerMax = 10f;
	private Color startColor = new Color(1f, 1f, 1f);
	private float fadeSpeed = 1f;
	private float fadeTime;

	private bool colorfade;
	private OTSprite Throw;
	private OTAnimatingSprite mySprite;
	private GameObject Storm;
	private int MH;

		
	void Awake() {
		state = 3f;
		thisGameObject = gameObject;
		thisRenderer = renderer;
		timer=0;
		blockedRight=false;
		blockedLeft=false;
		isLeft = false;
		isRight = false;
	}
	
	void Start () {
		falling=false;
		state = 3f;
		MH = 0;
		startdir = Random.value;
		// Random.value below 0.5 starts the boss moving left; otherwise it starts moving right.
		if (startdir < 0.5) {
			isLeft= true;
		} else {
			isRight =true;
		}

		mySprite = GetComponent<OTAnimatingSprite>();
		mySprite.tintColor = startColor;
		// Only x comes from Posx; y is placed 6.5 units above the current view.
		Vector3 position = new Vector3(Posx, OT.view.transform.position.y + 6.5f, 0f);
		mySprite.transform.position = position;
		Throw = OT.CreateSprite("Throw");

	}

	public void Update() {
		Boundaries();
		moveDirX = 0; 
		moveDirY = 0;
		Posx = mySprite.position.x;
		Posy = mySprite.position.y;
		// Below the height cap the boss copies the player's vertical direction; above it vertical
		// motion stops.
		if (Posy <= xa.maximumheight) {
			moveDirY = Player.moveDirY;
		} else {
			moveDirY =0;
		}

		// MH steps 0 → 1 → 2, so the storm is instantiated on one frame only.
		if (Posy >= xa.maximumheight && MH == 0) {
			MH = 1;
		}	

		if (MH == 1) {
			Storm = (GameObject)Instantiate(Resources.Load("J01/Storm"));
			StormS.Posx = 0;
			StormS.Posy = xa.maximumheight-3;
			MH = 2;
		}

		// blockedRight is applied second, so with both sides blocked the boss heads left, and the
		// !blocked tests below keep it still.
		if (blockedLeft) {
			isRight = true;
			isLeft = false;
		}
		if (blockedRight){
			isRight = false;
			isLeft = true;
		}
		if (isLeft && !blockedLeft) {
			moveDirX = moveDirX - 1;
			facingDir = 1;
		}
		
		if (isRight && !blockedRight) {
			moveDirX =moveDirX + 1;
			facingDir = 2;
		}
		CheckState();

		fadeTime += Time.deltaTime;
		if (colorfade) {
			// Example: at state 2 the target tint is (1, 0.3, 0.3), at state 1 it is (1, 0, 0);
			// fadeTime / fadeSpeed runs 0 to 1 over one second, and Color.Lerp clamps beyond that.
			mySprite.tintColor = Color.Lerp (Color.white, new Color(1f, (state-1f)*0.3f, (state-1f)*0.3f), fadeTime / fadeSpeed);
			if (fadeTime >= fadeSpeed) {
				colorfade = false;}
		}

		UpdateMovement ();
		if (xa.LevelDone) {
			Destroy (Throw);
			blockedLeft = true;
			blockedRight = true;
				}
	}

	public void Kill() {
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
	}

	void UpdateMovement() {
		if (!falling) {
			movement = new Vector3 (moveDirX, moveDirY, 0);
			movement *= Time.deltaTime * moveSpeed; 
			mySprite.position += (Vector2)movement;
		} else {
			movement = new Vector3(0, -2.5f, 0);
			movement *= Time.deltaTime * moveSpeed;
			mySprite.position += (Vector2)movement;
		}
	}
	void Boundaries() {
				
		// Flags are recomputed each frame with a 1.3 unit margin inside each screen edge;
		// once the level is done both stay set.
		blockedRight = xa.LevelDone;
		blockedLeft = xa.LevelDone;
		if (mySprite.position.x > BG.ScreenSizeWidth / 2.0f - 1.3f) {
			blockedRight = true;
		}
		if (mySprite.position.x < -BG.ScreenSizeWidth / 2.0f + 1.3f){ 
			blockedLeft = true;
		}
	}

	/// <summary>
	/// Example: state goes 3 to 2 after 10 seconds (speed 4 to 7), then 2 to 1 after another 10
	/// (speed 10); after that state &gt; 1 fails and the timer stops.
	/// </summary>
	void CheckState() {
		if (state > 1){
			timer = timer + Time.deltaTime;
			if (timer >= timerMax && state >1) {
				moveSpeed = moveSpeed + 3f;
				state--;
				colorfade = true;
				timer = 0f;
				fadeTime=0;
			}
		}
	}
}
