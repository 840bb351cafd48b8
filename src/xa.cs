/*
 * Runs the per-frame control loop of a vertical level. It resets the shared static game state,
 * turns keyboard, tilt and touch input into direction flags, and places each level's walls,
 * cannons, rats, ducks, stars, boss and princess as Player.Posy passes fixed thresholds. Awake
 * must run first, because it resets the statics and marks every placement slot as unplaced. Update
 * then reads input and calls CheckLevel, which picks Level1, Level2 or Level3 from
 * VariablesGlobales.nivel. When LevelDone is set or lives drop to zero, Update starts a coroutine
 * that waits, writes the star rating and VariablesGlobales.end, and for a finished level stores a
 * new best score.
 */
using UnityEngine;
using System.Collections;


public class xa : MonoBehaviour {


	/// <summary>
	/// Animation state names in declaration order, so None is value 0 and is the default of any
	/// uninitialised field of this type, and Idle is 1.
	/// </summary>
	public enum anim {None, Idle, Right3b, Right2b, Right1b, Left3b, Left2b, Left1b, Up3b, Up2b, Up1b, Down, Sleft, Sright, d3ba2b, d2ba1b, dead, LeftUp3b, LeftUp2b, LeftUp1b, RightUp3b, RightUp2b, RightUp1b};

	/// <summary>
	/// Score component looked up on this GameObject in Start. Because the field is static, the last
	/// xa to run Start decides what every reader of xa.sc gets.
	/// </summary>
	public static ScoringS sc ;
	/// <summary>
	/// Unlike the other statics below, camRatio is not reset in Awake. It keeps whatever value was
	/// last written to it, across scene loads as well, since statics live for the whole process.
	/// </summary>
	public static float camRatio;
	public static float downlimit;
	/// <summary>
	/// Per-direction blocking flags, all cleared in Awake; no method in this class sets them
	/// afterwards.
	/// </summary>
	public static bool blockedRight;
	public static bool blockedLeft;
	public static bool blockedUp;
	public static bool blockedDown;
	/// <summary>
	/// Awake sets X to 5.0f/100, which is 0.05, and Y to 1. The f literal makes the division
	/// floating point; written as 5/100 it would be integer division giving 0.
	/// </summary>
	public static float playerHitboxX;
	public static float playerHitboxY;
	/// <summary>
	/// Direction flags for one frame only. Update clears all four first and then sets left, right
	/// and up from input, so a script whose Update runs before this one sees the previous frame's
	/// values. isDown is only cleared in this class.
	/// </summary>
	public static bool isLeft, isRight,isUp,isDown;
	/// <summary>
	/// While true, Update stops setting the direction flags and starts the end-of-level coroutine
	/// on each frame; Awake sets it false.
	/// </summary>
	public static bool LevelDone;
	public static bool falling;
	public static bool alive;
	/// <summary>
	/// Starts at 3 in Awake. On every frame where it is zero or below, Update starts pauseend.
	/// </summary>
	public static int lives;
	public static bool soundon;
	/// <summary>
	/// Running score, zeroed in Awake and copied into VariablesGlobales.puntuacion on every Update;
	/// that copy is the value pausefinal rates and may save.
	/// </summary>
	public static int Points;
	/// <summary>
	/// Set to 335 in Awake, just below the Posy of 338 where every level places the princess.
	/// </summary>
	public static int maximumheight;
	public GUISkin myskin;
	/// <summary>
	/// Awake sets it to 1; no method in this class changes it.
	/// </summary>
	public static int facingDir;
	/// <summary>
	/// Screen x in pixels of the most recent touch that began while exactly one finger was down. It
	/// keeps that value after the finger lifts.
	/// </summary>
	public static float touchx;
	/// <summary>
	/// Set by the first such touch and not cleared in this class. From then on the up test depends
	/// only on where the latest touch began, not on whether a finger is still down.
	/// </summary>
	private bool touched;
	/// <summary>
	/// Device acceleration for this frame, scaled in Update to length at most 1 before its x
	/// component decides left or right tilt.
	/// </summary>
	public static Vector3 acc;

	/// <summary>
	/// One flag per placement slot, where true means the slot's object is not placed yet. Awake
	/// sets all 100 to true and each level block clears its own slot after placing, so each slot is
	/// placed at most once while this component lives. The highest slot any level uses is 89.
	/// </summary>
	private bool[] enemybool = new bool[100];
	/// <summary>
	/// Object returned for each placement, stored at the same index as its enemybool flag; a slot
	/// that was never placed stays null.
	/// </summary>
	private OTSprite[] monster = new OTSprite[100];
	

	/// <summary>
	/// Inicializar variables
	/// </summary>
	void Awake () 
	{
		// Statics outlive a scene, so this reset is what gives a replayed or next level a zero
		// score, three lives and cleared flags. Any new static that must start fresh per level
		// needs its own line here. Portrait orientation is requested before the reset.
		UnityEngine.Screen.orientation=ScreenOrientation.Portrait;
		// A new bool array starts all false, and a false slot is never placed, so this loop must
		// run before the first CheckLevel. Awake runs before Start and Update, which guarantees
		// that.
		for (int i=0; i<enemybool.Length;i++)
		{
			enemybool[i]=true;
		}
		Points=0;
		maximumheight=335;
		LevelDone=false;
		soundon=true;
		falling=false;
		lives=3;
		isLeft=false;
		isRight=false;
		isUp=false;
		isDown=false;
		downlimit=-2.5f;
		blockedRight=false;
		blockedLeft=false;
		blockedUp=false;
		blockedDown=false;
		playerHitboxX=5.0f/100;
		playerHitboxY=1;
		facingDir=1;
		touchx=0;
		alive=true;
	}

	/// <summary>
	/// Buscar componentes de puntuación
	/// </summary>
	public void Start()
	{
		// GetComponent by type name returns a Component, or null when none is attached. The cast
		// keeps a null as null, so sc can be null after this line.
		sc = (ScoringS) gameObject.GetComponent("ScoringS");
	}
	
