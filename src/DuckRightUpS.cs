/*
 * Moves a duck diagonally left and up at 5 units per second on each axis while its y is within
 * Screen.height/25 of the view's y. It is placed at Posx/Posy with a quack on the first frame and
 * quacks at random afterwards. It destroys itself once past the left screen edge.
 */
using UnityEngine;

public class DuckRightUpS : MonoBehaviour {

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
		if (Random.value > SoundS.duckquackprob){
			SoundS.boolquack = true;
		}
		// Integer division: a 600 pixel screen gives 24 units of band, wider than the /40 used by
		// horizontal ducks.
		if ( Mathf.Abs(OT.view.position.y - mySprite.position.y) <  Screen.height/25) {
			moveDirX = moveDirX - 1;
			moveDirY = moveDirY + 1;
		}
		// Example: ScreenSizeWidth 20 removes the duck when x < -11.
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
