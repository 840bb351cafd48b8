/*
 * Moves the ball in flight by its speed vector and spin, and otherwise parks it on the PlayerJ02
 * paddle until mainJ02.isShoot is set. Trigger contacts reflect the velocity off the top bar,
 * walls, balloons, the Badguy and the paddle, and leaving the paddle steers it by where it
 * touched. Reaching a Bottom object costs a life through MissedBall, which resets the ball or ends
 * the game at zero lives. In flight, every timerMax seconds the speed is clamped and multiplied by
 * acceleration.
 */
using System;
using UnityEngine;

public class Ball : MonoBehaviour 
{
	public float speedini = 4f;
	/// <summary>
	/// Per-second velocity; ResetBall sets each component to speedini plus a random 0 to 2.
	/// </summary>
	private Vector2 speed = new Vector2(2f, 2f);	// movement speed vector
	/// <summary>
	/// Spin per second; bounces flip its sign so it follows the direction of travel.
	/// </summary>
	private float rotation = 90f;
	public static float speedmax = 8f;				// max ball speed
	private float speedX;
	private float speedY;
	public static float Posx;
	public static float Posy;
	public static float acceleration = 1.05f;
	private static float timerMax = 10f;
	/// <summary>
	/// Static and shared, reset in Awake; counts flight time toward the next speedup.
	/// </summary>
	private static float timer;
	private float extrasizeSpeed = 0.2f;
	
	private bool extrasize = false;
	private float extrasizeTime;
	private Vector2 actualSize;
	
	private OTSprite sprite;						// miembro de la clase
	private OTAnimatingSprite Pl;
	
	private OTSound ballBounds;
	private OTSound ballBalloon;

	private void Awake () 
	{
		// Statics keep values across scenes, so they are restored here.
		speedmax = 8f;
		timer = 0;
		Posx=0;
		Posy=0;	
		acceleration = 1.05f;
	}
	
	void Start () 
	{
		sprite = GetComponent<OTSprite>();		// Funcion de libreria
		
		Pl = GameObject.Find("PlayerJ02").GetComponent<OTAnimatingSprite>();
		
		actualSize = sprite.size;
		// actualSize is captured before any resize, then the ball is parked with a fresh speed.
		ResetBall();
		
		
		ballBounds = new OTSound ("ballBounds");
		ballBounds.Idle();
		
		ballBalloon = new OTSound ("ballBalloon");
		ballBalloon.Idle();
	}
	
	private void Update () 
	{
		Posx = sprite.position.x;								// Funcion de libreria
		Posy = sprite.position.y;								// Funcion de libreria
		
		 //BALL IS IN FLIGHT...
		if(mainJ02.isShoot)
		{
			
			if (extrasize == true){
				sprite.size = new Vector2(Mathf.SmoothStep(actualSize.x*2,actualSize.x,extrasizeTime/extrasizeSpeed), Mathf.SmoothStep(actualSize.y*2,actualSize.y,extrasizeTime/extrasizeSpeed));
				extrasizeTime += Time.deltaTime;
				if (extrasizeTime >= extrasizeSpeed)
					extrasize = false;
			}
			
			Acceleration();
			sprite.position += ( (speed) * Time.deltaTime );
			sprite.rotation += ( rotation * Time.deltaTime );
		}
		else  //BALL IS NOT IN FLIGHT YET...
			sprite.position = new Vector2(Pl.position.x+Pl.size.x/2-0.5f,Pl.position.y + 0.5f);
		
		// While the level is done this repeats every frame, hiding the ball and clearing isShoot.
		if (mainJ02.levelDone){
			sprite.renderer.enabled = false;
			ResetBall();
		}
	}
	
	
	void OnTriggerEnter( Collider col )
	{
		if( VariablesGlobales.sonido ){
			if( col.gameObject.CompareTag("Top") || col.gameObject.CompareTag("WallLeft") || col.gameObject.CompareTag("WallRight")){
				ballBounds.PlayClone();
			}
			if( col.gameObject.CompareTag("Balloon")){
				ballBalloon.PlayClone();
			}
		}
		// An upward ball flips y on the top bar, or on a balloon or the Badguy when its y plus its
		// full height is still below the target's centre, meaning it struck from below.
		if 	(( col.gameObject.CompareTag("Top") && speed.y > 0) || 
				(( col.gameObject.CompareTag("Balloon") || col.gameObject.CompareTag("Badguy") ) && speed.y > 0 && sprite.position.y+sprite.size.y < col.gameObject.transform.position.y))
			{
				speed = new Vector2(speed.x, speed.y*-1);
				if ((speed.x < 0 && rotation > 0) || (speed.x > 0 && rotation < 0)) {
					rotation *= -1;
				}
			}
		else if   ( col.gameObject.CompareTag("Balloon") && speed.y < 0 && sprite.position.y > col.gameObject.transform.position.y )
			{
				// A downward ball whose centre is above a balloon's centre bounces back up.
				speed = new Vector2(speed.x, speed.y*-1);
				if ((speed.x < 0 && rotation < 0) || (speed.x > 0 && rotation > 0)) {
					rotation *= -1;
				}
			}
		else if ( (col.gameObject.CompareTag("WallLeft") && speed.x < 0) ||
				(( col.gameObject.CompareTag("Balloon") || col.gameObject.CompareTag("Badguy") ) && speed.x < 0 && sprite.position.x > col.gameObject.transform.position.x))
			{
				// The left wall, or a side hit while moving left, reverses x.
				speed = new Vector2(speed.x*-1, speed.y);
				if ((speed.y < 0 && rotation > 0) || (speed.y > 0 && rotation < 0)) {
					rotation *= -1;
				}
			}
		else if   ( (col.gameObject.CompareTag("WallRight") && speed.x > 0) ||
				(( col.gameObject.CompareTag("Balloon") || col.gameObject.CompareTag("Badguy") ) && speed.x > 0 && sprite.position.x < col.gameObject.transform.position.x)  )
			{
				// The right wall, or a side hit while moving right, reverses x.
				speed = new Vector2(speed.x*-1, speed.y);
				if ((speed.y < 0 && rotation < 0) || (speed.y > 0 && rotation > 0)) {
					rotation *= -1;
				}
			}
		else if ( col.gameObject.CompareTag("PlayerJ02") && speed.y < 0 )
			{
				// A ball still heading toward the paddle's centre is sent back the way it came: at
				// x 1 over a paddle at 2, speed (3,-4) becomes (-3,4). Otherwise only y flips.
				if((Pl.position.x > Posx && speed.x > 0) || (Pl.position.x < Posx && speed.x < 0))
					speed = new Vector2(speed.x*-1, speed.y*-1);
				else
					speed = new Vector2(speed.x, speed.y*-1);
				
				if ((speed.x < 0 && rotation < 0) || (speed.x > 0 && rotation > 0)) {
					rotation *= -1;
				}
			}
		else if ( col.gameObject.CompareTag("Bottom"))
			MissedBall();
	}
	
