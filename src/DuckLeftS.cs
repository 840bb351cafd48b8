/*
 * Moves a duck right at 5 units per second while its y is within Screen.height/40 of the view's y.
 * It is placed at Posx/Posy with a quack on the first frame. It may quack again whenever
 * Random.value beats SoundS.duckquackprob, and it destroys itself after leaving past the right
 * screen edge.
 */
using UnityEngine;

public class DuckLeftS : MonoBehaviour {
	
	private GameObject thisGameObject;
	private Renderer thisRenderer;

	private int moveDirX;
	private int moveDirY;
	private bool show;
	private Vector3 movement; 
	private float moveSpeed = 5f;
	public float Posx;
	public float Posy;

	private OTAnimatingSprite mySprite;

	void Awake() {
		thisGameObject = gameObject;
		thisRenderer = renderer;
	}
	
	void Start () {
		show = true;
		mySprite = GetComponent<OTAnimatingSprite>();
	}

	public void Update() {
		moveDirX = 0;
		moveDirY = 0;
		if (show){
			Vector3 position = new Vector3(Posx, Posy, 0.0f);
			mySprite.transform.position = position;
			show=false;	
			SoundS.boolquack = true;
		}

		if (Random.value > SoundS.duckquackprob){
			SoundS.boolquack = true;}
		// Example: with a 600 pixel screen the band is 600/40 = 15 units; outside it moveDirX
		// stays 0 and the duck stands still.
		if (Mathf.Abs (OT.view.position.y - mySprite.position.y) < Screen.height/40){
			moveDirX = moveDirX + 1; }
		// Example: ScreenSizeWidth 20 kills the duck once its x exceeds 20/2 + 1 = 11.
		if (mySprite.position.x > BG.ScreenSizeWidth /2.0f + 1.0f && !show) {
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
