/*
 * Builds the balloon grid once, on the first frame the BGJ02 width is under 20, by cloning
 * balloonPrototype in rows of ten under the Balloons object. The count is rounded down to a
 * multiple of ten and written to mainJ02.BalloonCount, and mainJ02.BalloonCreated is set after the
 * build. Stars go to random balloons, with the last ones forced so the total reaches maxStars.
 */
using UnityEngine;

public class Balloons : MonoBehaviour 
{
	public OTSprite balloonPrototype;
	private int balloonsLeft;
	
	public int numberBalloons; 	//numero de globos
	/// <summary>
	/// Static, so it is reset in Start before any build.
	/// </summary>
	public static int numberStars;		//numero de estrellas (interno)
	public int maxStars;		//numero de estrellas máximo
	
	private bool withStar;		//aux estrellas
	
	
	private bool initialized;
	
	private void CreateObjects()
	{
		GameObject group = GameObject.Find("Balloons");
		if( group != null )
		{
			// For example 37 becomes 30, or three rows; fewer than 10 yields no balloons.
			balloonsLeft = numberBalloons - numberBalloons%10;
			mainJ02.BalloonCount = balloonsLeft;
			int numberRows = balloonsLeft/10;
			
			float balloonYstart = 1.0f;
			float balloonXstart = 0.95f;
			
			for(int row = 0; row < numberRows; row++)
			{
				for(int i = 0; i < 10; i++)
				{
					
					OTSprite balloon = (Instantiate(balloonPrototype.gameObject) as GameObject).GetComponent<OTSprite>();
					// Odd rows shift right by 0.5; columns step by the prototype width from 0.95
					// past the left screen edge, and rows step up 1 unit.
					balloon.position = new Vector2(balloonXstart+(row%2)*0.5f + i*balloonPrototype.size.x-BGJ02.ScreenSizeWidth/2 , balloonYstart + row*1 + balloonPrototype.size.y);
					balloon.name = "balloon" + row + "_" +i;
					balloon.tag = "Balloon";
					
					
					//Create star
					AssignStar ();
					if(withStar){
						// Found again by the name just set, so balloon names need to be unique in
						// the scene.
						Balloon balloonStar = GameObject.Find (balloon.name).GetComponent<Balloon>();
						balloonStar.bstar = true;
						withStar = false; 
						numberStars ++;
					}
					
					balloonsLeft--;
					balloon.transform.parent = group.transform;
				}
			}
		}
	}
	
	private void AssignStar(){
		float startStarRamdon = UnityEngine.Random.value;
		// A roll of 0.7 or more, a 30% chance, gives a star while the count is under maxStars.
		if(startStarRamdon >= 0.7f)
		{
			if(numberStars < maxStars)
				withStar = true;
		}
		else{
			withStar = false;
		}
		// A star is forced when the stars still needed equal the balloons left (balloonsLeft
		// counts the current one).
		if((maxStars-numberStars) == balloonsLeft){ withStar = true; }
	}

	private void Initialize (){
		CreateObjects();
		initialized = true;
		mainJ02.BalloonCreated = true;
	}
	
	private void Start (){
		numberStars=0;
	}
	
	void Update () 
	{
        if (!initialized && BGJ02.ScreenSizeWidth<20)
        {
            Initialize();
        }
	}
}
