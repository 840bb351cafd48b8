/*
 * Holds static state shared by the J03 scripts: points, a sound flag, spawn caps that Awake resets
 * to 0 and the score component. Each frame it turns keyboard buttons or a single-finger swipe into
 * direction flags. Every flag is cleared at the start of Update, and isDown is never set here.
 */
using UnityEngine; 

public class J03MainS : MonoBehaviour {
	public static J03ScoreS sc;
	public static int Points;
	public static bool soundon;
	public static bool isLeft;
	public static bool isRight;
	public static bool isUp;
	public static bool isDown;
	Vector2 touchDeltaPosition;
	public static int ControlCannon, ControlBarrier, ControlBalloon;		

	void Awake ()
	{
		Points = 0;
		soundon = true;
		ControlCannon = 0;
		ControlBarrier = 0;
		ControlBalloon = 0;
	}

	void Start ()
	{
		sc = (J03ScoreS)gameObject.GetComponent ("J03ScoreS");		
	}
	
	void Update ()
	{
		isLeft = false;
		isRight = false;
		isUp = false;
		isDown = false;

		touchDeltaPosition = new Vector2(0, 0);

		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				touchDeltaPosition = Input.GetTouch(0).deltaPosition;
			}
		}				

		// A swipe counts as horizontal only if its vertical delta is within ±4 pixels: (-12, 2)
		// gives left and (-12, 6) gives nothing. The up test mirrors this on x. Once LevelDone is
		// set, no flags are raised.
		if (Input.GetButtonDown ("Left") || (touchDeltaPosition.x < 0 && touchDeltaPosition.y < 4.0f && touchDeltaPosition.y > -4.0f))
		{			
			if (!J03RunnerS.LevelDone)
			{
				isLeft = true;
			}
		}
		
		if (Input.GetButtonDown("Right") || (touchDeltaPosition.x > 0 && touchDeltaPosition.y < 4.0f && touchDeltaPosition.y > -4.0f))
		{		
			if (!J03RunnerS.LevelDone)
			{
				isRight = true;
			}
		}		
		
		if (Input.GetButtonDown ("Jump") || (touchDeltaPosition.y > 0 && touchDeltaPosition.x < 4.0f && touchDeltaPosition.x > -4.0f))
		{			
			if (!J03RunnerS.LevelDone)
			{
				isUp = true;
			}
		}		
	}	
}
