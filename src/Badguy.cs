/*
 * Drives the enemy that walks back and forth along a line, starting in a random direction and
 * reversing when Boundaries reports it past the mainJ02 limit. It publishes its position and
 * facingDir in static fields that BadguyAnim and other scripts read. A Ball hit costs a life,
 * tints the sprite and stops walking until the fade ends; CheckState speeds it and Badobject up at
 * each timerMax interval, twice in all. Once lives drop below zero it falls off screen, then saves
 * the level's score and star rating and destroys itself.
 */
using System;
using UnityEngine;

public class Badguy : MonoBehaviour 
{
	public float moveSpeed = 3f;
	public float timerMax = 30f;
	private int moveDirX;
	private int moveDirY;
	
	private Vector3 movement = new Vector3();				// movement vector
	private bool falling = false;
	public static bool isLeft;
	/// <summary>
	/// Direction flags; exactly one is set in Start and the blocked checks in Update swap them.
	/// </summary>
	public static bool isRight;
	private static bool blockedRight;
	private static bool blockedLeft;
	private bool shotBlocked = false;
	/// <summary>
	/// Starts at 3 and death needs a value below zero, so the fourth hit kills.
	/// </summary>
	public static int livesBadguy;
	
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	/// <summary>
	/// Animation code for BadguyAnim: 1 left, 2 right, 3 hit, 4 falling, and 7 or 6 for left or
	/// right once state is 1.
	/// </summary>
	public static int facingDir = 0;
	public static float Posx;
	public static float Posy;
	
	private float startdir;
	
	private Color startColor = new Color( 1, 1, 1 );	// start tint color
	
	/// <summary>
	/// Counts down from 3 to 1 in CheckState; at 1 walking switches to codes 6 and 7.
	/// </summary>
	public static float state;
	private static float timer;
	
	private float fadeTime;
	private float fadeSpeed;
	private bool colorfade;
	
	private OTAnimatingSprite mySprite;
	
	private OTSound ballBadguy;

	private void Awake () 
	{
		// The statics outlive the instance, so they are reset here for each new scene.
		isLeft = false;
		isRight = false;
		falling = false;
		blockedRight = false;
		blockedLeft = false;
		shotBlocked = false;
		livesBadguy = 3;
		facingDir = 0;
		state = 3;
		timer = 0;
		thisGameObject = gameObject;
		thisRenderer = renderer;
		fadeTime = 0;
		fadeSpeed = 1.0f;
	}
	
	void Start () 
	{
		startdir=UnityEngine.Random.value;
		// Even chance of starting left or right; Awake has cleared both flags.
		if (startdir<0.5)
			isLeft = true;
		else
			isRight = true;
		
		mySprite = GetComponent<OTAnimatingSprite>();		// get references to the sprite components
		
		mySprite.tintColor = startColor;

		ballBadguy = new OTSound("ballBadguy");
		ballBadguy.Idle();
	}
	
