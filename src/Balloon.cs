/*
 * Gives each balloon a random colour tier from mainJ02's thresholds and counts hits down through
 * the tiers. Each Ball contact lowers BalloonColor by one and starts a one-second effect that
 * shrinks the sprite from double size and fades from white to the new tier's tint, with the
 * collider off. When the tier falls below zero the effect ends with a pop, a decrement of
 * mainJ02.BalloonCount, an optional star and destruction.
 */
using UnityEngine;

public class Balloon : MonoBehaviour 
{
	private OTSprite sprite;
	
	private bool colorFade = false;
	private float fadeSpeed = 1.0f;
	private float fadeTime;
	public bool bstar;
	
	/// <summary>
	/// 0 red, 1 yellow, 2 blue, 3 green; a value of n takes n+1 hits to pop.
	/// </summary>
	public int BalloonColor;
	
	private Vector2 actualSize;
	
	private Color Red = new Color( 1, 0.5f, 0 );
	private Color Yellow = new Color( 1, 1, 0.3f );
	private Color Blue = new Color( 0.3f, 0.3f, 1 );
	private Color Green = new Color( 0.3f, 1, 0.3f );
	
	private Color startColor;
	
	private OTSound popBalloon;
	
	void ColorBalloon(){
		float colorRamdon = UnityEngine.Random.value;
		
		// The checks expect probRed ≤ probYellowBlue ≤ probGreen: with 0.4, 0.7 and 0.9, a roll of
		// 0.8 gives 2 and 0.3 gives 0.
		if (colorRamdon >= mainJ02.probGreen) {
			BalloonColor = 3;
		}
		else if (colorRamdon < mainJ02.probGreen && colorRamdon >= mainJ02.probYellowBlue) {
			BalloonColor = 2;
		}
		else if (colorRamdon < mainJ02.probYellowBlue && colorRamdon >= mainJ02.probRed) {
			BalloonColor = 1;
		}
		else if (colorRamdon < mainJ02.probRed) {
			BalloonColor = 0;
		}
	}
	
	void Start ()
	{
		sprite = GetComponent<OTSprite>();
		
		ColorBalloon();
		
		

		switch(BalloonColor){
				case 0:
					startColor = Red;
					break;
				case 1:
					startColor = Yellow;
					break;
				case 2:
					startColor = Blue;
					break;
				case 3:
					startColor = Green;
					break;
		}
		
		sprite.tintColor = startColor;
		
		actualSize = sprite.size;
		
		popBalloon = new OTSound("popBalloon");
		popBalloon.Idle();
	}
	
	void Update()
    {        
       	if( colorFade == true )
		{
			// No case for 3, since a hit always leaves 2 or less; -1 fades to grey just before
			// removal.
			switch(BalloonColor){
				case -1:	sprite.tintColor = Color.Lerp( Color.white, Color.grey, fadeTime / fadeSpeed);
							break;
				case 0:		sprite.tintColor = Color.Lerp( Color.white, Red, fadeTime / fadeSpeed );
							break;
				case 1:		sprite.tintColor = Color.Lerp( Color.white, Yellow, fadeTime / fadeSpeed );
							break;
				case 2:		sprite.tintColor = Color.Lerp( Color.white, Blue, fadeTime / fadeSpeed );
							break;
			}
			
			sprite.size = new Vector2(Mathf.SmoothStep(actualSize.x*2,actualSize.x,fadeTime/fadeSpeed), Mathf.SmoothStep(actualSize.y*2,actualSize.y,fadeTime/fadeSpeed));
			// Disabled for the whole effect so further Ball contacts cannot lower the tier again.
			sprite.collider.enabled = false;
			
			fadeTime += Time.deltaTime;
			
			if( fadeTime >= fadeSpeed )
			{
				colorFade = false;
				sprite.collider.enabled = true;
				// A negative tier means the last hit popped it.
				if(BalloonColor < 0){
					if (VariablesGlobales.sonido)
						popBalloon.PlayClone();
					mainJ02.BalloonCount--;
					CheckStar();
					Destroy(gameObject);
				}
			}
		}
    }
	
	void CheckStar(){
		if(bstar){
			// Creates a sprite from the Star-proto prototype at the balloon's position, named
			// after the balloon.
			OTSprite star = OT.CreateSpriteAt("Star-proto", sprite.position);
			star.name = "Star"+sprite.name;
		}
	}
	
	public void OnTriggerEnter( Collider col )
	{
		if ( col.gameObject.CompareTag("Ball") ){
			colorFade = true;
			fadeTime = 0;
			BalloonColor--;
		}
	}
	
}
