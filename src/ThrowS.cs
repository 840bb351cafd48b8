/*
 * Keeps a projectile at (-0.7, -0.2) from the object tagged FinalBoss until the static falling
 * flag is true, then drops it and respawns it at the boss once it is 10 units below OT.view. Every
 * instance shares the statics, Awake resets them, and nothing in this class sets canthrow or
 * falling to true.
 */
using UnityEngine;

public class ThrowS : MonoBehaviour {
	
	private int moveDirX;
	private int moveDirY;
	private Vector3 movement;
	public static float moveSpeed = 0.0f;
	public static bool falling;

	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private OTAnimatingSprite mySprite;
	public static float Posx;
	public static float Posy;
	private Vector3 spawnPoint;

	public static bool canthrow;
	
	private GameObject Parent;
	
	
	void Awake () {
		falling = false;
		moveSpeed = 5.0f;
		thisGameObject = gameObject;
		thisRenderer = renderer;
		Posx = 0.0f;
		Posy = 0.0f;
		canthrow = false;
	}
	
	
	void Start () {
		Parent = GameObject.FindGameObjectWithTag("FinalBoss");
		Posx = Parent.transform.position.x - 0.7f; 
		Posy = Parent.transform.position.y - 0.2f; 
		mySprite = GetComponent<OTAnimatingSprite>();
		spawnPoint = new Vector3 (Posx, Posy, 0.0f);
		mySprite.renderer.enabled = false;
	}
	


	public void Update() {
		
		// Adding back the 0.7 offset compares the player with the boss's x: when they are within
		// 0.4 units and the projectile is not falling, a throw is requested.
		if (Mathf.Abs(mySprite.position.x + 0.7f - Player.Posx) <= 0.4f  && GameObject.FindGameObjectWithTag("Player") && canthrow == true && !falling)  {
        	FinalBossAnims.fire = true;
		}
		
		Posx = Parent.transform.position.x - 0.7f;
		Posy = Parent.transform.position.y - 0.2f;
		spawnPoint = new Vector3(Posx,Posy, 0.0f);
		
		UpdateMovement();
		
		
		 if (transform.position.y < (OT.view.transform.position.y -10.0f))
		 {
		    Respawn();
		 }
			
		}
		
	public void Respawn()
	{
		thisGameObject.tag = "Enemy";
		// Random.value*5+1 is truncated by the cast: 0.5 gives 3.5, stored as 3.
		ThrowAnims.type = (int)(Random.value*5.0f+1.0f);
		mySprite.position = spawnPoint;
		falling = false;
		
	}

    /// <summary>
    /// Crash keeps the object alive; with falling false, UpdateMovement returns it to the boss
    /// offset next frame while it stays hidden.
    /// </summary>
    public void Crash()
    {
        thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		falling = false;
		FinalBossAnims.laugh = true;

    }

    public void Kill()
    {
        thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		falling = false;
        Destroy(thisGameObject);
    
    }
	
	void UpdateMovement() {
		if (!falling) {
			Vector3 position = new Vector3(Parent.transform.position.x - 0.7f, Parent.transform.position.y - 0.2f, Parent.transform.position.z);
			mySprite.position = position;
		}
		else {
		// Falls at 2*moveSpeed = 10 units per second, so a 0.02 s frame moves it 0.2 down.
		movement = new Vector3(0.0f, -2.0f, 0.0f);
		movement *= Time.deltaTime*moveSpeed;
		mySprite.position += (Vector2)movement;
		}
	}
}
