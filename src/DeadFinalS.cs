/*
 * Plays a one-shot death clip at Posx/Posy and holds still for one second. It then falls straight
 * down until it is 15 units below the view. There it destroys itself, raises SoundS.booldead and
 * clears xa.alive.
 */
using UnityEngine;
using System.Collections;

public class DeadFinalS : MonoBehaviour {
	
	private Transform thisTransform;
	private GameObject thisGameObject; 
	private Vector3 movement; 
	private Renderer thisRenderer; 
	private float moveSpeed = 5f;
	public float Posx;
	public float Posy;
	private bool pausefalling;

	private OTAnimatingSprite mySprite;

	void Awake() {
		thisTransform = transform;
		thisGameObject = gameObject;
		thisRenderer = renderer; 
	}
	
	void Start () {
		mySprite = GetComponent<OTAnimatingSprite>();
		pausefalling = true;
		mySprite.transform.position = new Vector3 (Posx, Posy, 0f);

		}

	void Update() {
		// While paused, PlayOnce and StartCoroutine run every frame, so several one-second
		// coroutines can start; the first to finish ends the pause.
		if (pausefalling) {
			mySprite.PlayOnce("muertegrande");
			StartCoroutine("pausefallingrutine");
		}
		if (!pausefalling) {
			UpdateMovement();
		}
		if (mySprite.transform.position.y < OT.view.transform.position.y - 15.0f) {
			Kill();
		}
	}

	void UpdateMovement() {
		// Falling speed is 2.5 × moveSpeed 5 = 12.5 units per second downward.
		movement = new Vector3(0, -2.5f, 0);
		movement *= Time.deltaTime * moveSpeed; 
		mySprite.position += (Vector2)movement;
	}

	public void Kill() {
		
		thisRenderer.enabled = false;
		SoundS.booldead = true;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
		xa.alive = false;
	}

	IEnumerator pausefallingrutine(){
		yield return new WaitForSeconds (1f);
		pausefalling = false;
	}
}