	/// <summary>
	/// Steering happens on leaving the paddle, as a mirror image on its left half. Both components
	/// are clamped to ±speedmax before the offset is applied.
	/// </summary>
	void OnTriggerExit( Collider col )
	{
		if( col.gameObject.CompareTag("PlayerJ02") )
		{
			// Offset from the paddle's position, positive to the right.
			float diferencia = Posx-Pl.position.x;
			
			speed.x = Mathf.Clamp(speed.x, -speedmax, speedmax);
			speed.y = Mathf.Clamp(speed.y, -speedmax, speedmax);
			
			
			// Near the centre (≤0.15) x is halved. Within 0.6, if x is larger than y, the two are
			// swapped for a steeper rise. Further out the offset is added: an offset of 1 turns
			// (5,5) into (5.5,6), and one of -1 turns (-5,5) into (-5.5,6).
			if (Mathf.Abs(diferencia) <= 0.15f){
				speed = new Vector2(speed.x - speed.x/2 , speed.y);
			}
			else if (Mathf.Abs(diferencia) <= 0.6f && Mathf.Abs(speed.x) > speed.y){
				// For example (6,3) becomes (3,6) and (-6,3) becomes (-3,6).
				speed = new Vector2(Mathf.Sign(speed.x) * speed.y , Mathf.Abs(speed.x));
			}
			else {
				speed = new Vector2(speed.x + diferencia/2 , speed.y + Mathf.Abs(diferencia));
			}
		}
	}
	
	private void MissedBall()
	{
		mainJ02.sc.LifeSubtract();
		
		mainJ02.Lives--;
		// Only exactly zero ends the game; any other count puts the ball back on the paddle.
		if( mainJ02.Lives == 0 )
		{
			GameOver();
		}
		else
		{
			ResetBall();
		}
	}
	
	private void ResetBall()
	{
		mainJ02.isShoot = false;
		speedX = speedini;
		speedY = speedini;
		
		// With speedini 4 each component lands between 4 and 6, so every launch heads up and to
		// the right.
		speed = new Vector2(speedX+2*UnityEngine.Random.value , speedY+2*UnityEngine.Random.value);
	}
	
	private void GameOver() {
		sprite.renderer.enabled = false;
		speed = Vector3.zero;
		// Speed is zeroed and alive cleared; the ball stays hidden.
		mainJ02.alive=false;
	}

	private void Acceleration()
	{
		timer += Time.deltaTime;
		if (timer >= timerMax) {
			// Clamping comes before scaling, so a component can reach 8 times 1.05, which is 8.4,
			// until the next clamp.
			speed.x = Mathf.Clamp(speed.x, -speedmax, speedmax);
			speed.y = Mathf.Clamp(speed.y, -speedmax, speedmax);
			speed = acceleration*speed;
			timer = 0;
		}
	}
}
