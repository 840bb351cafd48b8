/*
 * Moves a duck left at 5 units per second while its y is within Screen.height/40 of the view's y.
 * It is placed at Posx/Posy with a quack on its first frame and may quack randomly each frame. It
 * destroys itself after leaving past the left screen edge.
 */
using UnityEngine;

public class DuckRightS : MonoBehaviour {
	
	private int moveDirX;
	public static int facingDir = 1;
	private int moveDirY;
	private Vector3 movement; 
	private bool falling; 
	private float moveSpeed = 5f;
	public float Posx;
	public float Posy;
		private bool show;

	private OTAnimatingSprite mySprite;

	private GameObject thisGameObject;
	private Renderer thisRenderer;

	void Awake() {
		thisGameObject = gameObject;
		thisRenderer = renderer;
	}
	
	void Start () {
		show = true;
		falling = false;
		mySprite = GetComponent<OTAnimatingSprite>();

	}

	public void Update() {
		moveDirX = 0;
		moveDirY = 0;
		if (show) {
			Vector3 position = new Vector3(Posx, Posy, 0.0f);
			mySprite.transform.position = position;
			show=false;	
			SoundS.boolquack = true;
				}
		// Random.value lies in [0,1], so a SoundS.duckquackprob of 1 or more leaves only the
		// first-frame quack.
		if (Random.value > SoundS.duckquackprob){
			SoundS.boolquack = true;
		}
		if (Mathf.Abs (OT.view.position.y - mySprite.position.y) < Screen.height/40) {
			if (!show) {
				moveDirX = moveDirX - 1;}
				}
		// Example: ScreenSizeWidth 20 kills the duck once its x falls below -11.
		if (mySprite.position.x < -BG.ScreenSizeWidth /2.0f - 1.0f && !show) {
			Kill ();
		}
		UpdateMovement();
	}

	public void Kill() {
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
	}

	void UpdateMovement() {
		
			movement = new Vector3(moveDirX, moveDirY, 0);
			movement *= Time.deltaTime * moveSpeed; 
			mySprite.position += (Vector2)movement;
	}
}
