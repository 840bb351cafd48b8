/*
 * Keeps an object riding on the Badguy-tagged object and drops it once it is within one unit of
 * the player's x. While falling it moves down at moveSpeed units per second; touching a
 * Bottom-tagged object respawns it on the Badguy with a new random BadobjectAnim type. Crash only
 * hides it, while Kill also destroys it.
 */
using System;
using UnityEngine;

public class Badobject : MonoBehaviour 
{
	/// <summary>
	/// Static, so Badguy's speedups apply to every instance; Awake resets it to 4.
	/// </summary>
	public static float moveSpeed = 4f;
	
	private int moveDirX;
	private int moveDirY;
	
	private Vector3 movement = new Vector3();				// movement vector
		private bool falling = false;
	
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private OTAnimatingSprite mySprite;
	
	public static float Posx;
	public static float Posy;
	
	private GameObject Parent;
	
	private void Awake () 
	{
		Posx=0;
		Posy=0;
		moveSpeed = 4f;
		thisGameObject = gameObject;
		thisRenderer = renderer;
		falling = false;
	}
	
	void Start () 
	{
		Parent = GameObject.FindGameObjectWithTag( "Badguy" );
		mySprite = GetComponent<OTAnimatingSprite>();
	}
	
	public void Update ()
	{
		// drop when close to the player
		if(Mathf.Abs(mySprite.position.x-PlayerJ02.Posx)<1)
			falling = true;
		
		
		// move our object through the world
		UpdateMovement();
	}
	
	public void OnTriggerEnter(Collider col) {
		if (col.gameObject.CompareTag("Bottom") ){
			Respawn();
		}
	}
	
	public void Respawn () 
	{
		thisRenderer.enabled = true;
		thisGameObject.tag = "Badobject";
		// Random.value between 0 and 1 maps to types 1 to 5; a value of exactly 1 gives 6, which
		// matches no case.
		BadobjectAnim.type = (int)(UnityEngine.Random.value*5+1);
		
		mySprite.position = Parent.transform.position;
		falling = false;
	}

	public void Crash () 
	{
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		// With falling cleared, UpdateMovement snaps it back onto the Badguy while it stays
		// hidden.
		falling = false;
	}

	public void Kill () 
	{
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		falling = false;
		Destroy(thisGameObject);
	}
	
	private void UpdateMovement()
	{
		if(!falling){
			// While not falling it copies the parent's position every frame instead of moving on
			// its own.
			mySprite.position = Parent.transform.position;
		}
		else{
			movement = new Vector3(0,-1f,0);
			
			movement *= Time.deltaTime * moveSpeed;
			mySprite.position += ( (Vector2) movement );
		}
	}
}