	/// <summary>
	/// Actualizar cada fotograma
	/// </summary>
	public void Update ()
	{
		// Clearing first makes each flag mean "requested this frame". Without it, a key released
		// last frame would still read as held.
		isLeft=false;
		isRight=false;
		isUp=false;
		isDown=false;

		

		//Código para colocar el mapa de juego
		if (BG.ScreenSizeWidth < 20)
		{
			// Placement runs only on frames where BG.ScreenSizeWidth is below 20. Each call scans
			// every block of the current level, and each block decides for itself from Player.Posy
			// and its slot flag.
			CheckLevel();
		}

		// Input.acceleration is in units of g, so a device lying still has a vector of length
		// about 1.
		acc= Input.acceleration;


		// Testing the squared length against 1 is the same as testing length > 1, without a square
		// root. Example: (0.9, -0.6, 0) has squared length 1.17, so it becomes about (0.83, -0.55,
		// 0), and its x then passes the 0.1 threshold for right.
		if (acc.sqrMagnitude > 1 )
		{
			acc.Normalize ();
		}
	
		//Detectar si la pantalla se ha pulsado
		if(Input.touchCount==1)
		{
			// Only the start of a touch records its x. Moving or releasing the finger does not
			// change touchx.
			if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
			{
				// With two or more fingers down nothing is recorded, because touchCount must be
				// exactly 1 for this branch.
				touchx=Input.GetTouch(0).position.x;
				touched=true;
			}
		}

		//Recoger los inputs
		if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow) || acc.x < -0.1)
		{
			// Left comes from the A key, the left arrow, or tilt with acc.x below -0.1. Tilt
			// between -0.1 and 0.1 is a dead zone that sets neither side, while holding left and
			// right keys together sets both flags.
			if (!LevelDone)
			{
				isLeft=true;
			}
		}

		if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow) || acc.x > 0.1)
		{
			if (!LevelDone)
			{
				isRight=true;
			}
		}
		
		// && binds tighter than ||, so the touch part reads (touchx > Screen.width/2 && touched).
		// Screen.width/2 is integer division. Example: on a 1080-pixel-wide screen the split is
		// 540, so a touch that began at x 600 sets up, and keeps setting it on later frames until
		// a touch begins at 540 or less.
		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow) || touchx>Screen.width/2 && touched)
		{
			if (!LevelDone)
			{
				isUp=true;
			}
		}
		// The copy is made every frame, also during pausefinal's wait, so points gained while
		// waiting are still in the score that gets rated.
		VariablesGlobales.puntuacion=Points;
		if (LevelDone)
		{
			// StartCoroutine by name runs on every frame while LevelDone is true, so one
			// pausefinal instance begins per frame. Each instance waits its own five seconds and
			// then repeats the rating and save steps.
			StartCoroutine("pausefinal");
		}
		
		// pauseend is started per frame in the same way. If LevelDone is also true, both kinds of
		// coroutine run, and each writes VariablesGlobales.star and end when its own wait ends.
		if (lives<=0)
		{
			StartCoroutine("pauseend");
			
		}


	}
	
	/// <summary>
	/// OnGUI can be called several times per frame, once per GUI event, so the skin setup and
	/// drawing below repeat on each call.
	/// </summary>
	void OnGUI()
	{
		GUI.skin=myskin;
		// This changes the style inside the GUISkin asset itself, so every GUI that uses myskin
		// gets a vertical scrollbar as tall as the screen in pixels.
		myskin.verticalScrollbar.fixedHeight=Screen.height;
	
		// Acts as a height gauge only. The value returned by the scrollbar is discarded, so
		// dragging it moves nothing. The top value is 330, the bottom value 15 and the thumb size
		// 1, so a larger Player.Posy moves the thumb towards the top.
		GUILayout.VerticalScrollbar(Player.Posy,1,330,15);

		
	}


	/// <summary>
	/// Dependiendo del nivel, se coloca el mapa correspondiente con sus enemigos
	/// </summary>
	private void CheckLevel()
	{
		// Only levels 1 to 3 have layouts. Any other VariablesGlobales.nivel places nothing, while
		// input handling in Update carries on as normal.
		if (VariablesGlobales.nivel==1)
		{
			Level1();
		}
		else if (VariablesGlobales.nivel==2)
		{
			Level2();
		}
		else if (VariablesGlobales.nivel==3)
		{
			Level3();
		}
	}
	
	/// <summary>
	/// Every block below follows one pattern. When Player.Posy passes a threshold and the slot flag
	/// is still true, it takes the object OT.CreateSprite returns for the given name, sets Posx,
	/// Posy and, for stars, PickupValue on that object's script component, then clears the flag so
	/// later frames skip it. Blocks are independent, so one call can place several objects, and a
	/// jump past several thresholds places them all at once.
	/// </summary>
	public void Level1()
	{
		// This wall goes to Posy 20 once Player.Posy passes -3, 23 units ahead. Across the blocks
		// below, the placed Posy usually leads its threshold by about 10 to 25 units.
		if (Player.Posy>-3 && enemybool[1])
		{
			monster[1] = OT.CreateSprite("Wall");
			// Posx is an offset from BG.ScreenSizeWidth/2, so this layout shifts with that value.
			// Example: if BG.ScreenSizeWidth/2 is 6, this wall sits at 6 - 6.5 = -0.5 and the star
			// in the next block at 6 - 4 = 2.
			monster[1].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[1].GetComponent<WallS>().Posy=20;
			enemybool[1]=false;
		}
		if (Player.Posy>5 && enemybool[2])
		{
			monster[2] = OT.CreateSprite("Star");
			monster[2].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-4;
			monster[2].GetComponent<PickupS>().Posy=30;
			// Every star in all three levels gets PickupValue 20. Level1 places 16 stars, 320 in
			// total, against the 200 that pausefinal needs for three stars.
			monster[2].GetComponent<PickupS>().PickupValue=20;
			enemybool[2]=false;
		}
		if (Player.Posy>5 && enemybool[3])
		{
			monster[3] = OT.CreateSprite("Wall");
			monster[3].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-8;
			monster[3].GetComponent<WallS>().Posy=30;
			enemybool[3]=false;
		}
		if (Player.Posy>18 && enemybool[4])
		{
			// Right-side cannons sit 1 unit inside +BG.ScreenSizeWidth/2 and left-side ones 1 unit
			// inside its negative. Every cannon in all three levels keeps this rule.
			monster[4] = OT.CreateSprite("CannonRight");
			monster[4].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[4].GetComponent<CannonRightS>().Posy=36;
			enemybool[4]=false;
		}
		if (Player.Posy>18 && enemybool[5])
		{
			monster[5] = OT.CreateSprite("Star");
			monster[5].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[5].GetComponent<PickupS>().Posy=38;
			monster[5].GetComponent<PickupS>().PickupValue=20;
			enemybool[5]=false;
		}
		

		if (Player.Posy>38 && enemybool[6])
		{
			monster[6] = OT.CreateSprite("CannonLeft");
			monster[6].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[6].GetComponent<CannonLeftS>().Posy=52;
			enemybool[6]=false;
		}

		// Slot numbers skip some values, such as 7, 11 and 17 here; a skipped slot's flag stays
		// true and is simply never tested. Numbers must be unique within one level, because a
		// reused number would make the second block see false and never place its object.
		if (Player.Posy>42 && enemybool[8])
		{
			monster[8] = OT.CreateSprite("CannonRight");
			monster[8].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[8].GetComponent<CannonRightS>().Posy=66;
			enemybool[8]=false;
		}
		if (Player.Posy>42 && enemybool[9])
		{
			monster[9] = OT.CreateSprite("Star");
			monster[9].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10;
			monster[9].GetComponent<PickupS>().Posy=66;
			monster[9].GetComponent<PickupS>().PickupValue=20;
			enemybool[9]=false;
		}
		if (Player.Posy>66 && enemybool[10])
		{
			monster[10] = OT.CreateSprite("CannonRight");
			monster[10].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[10].GetComponent<CannonRightS>().Posy=78;
			enemybool[10]=false;
		}
		if (Player.Posy>66 && enemybool[12])
		{
			monster[12] = OT.CreateSprite("CannonRight");
			monster[12].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[12].GetComponent<CannonRightS>().Posy=88;
			enemybool[12]=false;
		}
		if (Player.Posy>66 && enemybool[13])
		{
			monster[13] = OT.CreateSprite("Star");
			monster[13].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-3;
			monster[13].GetComponent<PickupS>().Posy=78;
			monster[13].GetComponent<PickupS>().PickupValue=20;
			enemybool[13]=false;
		}
		if (Player.Posy>66 && enemybool[14])
		{
			monster[14] = OT.CreateSprite("Star");
			monster[14].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[14].GetComponent<PickupS>().Posy=83;
			monster[14].GetComponent<PickupS>().PickupValue=20;
			enemybool[14]=false;
		}
		if (Player.Posy>66 && enemybool[15])
		{
			monster[15] = OT.CreateSprite("Star");
			monster[15].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10;
			monster[15].GetComponent<PickupS>().Posy=88;
			monster[15].GetComponent<PickupS>().PickupValue=20;
			enemybool[15]=false;
		}

		if (Player.Posy>88 && enemybool[16])
		{
			monster[16] = OT.CreateSprite("CannonLeft");
			monster[16].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[16].GetComponent<CannonLeftS>().Posy=100;
			enemybool[16]=false;
		}
		if (Player.Posy>88 && enemybool[18])
		{
			monster[18] = OT.CreateSprite("CannonLeft");
			monster[18].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[18].GetComponent<CannonLeftS>().Posy=110;
			enemybool[18]=false;
		}
		if (Player.Posy>88 && enemybool[19])
		{
			monster[19] = OT.CreateSprite("Star");
			monster[19].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+3;
			monster[19].GetComponent<PickupS>().Posy=100;
			monster[19].GetComponent<PickupS>().PickupValue=20;
			enemybool[19]=false;
		}
		if (Player.Posy>88 && enemybool[20])
		{
			monster[20] = OT.CreateSprite("Star");
			monster[20].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+6.5f;
			monster[20].GetComponent<PickupS>().Posy=105;
			monster[20].GetComponent<PickupS>().PickupValue=20;
			enemybool[20]=false;
		}
		if (Player.Posy>88 && enemybool[21])
		{
			monster[21] = OT.CreateSprite("Star");
			monster[21].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+10;
			monster[21].GetComponent<PickupS>().Posy=110;
			monster[21].GetComponent<PickupS>().PickupValue=20;
			enemybool[21]=false;
		}

		if (Player.Posy>110 && enemybool[22])
		{
			monster[22] = OT.CreateSprite("CannonRight");
			monster[22].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[22].GetComponent<CannonRightS>().Posy=120;
			enemybool[22]=false;
		}
		if (Player.Posy>110 && enemybool[23])
		{
			monster[23] = OT.CreateSprite("CannonLeft");
			monster[23].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[23].GetComponent<CannonLeftS>().Posy=126;
			enemybool[23]=false;
		}
		if (Player.Posy>110 && enemybool[24])
		{
			monster[24] = OT.CreateSprite("Star");
			monster[24].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[24].GetComponent<PickupS>().Posy=122;
			monster[24].GetComponent<PickupS>().PickupValue=20;
			enemybool[24]=false;
		}

		if (Player.Posy>120 && enemybool[26])
		{
			monster[26] = OT.CreateSprite("RatLeft");
			// Rats start 2 units beyond the edge: -BG.ScreenSizeWidth/2 - 2 for RatLeft and
			// +BG.ScreenSizeWidth/2 + 2 for RatRight, outside the span the cannons use.
			monster[26].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[26].GetComponent<RatLeftS>().Posy=140;
			enemybool[26]=false;
		}
		
		if (Player.Posy>135 && enemybool[28])
		{
			monster[28] = OT.CreateSprite("RatLeft");
			monster[28].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[28].GetComponent<RatLeftS>().Posy=155;
			enemybool[28]=false;
		}
		if (Player.Posy>145 && enemybool[29])
		{
			monster[29] = OT.CreateSprite("RatRight");
			monster[29].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[29].GetComponent<RatRightS>().Posy=165;
			enemybool[29]=false;
		}
		
		if (Player.Posy>147 && enemybool[31])
		{
			monster[31] = OT.CreateSprite("Wall");
			monster[31].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[31].GetComponent<WallS>().Posy=168;
			enemybool[31]=false;
		}
		if (Player.Posy>147 && enemybool[32])
		{
			monster[32] = OT.CreateSprite("Star");
			monster[32].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-5;
			monster[32].GetComponent<PickupS>().Posy=168;
			monster[32].GetComponent<PickupS>().PickupValue=20;
			enemybool[32]=false;
		}
		if (Player.Posy>165 && enemybool[34])
		{
			monster[34] = OT.CreateSprite("CannonRight");
			monster[34].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[34].GetComponent<CannonRightS>().Posy=180;
			enemybool[34]=false;
		}
		if (Player.Posy>170 && enemybool[35])
		{
			monster[35] = OT.CreateSprite("CannonLeft");
			monster[35].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[35].GetComponent<CannonLeftS>().Posy=185;
			enemybool[35]=false;
		}
		if (Player.Posy>170 && enemybool[37])
		{
			monster[37] = OT.CreateSprite("Star");
			monster[37].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[37].GetComponent<PickupS>().Posy=183;
			monster[37].GetComponent<PickupS>().PickupValue=20;
			enemybool[37]=false;
		}
		if (Player.Posy>175 && enemybool[38])
		{
			monster[38] = OT.CreateSprite("RatLeft");
			monster[38].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[38].GetComponent<RatLeftS>().Posy=195;
			enemybool[38]=false;
		}
		
		if (Player.Posy>195 && enemybool[39])
		{
			monster[39] = OT.CreateSprite("CannonRight");
			monster[39].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[39].GetComponent<CannonRightS>().Posy=210;
			enemybool[39]=false;
		}
		if (Player.Posy>195 && enemybool[40])
		{
			monster[40] = OT.CreateSprite("CannonLeft");
			monster[40].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[40].GetComponent<CannonLeftS>().Posy=215;
			enemybool[40]=false;
		}
		if (Player.Posy>195 && enemybool[41])
		{
			monster[41] = OT.CreateSprite("CannonRight");
			monster[41].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[41].GetComponent<CannonRightS>().Posy=225;
			enemybool[41]=false;
		}
		if (Player.Posy>195 && enemybool[42])
		{
			monster[42] = OT.CreateSprite("CannonLeft");
			monster[42].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[42].GetComponent<CannonLeftS>().Posy=230;
			enemybool[42]=false;
		}

		if (Player.Posy>195 && enemybool[45])
		{
			monster[45] = OT.CreateSprite("Star");
			monster[45].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[45].GetComponent<PickupS>().Posy=240;
			monster[45].GetComponent<PickupS>().PickupValue=20;
			enemybool[45]=false;
		}
		if (Player.Posy>195 && enemybool[46])
		{
			monster[46] = OT.CreateSprite("Star");
			monster[46].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10;
			monster[46].GetComponent<PickupS>().Posy=245;
			monster[46].GetComponent<PickupS>().PickupValue=20;
			enemybool[46]=false;
		}
		if (Player.Posy>195 && enemybool[47])
		{
			monster[47] = OT.CreateSprite("Star");
			monster[47].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-3;
			monster[47].GetComponent<PickupS>().Posy=245;
			monster[47].GetComponent<PickupS>().PickupValue=20;
			enemybool[47]=false;
		}
		if (Player.Posy>195 && enemybool[48])
		{
			monster[48] = OT.CreateSprite("Star");
			monster[48].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[48].GetComponent<PickupS>().Posy=250;
			monster[48].GetComponent<PickupS>().PickupValue=20;
			enemybool[48]=false;
		}

		if (Player.Posy>255 && enemybool[49])
		{
			// The boss goes to the centre, Posx 0 and Posy 270, once Player.Posy passes 255.
			// Level2 and Level3 use the same threshold and position with their own slot numbers.
			monster[49] = OT.CreateSprite("FinalBoss");
			monster[49].GetComponent<FinalBossS>().Posx=0;
			monster[49].GetComponent<FinalBossS>().Posy=270;
			enemybool[49]=false;
		}
		
		if (Player.Posy>315 && enemybool[50])
		{
			// Every level places the princess at Posy 338 after Posy 315, with a fixed Posx of 5
			// that does not depend on BG.ScreenSizeWidth.
			monster[50] = OT.CreateSprite("Princess");
			monster[50].GetComponent<PrincessS>().Posx=5;
			monster[50].GetComponent<PrincessS>().Posy=338;
			enemybool[50]=false;
		}

	}

	/// <summary>
	/// Uses the same pattern as Level1 with slots 1 to 56, skipping 49. It places 20 stars, 400 in
	/// total. Ducks are set exactly on ±BG.ScreenSizeWidth/2, with no inset.
	/// </summary>
	public void Level2()
	{
		if (Player.Posy>-3 && enemybool[1])
		{
			monster[1] = OT.CreateSprite("Wall");
			monster[1].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-3;
			monster[1].GetComponent<WallS>().Posy=20;
			enemybool[1]=false;
		}
		if (Player.Posy>-3 && enemybool[2])
		{
			monster[2] = OT.CreateSprite("Wall");
			monster[2].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-8;
			monster[2].GetComponent<WallS>().Posy=20;
			enemybool[2]=false;
		}
		if (Player.Posy>-3 && enemybool[3])
		{
			monster[3] = OT.CreateSprite("Wall");
			monster[3].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-6;
			monster[3].GetComponent<WallS>().Posy=25;
			enemybool[3]=false;
		}
		if (Player.Posy>5 && enemybool[4])
		{
			monster[4] = OT.CreateSprite("Star");
			monster[4].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6;
			monster[4].GetComponent<PickupS>().Posy=27;
			monster[4].GetComponent<PickupS>().PickupValue=20;
			enemybool[4]=false;
		}
		if (Player.Posy>15 && enemybool[5])
		{
			monster[5] = OT.CreateSprite("CannonRight");
			monster[5].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[5].GetComponent<CannonRightS>().Posy=35;
			enemybool[5]=false;
		}
		if (Player.Posy>15 && enemybool[6])
		{
			monster[6] = OT.CreateSprite("CannonLeft");
			monster[6].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[6].GetComponent<CannonLeftS>().Posy=40;
			enemybool[6]=false;
		}
		if (Player.Posy>15 && enemybool[7])
		{
			monster[7] = OT.CreateSprite("Star");
			monster[7].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10;
			monster[7].GetComponent<PickupS>().Posy=35;
			monster[7].GetComponent<PickupS>().PickupValue=20;
			enemybool[7]=false;
		}
		if (Player.Posy>15 && enemybool[8])
		{
			monster[8] = OT.CreateSprite("Star");
			monster[8].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+10;
			monster[8].GetComponent<PickupS>().Posy=40;
			monster[8].GetComponent<PickupS>().PickupValue=20;
			enemybool[8]=false;
		}
		if (Player.Posy>35 && enemybool[9])
		{
			monster[9] = OT.CreateSprite("RatLeft");
			monster[9].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[9].GetComponent<RatLeftS>().Posy=55;
			enemybool[9]=false;
		}
		if (Player.Posy>40 && enemybool[10])
		{
			monster[10] = OT.CreateSprite("RatRight");
			monster[10].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[10].GetComponent<RatRightS>().Posy=60;
			enemybool[10]=false;
		}
		if (Player.Posy>45 && enemybool[11])
		{
			monster[11] = OT.CreateSprite("CannonLeft");
			monster[11].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[11].GetComponent<CannonLeftS>().Posy=65;
			enemybool[11]=false;
		}
		if (Player.Posy>45 && enemybool[12])
		{
			monster[12] = OT.CreateSprite("CannonLeft");
			monster[12].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[12].GetComponent<CannonLeftS>().Posy=70;
			enemybool[12]=false;
		}
		if (Player.Posy>45 && enemybool[13])
		{
			monster[13] = OT.CreateSprite("CannonLeft");
			monster[13].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[13].GetComponent<CannonLeftS>().Posy=75;
			enemybool[13]=false;
		}
		if (Player.Posy>45 && enemybool[14])
		{
			monster[14] = OT.CreateSprite("Star");
			monster[14].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+3;
			monster[14].GetComponent<PickupS>().Posy=65;
			monster[14].GetComponent<PickupS>().PickupValue=20;
			enemybool[14]=false;
		}
		if (Player.Posy>45 && enemybool[15])
		{
			monster[15] = OT.CreateSprite("Star");
			monster[15].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+6.5f;
			monster[15].GetComponent<PickupS>().Posy=70;
			monster[15].GetComponent<PickupS>().PickupValue=20;
			enemybool[15]=false;
		}
		if (Player.Posy>45 && enemybool[16])
		{
			monster[16] = OT.CreateSprite("Star");
			monster[16].GetComponent<PickupS>().Posx=-BG.ScreenSizeWidth/2+10;
			monster[16].GetComponent<PickupS>().Posy=75;
			monster[16].GetComponent<PickupS>().PickupValue=20;
			enemybool[16]=false;
		}
		if (Player.Posy>70 && enemybool[17])
		{
			monster[17] = OT.CreateSprite("CannonRight");
			monster[17].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[17].GetComponent<CannonRightS>().Posy=85;
			enemybool[17]=false;
		}
		if (Player.Posy>70 && enemybool[18])
		{
			monster[18] = OT.CreateSprite("CannonRight");
			monster[18].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[18].GetComponent<CannonRightS>().Posy=90;
			enemybool[18]=false;
		}
		if (Player.Posy>70 && enemybool[19])
		{
			monster[19] = OT.CreateSprite("CannonRight");
			monster[19].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[19].GetComponent<CannonRightS>().Posy=95;
			enemybool[19]=false;
		}
		if (Player.Posy>70 && enemybool[20])
		{
			monster[20] = OT.CreateSprite("Star");
			monster[20].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-3;
			monster[20].GetComponent<PickupS>().Posy=85;
			monster[20].GetComponent<PickupS>().PickupValue=20;
			enemybool[20]=false;
		}
		if (Player.Posy>70 && enemybool[21])
		{
			monster[21] = OT.CreateSprite("Star");
			monster[21].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[21].GetComponent<PickupS>().Posy=90;
			monster[21].GetComponent<PickupS>().PickupValue=20;
			enemybool[21]=false;
		}
		if (Player.Posy>70 && enemybool[22])
		{
			monster[22] = OT.CreateSprite("Star");
			monster[22].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10;
			monster[22].GetComponent<PickupS>().Posy=95;
			monster[22].GetComponent<PickupS>().PickupValue=20;
			enemybool[22]=false;
		}
		if (Player.Posy>90 && enemybool[23])
		{
			monster[23] = OT.CreateSprite("RatRight");
			monster[23].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[23].GetComponent<RatRightS>().Posy=110;
			enemybool[23]=false;
		}
		if (Player.Posy>95 && enemybool[24])
		{
			monster[24] = OT.CreateSprite("RatLeft");
			monster[24].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[24].GetComponent<RatLeftS>().Posy=115;
			enemybool[24]=false;
		}
		if (Player.Posy>100 && enemybool[25])
		{
			monster[25] = OT.CreateSprite("RatRight");
			monster[25].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[25].GetComponent<RatRightS>().Posy=120;
			enemybool[25]=false;
		}
		// Blocks are not sorted by threshold: this star fires at 85, below the rat blocks above it
		// at 90 to 100. Order does not matter, because each block is tested on every call and only
		// Player.Posy and the flag decide.
		if (Player.Posy>85 && enemybool[26])
		{
			monster[26] = OT.CreateSprite("Star");
			monster[26].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[26].GetComponent<PickupS>().Posy=113;
			monster[26].GetComponent<PickupS>().PickupValue=20;
			enemybool[26]=false;
		}
		if (Player.Posy>115 && enemybool[27])
		{
			monster[27] = OT.CreateSprite("CannonRight");
			monster[27].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[27].GetComponent<CannonRightS>().Posy=132;
			enemybool[27]=false;
		}
		if (Player.Posy>115 && enemybool[28])
		{
			monster[28] = OT.CreateSprite("CannonLeft");
			monster[28].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[28].GetComponent<CannonLeftS>().Posy=132;
			enemybool[28]=false;
		}
		if (Player.Posy>115 && enemybool[29])
		{
			monster[29] = OT.CreateSprite("Wall");
			monster[29].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-4;
			monster[29].GetComponent<WallS>().Posy=130;
			enemybool[29]=false;
		}
		if (Player.Posy>115 && enemybool[30])
		{
			monster[30] = OT.CreateSprite("Wall");
			monster[30].GetComponent<WallS>().Posx=BG.ScreenSizeWidth/2-8;
			monster[30].GetComponent<WallS>().Posy=130;
			enemybool[30]=false;
		}
		if (Player.Posy>115 && enemybool[31])
		{
			monster[31] = OT.CreateSprite("Star");
			monster[31].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6;
			monster[31].GetComponent<PickupS>().Posy=130;
			monster[31].GetComponent<PickupS>().PickupValue=20;
			enemybool[31]=false;
		}
		if (Player.Posy>135 && enemybool[32])
		{
			monster[32] = OT.CreateSprite("DuckLeft");
			monster[32].GetComponent<DuckLeftS>().Posx=-BG.ScreenSizeWidth/2;
			monster[32].GetComponent<DuckLeftS>().Posy=140;
			enemybool[32]=false;
		}
		if (Player.Posy>140 && enemybool[33])
		{
			monster[33] = OT.CreateSprite("DuckLeft");
			monster[33].GetComponent<DuckLeftS>().Posx=-BG.ScreenSizeWidth/2;
			monster[33].GetComponent<DuckLeftS>().Posy=145;
			enemybool[33]=false;
		}
		if (Player.Posy>140 && enemybool[34])
		{
			monster[34] = OT.CreateSprite("Star");
			monster[34].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6;
			monster[34].GetComponent<PickupS>().Posy=150;
			monster[34].GetComponent<PickupS>().PickupValue=20;
			enemybool[34]=false;
		}
		if (Player.Posy>145 && enemybool[35])
		{
			monster[35] = OT.CreateSprite("RatRight");
			monster[35].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[35].GetComponent<RatRightS>().Posy=165;
			enemybool[35]=false;
		}
		if (Player.Posy>140 && enemybool[36])
		{
			monster[36] = OT.CreateSprite("RatLeft");
			monster[36].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[36].GetComponent<RatLeftS>().Posy=160;
			enemybool[36]=false;
		}
		if (Player.Posy>142 && enemybool[37])
		{
			monster[37] = OT.CreateSprite("Star");
			monster[37].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10;
			monster[37].GetComponent<PickupS>().Posy=168;
			monster[37].GetComponent<PickupS>().PickupValue=20;
			enemybool[37]=false;
		}
		if (Player.Posy>155 && enemybool[38])
		{
			monster[38] = OT.CreateSprite("RatRight");
			monster[38].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[38].GetComponent<RatRightS>().Posy=175;
			enemybool[38]=false;
		}
		if (Player.Posy>150 && enemybool[39])
		{
			monster[39] = OT.CreateSprite("RatRight");
			monster[39].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[39].GetComponent<RatRightS>().Posy=170;
			enemybool[39]=false;
		}
		if (Player.Posy>158 && enemybool[40])
		{
			monster[40] = OT.CreateSprite("Star");
			monster[40].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-4;
			monster[40].GetComponent<PickupS>().Posy=173;
			monster[40].GetComponent<PickupS>().PickupValue=20;
			enemybool[40]=false;
		}



		if (Player.Posy>185 && enemybool[41])
		{
			monster[41] = OT.CreateSprite("DuckRight");
			monster[41].GetComponent<DuckRightS>().Posx=BG.ScreenSizeWidth/2;
			monster[41].GetComponent<DuckRightS>().Posy=190;
			enemybool[41]=false;
		}
		if (Player.Posy>178 && enemybool[42])
		{
			monster[42] = OT.CreateSprite("CannonLeft");
			monster[42].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[42].GetComponent<CannonLeftS>().Posy=193;
			enemybool[42]=false;
		}
		if (Player.Posy>190 && enemybool[43])
		{
			monster[43] = OT.CreateSprite("DuckLeft");
			monster[43].GetComponent<DuckLeftS>().Posx=-BG.ScreenSizeWidth/2;
			monster[43].GetComponent<DuckLeftS>().Posy=195;
			enemybool[43]=false;
		}
		if (Player.Posy>190 && enemybool[44])
		{
			monster[44] = OT.CreateSprite("Star");
			monster[44].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[44].GetComponent<PickupS>().Posy=205;
			monster[44].GetComponent<PickupS>().PickupValue=20;
			enemybool[44]=false;
		}
		if (Player.Posy>190 && enemybool[45])
		{
			monster[45] = OT.CreateSprite("DuckRightDown");
			// These four duck blocks alternate sides, right at 205 and 215 and left at 210 and
			// 220, each placed 15 units above its threshold.
			monster[45].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[45].GetComponent<DuckRightDownS>().Posy=205;
			enemybool[45]=false;
		}
		if (Player.Posy>195 && enemybool[46])
		{
			monster[46] = OT.CreateSprite("DuckLeftDown");
			monster[46].GetComponent<DuckLeftDownS>().Posx=-BG.ScreenSizeWidth/2;
			monster[46].GetComponent<DuckLeftDownS>().Posy=210;
			enemybool[46]=false;
		}
		if (Player.Posy>200 && enemybool[47])
		{
			monster[47] = OT.CreateSprite("DuckRightDown");
			monster[47].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[47].GetComponent<DuckRightDownS>().Posy=215;
			enemybool[47]=false;
		}
		if (Player.Posy>205 && enemybool[48])
		{
			monster[48] = OT.CreateSprite("DuckLeftDown");
			monster[48].GetComponent<DuckLeftDownS>().Posx=-BG.ScreenSizeWidth/2;
			monster[48].GetComponent<DuckLeftDownS>().Posy=220;
			enemybool[48]=false;
		}
		if (Player.Posy>200 && enemybool[50])
		{
			monster[50] = OT.CreateSprite("Star");
			monster[50].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-6.5f;
			monster[50].GetComponent<PickupS>().Posy=230;
			monster[50].GetComponent<PickupS>().PickupValue=20;
			enemybool[50]=false;
		}
		if (Player.Posy>200 && enemybool[51])
		{
			monster[51] = OT.CreateSprite("Star");
			monster[51].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-8.5f;
			monster[51].GetComponent<PickupS>().Posy=235;
			monster[51].GetComponent<PickupS>().PickupValue=20;
			enemybool[51]=false;
		}
		if (Player.Posy>200 && enemybool[52])
		{
			monster[52] = OT.CreateSprite("Star");
			monster[52].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-4.5f;
			monster[52].GetComponent<PickupS>().Posy=240;
			monster[52].GetComponent<PickupS>().PickupValue=20;
			enemybool[52]=false;
		}
		if (Player.Posy>200 && enemybool[53])
		{
			monster[53] = OT.CreateSprite("Star");
			monster[53].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-2.5f;
			monster[53].GetComponent<PickupS>().Posy=245;
			monster[53].GetComponent<PickupS>().PickupValue=20;
			enemybool[53]=false;
		}
		if (Player.Posy>200 && enemybool[54])
		{
			monster[54] = OT.CreateSprite("Star");
			monster[54].GetComponent<PickupS>().Posx=BG.ScreenSizeWidth/2-10.5f;
			monster[54].GetComponent<PickupS>().Posy=250;
			monster[54].GetComponent<PickupS>().PickupValue=20;
			enemybool[54]=false;
		}

		if (Player.Posy>255 && enemybool[55])
		{
			monster[55] = OT.CreateSprite("FinalBoss");
			monster[55].GetComponent<FinalBossS>().Posx=0;
			monster[55].GetComponent<FinalBossS>().Posy=270;
			enemybool[55]=false;
		}
		
		if (Player.Posy>315 && enemybool[56])
		{
			monster[56] = OT.CreateSprite("Princess");
			monster[56].GetComponent<PrincessS>().Posx=5;
			monster[56].GetComponent<PrincessS>().Posy=338;
			enemybool[56]=false;
		}

	}

	/// <summary>
	/// Most walls and stars here use fixed Posx values such as -3.5, 2 and 3 instead of offsets
	/// from BG.ScreenSizeWidth/2, so they do not move with that value; cannons, rats and ducks
	/// still do. The level places 9 stars of value 20, 180 in total, which alone is below the 200
	/// that pausefinal needs for three stars.
	/// </summary>
	public void Level3()
	{
		if (Player.Posy>-3 && enemybool[1])
		{
			monster[1] = OT.CreateSprite("Wall");
			monster[1].GetComponent<WallS>().Posx=-3.5f;
			monster[1].GetComponent<WallS>().Posy=20;
			enemybool[1]=false;
		}
		if (Player.Posy>-3 && enemybool[2])
		{
			monster[2] = OT.CreateSprite("Wall");
			monster[2].GetComponent<WallS>().Posx=2;
			monster[2].GetComponent<WallS>().Posy=22.5f;
			enemybool[2]=false;
		}
		if (Player.Posy>-3 && enemybool[3])
		{
			monster[3] = OT.CreateSprite("Wall");
			monster[3].GetComponent<WallS>().Posx=3;
			monster[3].GetComponent<WallS>().Posy=26;
			enemybool[3]=false;
		}
		if (Player.Posy>2 && enemybool[5])
		{
			monster[5] = OT.CreateSprite("Star");
			monster[5].GetComponent<PickupS>().Posx=6;
			monster[5].GetComponent<PickupS>().Posy=26;
			monster[5].GetComponent<PickupS>().PickupValue=20;
			enemybool[5]=false;
		}
		if (Player.Posy>16 && enemybool[6])
		{
			monster[6] = OT.CreateSprite("CannonRight");
			monster[6].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[6].GetComponent<CannonRightS>().Posy=36;
			enemybool[6]=false;
		}
		if (Player.Posy>16 && enemybool[7])
		{
			monster[7] = OT.CreateSprite("CannonLeft");
			monster[7].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[7].GetComponent<CannonLeftS>().Posy=38;
			enemybool[7]=false;
		}
		if (Player.Posy>16 && enemybool[8])
		{
			monster[8] = OT.CreateSprite("Star");
			monster[8].GetComponent<PickupS>().Posx=0;
			monster[8].GetComponent<PickupS>().Posy=36;
			monster[8].GetComponent<PickupS>().PickupValue=20;
			enemybool[8]=false;
		}
		if (Player.Posy>19 && enemybool[9])
		{
			monster[9] = OT.CreateSprite("CannonRight");
			monster[9].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[9].GetComponent<CannonRightS>().Posy=40;
			enemybool[9]=false;
		}
		if (Player.Posy>22 && enemybool[10])
		{
			monster[10] = OT.CreateSprite("CannonLeft");
			monster[10].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[10].GetComponent<CannonLeftS>().Posy=42;
			enemybool[10]=false;
		}

		if (Player.Posy>37 && enemybool[11])
		{
			monster[11] = OT.CreateSprite("DuckLeft");
			monster[11].GetComponent<DuckLeftS>().Posx=-BG.ScreenSizeWidth/2;
			monster[11].GetComponent<DuckLeftS>().Posy=51;
			enemybool[11]=false;
		}
		if (Player.Posy>37 && enemybool[12])
		{
			monster[12] = OT.CreateSprite("DuckLeft");
			monster[12].GetComponent<DuckLeftS>().Posx=-BG.ScreenSizeWidth/2;
			monster[12].GetComponent<DuckLeftS>().Posy=52.5f;
			enemybool[12]=false;
		}
		if (Player.Posy>37 && enemybool[13])
		{
			monster[13] = OT.CreateSprite("Star");
			monster[13].GetComponent<PickupS>().Posx=3;
			monster[13].GetComponent<PickupS>().Posy=52.5f;
			monster[13].GetComponent<PickupS>().PickupValue=20;
			enemybool[13]=false;
		}
		if (Player.Posy>39 && enemybool[14])
		{
			monster[14] = OT.CreateSprite("DuckLeft");
			monster[14].GetComponent<DuckLeftS>().Posx=-BG.ScreenSizeWidth/2;
			monster[14].GetComponent<DuckLeftS>().Posy=54;
			enemybool[14]=false;
		}
		if (Player.Posy>42 && enemybool[15])
		{
			monster[15] = OT.CreateSprite("DuckRightDown");
			monster[15].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[15].GetComponent<DuckRightDownS>().Posy=57;
			enemybool[15]=false;
		}

		if (Player.Posy>48 && enemybool[16])
		{
			monster[16] = OT.CreateSprite("RatLeft");
			monster[16].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[16].GetComponent<RatLeftS>().Posy=66;
			enemybool[16]=false;
		}
		// Threshold 46 is lower than the rat block's 48 above it. As in the other levels, only the
		// comparison matters, not where the block sits.
		if (Player.Posy>46 && enemybool[17])
		{
			monster[17] = OT.CreateSprite("Star");
			monster[17].GetComponent<PickupS>().Posx=0;
			monster[17].GetComponent<PickupS>().Posy=69;
			monster[17].GetComponent<PickupS>().PickupValue=20;
			enemybool[17]=false;
		}
		if (Player.Posy>55 && enemybool[18])
		{
			monster[18] = OT.CreateSprite("RatRight");
			monster[18].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[18].GetComponent<RatRightS>().Posy=73;
			enemybool[18]=false;
		}
		if (Player.Posy>55 && enemybool[19])
		{
			monster[19] = OT.CreateSprite("CannonRight");
			monster[19].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[19].GetComponent<CannonRightS>().Posy=75;
			enemybool[19]=false;
		}
		if (Player.Posy>57 && enemybool[20])
		{
			monster[20] = OT.CreateSprite("CannonRight");
			monster[20].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[20].GetComponent<CannonRightS>().Posy=77;
			enemybool[20]=false;
		}
		if (Player.Posy>58 && enemybool[21])
		{
			monster[21] = OT.CreateSprite("Wall");
			monster[21].GetComponent<WallS>().Posx=2;
			monster[21].GetComponent<WallS>().Posy=78;
			enemybool[21]=false;
		}
		if (Player.Posy>61 && enemybool[22])
		{
			monster[22] = OT.CreateSprite("CannonLeft");
			monster[22].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[22].GetComponent<CannonLeftS>().Posy=81;
			enemybool[22]=false;
		}
		if (Player.Posy>63 && enemybool[23])
		{
			monster[23] = OT.CreateSprite("CannonLeft");
			monster[23].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[23].GetComponent<CannonLeftS>().Posy=83;
			enemybool[23]=false;
		}
		if (Player.Posy>64 && enemybool[24])
		{
			monster[24] = OT.CreateSprite("Wall");
			monster[24].GetComponent<WallS>().Posx=-2;
			monster[24].GetComponent<WallS>().Posy=84;
			enemybool[24]=false;
		}
		if (Player.Posy>72 && enemybool[25])
		{
			monster[25] = OT.CreateSprite("Wall");
			monster[25].GetComponent<WallS>().Posx=1;
			monster[25].GetComponent<WallS>().Posy=92;
			enemybool[25]=false;
		}
		if (Player.Posy>72 && enemybool[26])
		{
			monster[26] = OT.CreateSprite("Star");
			monster[26].GetComponent<PickupS>().Posx=-2;
			monster[26].GetComponent<PickupS>().Posy=92;
			monster[26].GetComponent<PickupS>().PickupValue=20;
			enemybool[26]=false;
		}
		if (Player.Posy>72 && enemybool[27])
		{
			monster[27] = OT.CreateSprite("CannonRight");
			monster[27].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[27].GetComponent<CannonRightS>().Posy=92;
			enemybool[27]=false;
		}
		if (Player.Posy>72 && enemybool[28])
		{
			monster[28] = OT.CreateSprite("CannonLeft");
			monster[28].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[28].GetComponent<CannonLeftS>().Posy=92;
			enemybool[28]=false;
		}

		if (Player.Posy>77 && enemybool[29])
		{
			monster[29] = OT.CreateSprite("Wall");
			monster[29].GetComponent<WallS>().Posx=0;
			monster[29].GetComponent<WallS>().Posy=97;
			enemybool[29]=false;
		}
		if (Player.Posy>82 && enemybool[30])
		{
			monster[30] = OT.CreateSprite("Wall");
			monster[30].GetComponent<WallS>().Posx=4;
			monster[30].GetComponent<WallS>().Posy=102;
			enemybool[30]=false;
		}
		if (Player.Posy>82 && enemybool[31])
		{
			monster[31] = OT.CreateSprite("Wall");
			monster[31].GetComponent<WallS>().Posx=-4;
			monster[31].GetComponent<WallS>().Posy=102;
			enemybool[31]=false;
		}
		if (Player.Posy>84 && enemybool[32])
		{
			monster[32] = OT.CreateSprite("CannonRight");
			monster[32].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[32].GetComponent<CannonRightS>().Posy=104;
			enemybool[32]=false;
		}
		if (Player.Posy>84 && enemybool[33])
		{
			monster[33] = OT.CreateSprite("CannonLeft");
			monster[33].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[33].GetComponent<CannonLeftS>().Posy=104;
			enemybool[33]=false;
		}

		// Both ducks share threshold 88 and Posy 108, one on each edge, so they are always placed
		// on the same call.
		if (Player.Posy>88 && enemybool[34])
		{
			monster[34] = OT.CreateSprite("DuckRightDown");
			monster[34].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[34].GetComponent<DuckRightDownS>().Posy=108;
			enemybool[34]=false;
		}
		if (Player.Posy>88 && enemybool[35])
		{
			monster[35] = OT.CreateSprite("DuckLeftDown");
			monster[35].GetComponent<DuckLeftDownS>().Posx=-BG.ScreenSizeWidth/2;
			monster[35].GetComponent<DuckLeftDownS>().Posy=108;
			enemybool[35]=false;
		}
		if (Player.Posy>93 && enemybool[36])
		{
			monster[36] = OT.CreateSprite("Wall");
			monster[36].GetComponent<WallS>().Posx=6;
			monster[36].GetComponent<WallS>().Posy=113;
			enemybool[36]=false;
		}
		if (Player.Posy>93 && enemybool[37])
		{
			monster[37] = OT.CreateSprite("Wall");
			monster[37].GetComponent<WallS>().Posx=0;
			monster[37].GetComponent<WallS>().Posy=113;
			enemybool[37]=false;
		}
		if (Player.Posy>93 && enemybool[38])
		{
			monster[38] = OT.CreateSprite("Wall");
			monster[38].GetComponent<WallS>().Posx=-6;
			monster[38].GetComponent<WallS>().Posy=113;
			enemybool[38]=false;
		}
		if (Player.Posy>93 && enemybool[39])
		{
			monster[39] = OT.CreateSprite("Star");
			monster[39].GetComponent<PickupS>().Posx=3;
			monster[39].GetComponent<PickupS>().Posy=113;
			monster[39].GetComponent<PickupS>().PickupValue=20;
			enemybool[39]=false;
		}
		if (Player.Posy>101 && enemybool[40])
		{
			monster[40] = OT.CreateSprite("RatLeft");
			monster[40].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[40].GetComponent<RatLeftS>().Posy=119;
			enemybool[40]=false;
		}
		if (Player.Posy>107 && enemybool[41])
		{
			monster[41] = OT.CreateSprite("RatRight");
			monster[41].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[41].GetComponent<RatRightS>().Posy=125;
			enemybool[41]=false;
		}
		// From here, eight cannons are set 2 units apart in height: four on the right at 135 to
		// 141, then four on the left at 143 to 149, each 20 above its threshold. Climbing
		// steadily, one is placed for every 2 units gained.
		if (Player.Posy>115 && enemybool[42])
		{
			monster[42] = OT.CreateSprite("CannonRight");
			monster[42].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[42].GetComponent<CannonRightS>().Posy=135;
			enemybool[42]=false;
		}
		if (Player.Posy>117 && enemybool[43])
		{
			monster[43] = OT.CreateSprite("CannonRight");
			monster[43].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[43].GetComponent<CannonRightS>().Posy=137;
			enemybool[43]=false;
		}
		if (Player.Posy>119 && enemybool[44])
		{
			monster[44] = OT.CreateSprite("CannonRight");
			monster[44].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[44].GetComponent<CannonRightS>().Posy=139;
			enemybool[44]=false;
		}
		if (Player.Posy>121 && enemybool[45])
		{
			monster[45] = OT.CreateSprite("CannonRight");
			monster[45].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[45].GetComponent<CannonRightS>().Posy=141;
			enemybool[45]=false;
		}
		if (Player.Posy>123 && enemybool[46])
		{
			monster[46] = OT.CreateSprite("CannonLeft");
			monster[46].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[46].GetComponent<CannonLeftS>().Posy=143;
			enemybool[46]=false;
		}
		if (Player.Posy>125 && enemybool[47])
		{
			monster[47] = OT.CreateSprite("CannonLeft");
			monster[47].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[47].GetComponent<CannonLeftS>().Posy=145;
			enemybool[47]=false;
		}
		if (Player.Posy>127 && enemybool[48])
		{
			monster[48] = OT.CreateSprite("CannonLeft");
			monster[48].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[48].GetComponent<CannonLeftS>().Posy=147;
			enemybool[48]=false;
		}
		if (Player.Posy>129 && enemybool[49])
		{
			monster[49] = OT.CreateSprite("CannonLeft");
			monster[49].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[49].GetComponent<CannonLeftS>().Posy=149;
			enemybool[49]=false;
		}
		if (Player.Posy>134 && enemybool[50])
		{
			monster[50] = OT.CreateSprite("CannonRight");
			monster[50].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[50].GetComponent<CannonRightS>().Posy=154;
			enemybool[50]=false;
		}
		if (Player.Posy>136 && enemybool[51])
		{
			monster[51] = OT.CreateSprite("CannonRight");
			monster[51].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[51].GetComponent<CannonRightS>().Posy=156;
			enemybool[51]=false;
		}
		if (Player.Posy>138 && enemybool[52])
		{
			monster[52] = OT.CreateSprite("CannonRight");
			monster[52].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[52].GetComponent<CannonRightS>().Posy=158;
			enemybool[52]=false;
		}
		if (Player.Posy>136 && enemybool[53])
		{
			monster[53] = OT.CreateSprite("Star");
			monster[53].GetComponent<PickupS>().Posx=-4;
			monster[53].GetComponent<PickupS>().Posy=156;
			monster[53].GetComponent<PickupS>().PickupValue=20;
			enemybool[53]=false;
		}
		if (Player.Posy>147 && enemybool[54])
		{
			monster[54] = OT.CreateSprite("DuckRightDown");
			monster[54].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[54].GetComponent<DuckRightDownS>().Posy=167;
			enemybool[54]=false;
		}
		if (Player.Posy>147 && enemybool[55])
		{
			monster[55] = OT.CreateSprite("DuckLeftDown");
			monster[55].GetComponent<DuckLeftDownS>().Posx=-BG.ScreenSizeWidth/2;
			monster[55].GetComponent<DuckLeftDownS>().Posy=167;
			enemybool[55]=false;
		}
		if (Player.Posy>153 && enemybool[56])
		{
			monster[56] = OT.CreateSprite("Wall");
			monster[56].GetComponent<WallS>().Posx=-5;
			monster[56].GetComponent<WallS>().Posy=173;
			enemybool[56]=false;
		}
		// Five DuckRightDown ducks are placed one per unit of height, at Posy 181 to 185, each 20
		// above its threshold of 161 to 165.
		if (Player.Posy>161 && enemybool[57])
		{
			monster[57] = OT.CreateSprite("DuckRightDown");
			monster[57].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[57].GetComponent<DuckRightDownS>().Posy=181;
			enemybool[57]=false;
		}
		if (Player.Posy>162 && enemybool[58])
		{
			monster[58] = OT.CreateSprite("DuckRightDown");
			monster[58].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[58].GetComponent<DuckRightDownS>().Posy=182;
			enemybool[58]=false;
		}
		if (Player.Posy>163 && enemybool[59])
		{
			monster[59] = OT.CreateSprite("DuckRightDown");
			monster[59].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[59].GetComponent<DuckRightDownS>().Posy=183;
			enemybool[59]=false;
		}
		if (Player.Posy>164 && enemybool[60])
		{
			monster[60] = OT.CreateSprite("DuckRightDown");
			monster[60].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[60].GetComponent<DuckRightDownS>().Posy=184;
			enemybool[60]=false;
		}
		if (Player.Posy>165 && enemybool[61])
		{
			monster[61] = OT.CreateSprite("DuckRightDown");
			monster[61].GetComponent<DuckRightDownS>().Posx=BG.ScreenSizeWidth/2;
			monster[61].GetComponent<DuckRightDownS>().Posy=185;
			enemybool[61]=false;
		}
		if (Player.Posy>168 && enemybool[62])
		{
			monster[62] = OT.CreateSprite("RatLeft");
			monster[62].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[62].GetComponent<RatLeftS>().Posy=183;
			enemybool[62]=false;
		}
		if (Player.Posy>168 && enemybool[63])
		{
			monster[63] = OT.CreateSprite("Wall");
			monster[63].GetComponent<WallS>().Posx=5;
			monster[63].GetComponent<WallS>().Posy=185;
			enemybool[63]=false;
		}
		if (Player.Posy>168 && enemybool[64])
		{
			monster[64] = OT.CreateSprite("CannonLeft");
			monster[64].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[64].GetComponent<CannonLeftS>().Posy=188;
			enemybool[64]=false;
		}
		if (Player.Posy>170 && enemybool[65])
		{
			monster[65] = OT.CreateSprite("Wall");
			monster[65].GetComponent<WallS>().Posx=-5;
			monster[65].GetComponent<WallS>().Posy=190;
			enemybool[65]=false;
		}
		if (Player.Posy>175 && enemybool[67])
		{
			monster[67] = OT.CreateSprite("Wall");
			monster[67].GetComponent<WallS>().Posx=5;
			monster[67].GetComponent<WallS>().Posy=195;
			enemybool[67]=false;
		}
		if (Player.Posy>177 && enemybool[68])
		{
			monster[68] = OT.CreateSprite("CannonLeft");
			monster[68].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[68].GetComponent<CannonLeftS>().Posy=197;
			enemybool[68]=false;
		}
		if (Player.Posy>177 && enemybool[69])
		{
			monster[69] = OT.CreateSprite("Star");
			monster[69].GetComponent<PickupS>().Posx=4;
			monster[69].GetComponent<PickupS>().Posy=197;
			monster[69].GetComponent<PickupS>().PickupValue=20;
			enemybool[69]=false;
		}
		if (Player.Posy>180 && enemybool[70])
		{
			monster[70] = OT.CreateSprite("Wall");
			monster[70].GetComponent<WallS>().Posx=-5;
			monster[70].GetComponent<WallS>().Posy=200;
			enemybool[70]=false;
		}
		if (Player.Posy>187 && enemybool[71])
		{
			monster[71] = OT.CreateSprite("CannonRight");
			monster[71].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[71].GetComponent<CannonRightS>().Posy=207;
			enemybool[71]=false;
		}
		if (Player.Posy>189 && enemybool[72])
		{
			monster[72] = OT.CreateSprite("CannonRight");
			monster[72].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[72].GetComponent<CannonRightS>().Posy=209;
			enemybool[72]=false;
		}
		if (Player.Posy>191 && enemybool[73])
		{
			monster[73] = OT.CreateSprite("CannonRight");
			monster[73].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[73].GetComponent<CannonRightS>().Posy=211;
			enemybool[73]=false;
		}
		if (Player.Posy>198 && enemybool[74])
		{
			monster[74] = OT.CreateSprite("Wall");
			monster[74].GetComponent<WallS>().Posx=-5;
			monster[74].GetComponent<WallS>().Posy=217;
			enemybool[74]=false;
		}
		if (Player.Posy>198 && enemybool[75])
		{
			monster[75] = OT.CreateSprite("CannonLeft");
			monster[75].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[75].GetComponent<CannonLeftS>().Posy=218;
			enemybool[75]=false;
		}
		if (Player.Posy>198 && enemybool[76])
		{
			monster[76] = OT.CreateSprite("Star");
			monster[76].GetComponent<PickupS>().Posx=0;
			monster[76].GetComponent<PickupS>().Posy=218;
			monster[76].GetComponent<PickupS>().PickupValue=20;
			enemybool[76]=false;
		}
		if (Player.Posy>198 && enemybool[77])
		{
			monster[77] = OT.CreateSprite("Wall");
			monster[77].GetComponent<WallS>().Posx=5;
			monster[77].GetComponent<WallS>().Posy=218;
			enemybool[77]=false;
		}
		if (Player.Posy>199 && enemybool[78])
		{
			monster[78] = OT.CreateSprite("CannonRight");
			monster[78].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[78].GetComponent<CannonRightS>().Posy=219;
			enemybool[78]=false;
		}
		if (Player.Posy>205 && enemybool[79])
		{
			monster[79] = OT.CreateSprite("CannonLeft");
			monster[79].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[79].GetComponent<CannonLeftS>().Posy=225;
			enemybool[79]=false;
		}
		if (Player.Posy>207 && enemybool[80])
		{
			monster[80] = OT.CreateSprite("CannonLeft");
			monster[80].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[80].GetComponent<CannonLeftS>().Posy=227;
			enemybool[80]=false;
		}
		if (Player.Posy>209 && enemybool[81])
		{
			monster[81] = OT.CreateSprite("CannonLeft");
			monster[81].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[81].GetComponent<CannonLeftS>().Posy=229;
			enemybool[81]=false;
		}
		if (Player.Posy>215 && enemybool[82])
		{
			monster[82] = OT.CreateSprite("RatLeft");
			monster[82].GetComponent<RatLeftS>().Posx=-BG.ScreenSizeWidth/2-2;
			monster[82].GetComponent<RatLeftS>().Posy=235;
			enemybool[82]=false;
		}
		if (Player.Posy>217 && enemybool[83])
		{
			monster[83] = OT.CreateSprite("CannonLeft");
			monster[83].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[83].GetComponent<CannonLeftS>().Posy=237;
			enemybool[83]=false;
		}
		if (Player.Posy>219 && enemybool[84])
		{
			monster[84] = OT.CreateSprite("CannonRight");
			monster[84].GetComponent<CannonRightS>().Posx=BG.ScreenSizeWidth/2-1;
			monster[84].GetComponent<CannonRightS>().Posy=239;
			enemybool[84]=false;
		}
		if (Player.Posy>221 && enemybool[85])
		{
			monster[85] = OT.CreateSprite("CannonLeft");
			monster[85].GetComponent<CannonLeftS>().Posx=-BG.ScreenSizeWidth/2+1;
			monster[85].GetComponent<CannonLeftS>().Posy=241;
			enemybool[85]=false;
		}
		if (Player.Posy>232 && enemybool[86])
		{
			monster[86] = OT.CreateSprite("RatRight");
			monster[86].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[86].GetComponent<RatRightS>().Posy=250;
			enemybool[86]=false;
		}
		if (Player.Posy>237 && enemybool[87])
		{
			monster[87] = OT.CreateSprite("RatRight");
			monster[87].GetComponent<RatRightS>().Posx=BG.ScreenSizeWidth/2+2;
			monster[87].GetComponent<RatRightS>().Posy=255;
			enemybool[87]=false;
		}



		// Slots 88 and 89, the highest any level uses, hold the boss and the princess.
		if (Player.Posy>255 && enemybool[88])
		{
			monster[88] = OT.CreateSprite("FinalBoss");
			monster[88].GetComponent<FinalBossS>().Posx=0;
			monster[88].GetComponent<FinalBossS>().Posy=270;
			enemybool[88]=false;
		}
		
		if (Player.Posy>315 && enemybool[89])
		{
			monster[89] = OT.CreateSprite("Princess");
			monster[89].GetComponent<PrincessS>().Posx=5;
			monster[89].GetComponent<PrincessS>().Posy=338;
			enemybool[89]=false;
		}

	}

	/// <summary>
	/// Pausa cuando se finaliza el nivel, espera entre que lo acabas
	/// y muestra la pantalla de fin de nivel
	/// </summary>
	IEnumerator pausefinal()
	{
		// Nothing is rated until the wait ends. Until then, VariablesGlobales.star and
		// VariablesGlobales.end keep their earlier values.
		yield return new WaitForSeconds(5);
		// Rating bands: 0 to 150 gives 1 star, above 150 and below 200 gives 2, and 200 or more
		// gives 3. Example: 150 gives 1, 180 gives 2 and 200 gives 3. A negative score matches no
		// band and leaves VariablesGlobales.star as it was.
		if (VariablesGlobales.puntuacion>=0 && VariablesGlobales.puntuacion<=150)
		{
			VariablesGlobales.star=1;
		}
		if (VariablesGlobales.puntuacion>150 && VariablesGlobales.puntuacion<200)
		{
			VariablesGlobales.star=2;
		}
		if (VariablesGlobales.puntuacion>=200)
		{
			VariablesGlobales.star=3;
		}
		
		// Set true on every path, whatever the score.
		VariablesGlobales.end=true;
		
		// Best scores are kept in row 0 of saveData at column nivel - 1, so level 1 uses column 0.
		// Only a strictly higher score replaces the stored one, so a tie also keeps the old star
		// count. Because one instance is started per frame, later instances store again only if
		// the score has risen since the last store.
		if (VariablesGlobales.puntuacion>VariablesGlobales.saveData[0, VariablesGlobales.nivel-1])
		{
			Debug.Log ("Supera récord");
			VariablesGlobales.saveData[0, VariablesGlobales.nivel-1]=VariablesGlobales.puntuacion;
			VariablesGlobales.saveDataS[0, VariablesGlobales.nivel-1]=VariablesGlobales.star;
			
			// Keys are built from the game and level numbers. For game 1 and level 2 they are
			// juego1_nivel2 for the score and juego1_nivel2_star for the stars.
			PlayerPrefs.SetInt("juego"+VariablesGlobales.juego+"_nivel"+VariablesGlobales.nivel, VariablesGlobales.puntuacion);
			PlayerPrefs.SetInt("juego"+VariablesGlobales.juego+"_nivel"+VariablesGlobales.nivel+"_star", VariablesGlobales.star);
		}
		
	}

	/// <summary>
	/// Pausa cuando se acaba la partida
	/// </summary>
	IEnumerator pauseend()
	{
		// After 3.5 seconds the game-over path records zero stars and sets end, with no score
		// comparison and no save.
		yield return new WaitForSeconds(3.5f);
		VariablesGlobales.star=0;
		VariablesGlobales.end=true;
	}


}
