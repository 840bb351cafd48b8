/*
 * Moves a duck diagonally right and down at 5 units per second on each axis, but only while its y
 * is within Screen.height/40 of the view's y; outside that band it stands still. It is placed at
 * Posx/Posy with a quack on its first frame. It can request a quack each frame and destroys itself
 * once it falls below the view.
 */
using UnityEngine;

public class DuckLeftDownS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;

	private int moveDirX;
	private int moveDirY;
	private Vector3 movement; 
	private bool falling; 
	private float moveSpeed = 5f;
	public float Posx;
	public float Posy;
	private bool show;

	private OTAnimatingSprite mySprite;

	void Awake() {
		thisGameObject = gameObject;
		thisRenderer = renderer;	
	}

	void Start () {
		show=true;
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
		// A quack is requested whenever Random.value, in [0,1], exceeds SoundS.duckquackprob, so a
		// higher threshold makes quacks rarer.
		if (Random.value > SoundS.duckquackprob){
			SoundS.boolquack = true;
		}
		// Integer division: a 600 pixel screen gives 15, so the duck moves only within 15 units of
		// the view's y.
		if (Mathf.Abs (OT.view.position.y - mySprite.position.y) < Screen.height/40) {
			moveDirX = moveDirX + 1;
			moveDirY = moveDirY - 1;
		}
		// Uses /45 rather than /40: 600 pixels gives 13, so the duck dies 13 units below the view.
		if (mySprite.position.y < OT.view.position.y - Screen.height/45 && !show) {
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
		movement = new Vector3 (moveDirX, moveDirY, 0);
		movement *= Time.deltaTime * moveSpeed; 
		mySprite.position += (Vector2)movement;
	}
}
