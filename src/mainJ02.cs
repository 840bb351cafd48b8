using UnityEngine;
using System.Collections;

/// <summary>
/// Drives one level of the balloons game. It reads keyboard, tilt and touch input into the static
/// isLeft/isRight/isShoot flags, keeps the paddle and the Badguy between the posts and ends the
/// level once the last ball is lost. The static fields are shared with the other scripts of the
/// scene.
/// </summary>
public class mainJ02 : MonoBehaviour {

	public static Scoring sc;
	public static bool levelDone;
	public static bool alive;
	public static bool isShoot;
	public static bool isLeft, isRight;
	public static int Lives;
	public static int Stars;
	public static int BalloonCount;
	public static bool BalloonCreated;
	public static float playerHitboxX;
	public static float LimiteX;
	public static float probRed;
	public static float probYellowBlue;
	public static float probGreen;
	public static Vector3 acc;
	private bool touched;

	/// <summary>
	/// Inicializar variables
	/// </summary>
	void Awake ()
	{
		UnityEngine.Screen.orientation=ScreenOrientation.Portrait;
		levelDone=false;
		alive=true;
		isShoot=false;
		isLeft=false;
		isRight=false;
		Lives=3;
		Stars=0;
		BalloonCount=0;
		BalloonCreated=false;
		playerHitboxX=5.0f/100;
		LimiteX=0;
		// Balloon colour bands: below probRed red, then yellow, blue, and green from probGreen.
		probRed=0.4f;
		probYellowBlue=0.7f;
		probGreen=0.9f;
	}

	/// <summary>
	/// Buscar componentes de puntuación
	/// </summary>
	public void Start()
	{
		sc = (Scoring) gameObject.GetComponent("Scoring");
	}

	/// <summary>
	/// Actualizar cada fotograma
	/// </summary>
	public void Update ()
	{
		isLeft=false;
		isRight=false;

		// The posts stand 0.5 inside the view's edges and are 1 wide.
		LimiteX=BGJ02.ScreenSizeWidth/2-1;

		acc= Input.acceleration;
		if (acc.sqrMagnitude > 1 )
		{
			acc.Normalize ();
		}

		//Detectar si la pantalla se ha pulsado
		if(Input.touchCount==1 && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
		{
			touched=true;
		}

		//Recoger los inputs
		if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow) || acc.x < -0.1)
		{
			if (!levelDone)
			{
				isLeft=true;
			}
		}

		if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow) || acc.x > 0.1)
		{
			if (!levelDone)
			{
				isRight=true;
			}
		}

		// The ball waiting on the paddle is shot; Ball.ResetBall clears isShoot again.
		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow) || touched)
		{
			touched=false;
			if (alive && !levelDone)
			{
				isShoot=true;
			}
		}

		// The score is copied to the global every frame, as xa does.
		VariablesGlobales.puntuacion=sc.scoreValue;

		// Ball.GameOver clears alive once the last ball is lost.
		if (!alive)
		{
			StartCoroutine("pauseend");
		}
	}

	/// <summary>
	/// Pausa cuando se acaba la partida
	/// </summary>
	IEnumerator pauseend()
	{
		yield return new WaitForSeconds(3.5f);
		VariablesGlobales.star=0;
		VariablesGlobales.end=true;
	}
}