	public void Update ()
	{
		// Blocked flags are recomputed before this frame's direction is chosen.
		Boundaries();
		
		// zero out our movement movement for the next iteration
		moveDirX = moveDirY = 0;
		
		// store badguy position
		Posx=mySprite.position.x;
		Posy=mySprite.position.y;
		
		// Touching a limit forces the opposite direction; if both limits were touched, the
		// right-limit check runs second and wins.
		if(blockedLeft){
			isRight = true;
			isLeft = false;
		}
		if(blockedRight){
			isRight = false;
			isLeft = true;
		}
	
		// During a hit fade moveDirX stays 0, so the Badguy stands still and facingDir keeps the
		// hit code 3.
		if (!shotBlocked){
			
			if (isLeft && blockedLeft == false)
				{
					moveDirX -= 1;
					if (state==1)
						facingDir = 7;
					else
						facingDir = 1;
				}
			
			if (isRight && blockedRight == false)
				{
					moveDirX += 1;
					if (state==1)
						facingDir = 6;
					else
						facingDir = 2;
				}
		}
		CheckState();
		
		fadeTime += Time.deltaTime;
		if (colorfade == true){
			Color ObjectColor;
			if (shotBlocked) ObjectColor = Color.white;
			else ObjectColor = Color.black;
			// Fades from white after a hit, or black after a speedup, back to the start tint over
			// fadeSpeed seconds; clearing shotBlocked at the end resumes walking.
			mySprite.tintColor = Color.Lerp( ObjectColor, startColor, fadeTime / fadeSpeed );
			if( fadeTime >= fadeSpeed )
			{
				colorfade = false;
				shotBlocked = false;
			}
		}
		
		// Runs every frame once dead; until the sprite drops below minus one view height it only
		// keeps falling.
		if (livesBadguy < 0) {
			falling = true;
			facingDir = 4;
			mainJ02.levelDone = true;
			Destroy (GameObject.Find("Badobject"));
			if (mySprite.position.y < -OT.view.worldRect.height) {
				VariablesGlobales.end=true;
				VariablesGlobales.puntuacion=mainJ02.sc.scoreValue;
				
				// Stars of at most 5 give one star, above 5 up to 9 give two, more give three.
				if(mainJ02.Stars <= 5)
					VariablesGlobales.star=1;
				else if(mainJ02.Stars > 5 && mainJ02.Stars <= 9)
					VariablesGlobales.star=2;
				else
					VariablesGlobales.star=3;
				
				
				// Saved only when the score beats this level's stored best; nivel is treated as
				// 1-based here.
				if(VariablesGlobales.puntuacion>VariablesGlobales.saveData[1,(VariablesGlobales.nivel-1)]){
					VariablesGlobales.saveData[1,(VariablesGlobales.nivel-1)]=VariablesGlobales.puntuacion;
					VariablesGlobales.saveDataS[1,(VariablesGlobales.nivel-1)]=VariablesGlobales.star;
					
					PlayerPrefs.SetInt("juego" + VariablesGlobales.juego + "_nivel" + VariablesGlobales.nivel, VariablesGlobales.puntuacion);
					PlayerPrefs.SetInt("juego" + VariablesGlobales.juego + "_nivel" + VariablesGlobales.nivel + "_star", VariablesGlobales.star);
				}
				
				
				Kill ();
			}
		}
		
		UpdateMovement();
	}
	
	public void Kill () 
	{
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
	}
	
	private void OnTriggerEnter( Collider col )
	{
		if ( col.gameObject.CompareTag("Ball") ){
			colorfade = true;
			shotBlocked = true;
			// Each Ball contact costs one life and restarts the fade from zero.
			livesBadguy--;
			fadeTime = 0;
			mainJ02.sc.ScoreAddBadguy();
			facingDir = 3;
			if(VariablesGlobales.sonido)
				ballBadguy.PlayClone();
		}
	}
	
	private void UpdateMovement() 
	{
		if(!falling){
			// move our badguy
			movement.x = moveDirX;
			movement.y = moveDirY;
			
			movement *= Time.deltaTime * moveSpeed;
			mySprite.position += ( (Vector2) movement );
		}
		else{ 
			// Falling ignores moveSpeed: 1.5 times 5 is a fixed 7.5 units per second downward.
			movement = new Vector3(0,-1.5f,0);
			
			movement *= Time.deltaTime * 5f;
			mySprite.position += ( (Vector2) movement );
		}
	}
	
	void Boundaries() 
	{
        blockedRight = false;
		blockedLeft = false;
        // Blocks when the sprite plus mainJ02.playerHitboxX would pass either side of ±LimiteX.
        if (mySprite.position.x + mainJ02.playerHitboxX > mainJ02.LimiteX) 
		{
            blockedRight = true;
        }
        if (mySprite.position.x - mainJ02.playerHitboxX < -mainJ02.LimiteX) 
		{
            blockedLeft = true;
        }
    }
	
	private void CheckState(){
		if (state > 1){
			timer += Time.deltaTime;
			// Every timerMax seconds (30 by default) state drops by one, adding 2 to moveSpeed and
			// 1 to the static Badobject.moveSpeed, and starts a black fade; from state 3 this
			// happens twice, then stops.
			if (timer >= timerMax && state > 1){
				moveSpeed = moveSpeed + 2;
				Badobject.moveSpeed ++;
				state--;
				colorfade = true;
				timer = 0;
				fadeTime = 0;
			}
		}
	}
}
