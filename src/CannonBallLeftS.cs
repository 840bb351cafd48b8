/*
 * Moves a ball rightward from (Posx, Posy) on an arc that bends downward as a timer grows. It
 * restarts at the spawn point once it passes one view width to the right. Each restart sets the
 * Parent's CannonLeftAnims fire flag, so Parent must be assigned and carry that component. Crash
 * hides and untags the ball, and restores it only when three seconds have passed since the last
 * restart. Kill destroys it once it drops below the view.
 */
using UnityEngine;

public class CannonBallLeftS : MonoBehaviour
{
	private float moveDirX;
	private float moveDirY;
	private Vector3 movement;
	private float moveSpeed = 5.0f;

    private bool falling;

	private GameObject thisGameObject = null;
	private Renderer thisRenderer = null;
	private OTAnimatingSprite mySprite;

	public float Posx = 0f;
	public float Posy = 0f;
	public int facingDir = 1;
	private Vector3 spawnPoint;

    private bool show;
    public GameObject Parent;
    private float timer;

    void Awake()
    {
        thisGameObject = this.gameObject;
        thisRenderer = this.renderer;
    }

	// Use this for initialization
	void Start()
	{
		spawnPoint = new Vector3(Posx, Posy, 0f);
		mySprite = GetComponent<OTAnimatingSprite>();
		// Setting show to true makes the first Update call Respawn, which tags the ball and fires
		// the cannon animation.
		show = true;
        timer = 0.0f;
	}

	// Update is called once per frame
	public void Update()
	{
		moveDirX = 0;
		moveDirY = 0;
        if (show == true)
        {
            Respawn();
            show = false;
        }
		moveDirX += 1;
        // The vertical direction starts at a fixed constant and drops by one per second of timer,
        // so the path curves down. At moveSpeed 5, two seconds after launch the ball falls 10
        // units per second faster than at launch.
        moveDirY = Mathf.Sin(45) - 1 * timer;
		if (mySprite.position.x > Posx + BG.ScreenSizeWidth)
		{
			Respawn();
		}

        if (mySprite.position.y < OT.view.position.y - Screen.height / 40 && !show)
        {
            Kill();
        }

		UpdateMovement ();
        timer += Time.deltaTime;
	}

	public void Respawn()
	{
        thisRenderer.enabled = true;
        thisGameObject.tag = "Enemy";
        mySprite.position = spawnPoint;
        timer = 0;
        Parent.GetComponent<CannonLeftAnims>().fire = true;

	}
	

    public void Crash()
    {
        thisRenderer.enabled = false;
        thisGameObject.tag = "Untagged";
        // Calls before three seconds leave the ball hidden and untagged, while Update keeps moving
        // it along its arc.
        if (timer >= 3.0f)
        {
            thisRenderer.enabled = true;
            thisGameObject.tag = "Enemy";
            mySprite.position = spawnPoint;
            Parent.GetComponent<CannonLeftAnims>().fire = true;
            timer = 0;
        }        
    }

	public void Kill()
    {
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
	}

	private void UpdateMovement()
	{
		movement = new Vector3(moveDirX, moveDirY, 0);
		// At 50 fps each frame moves the ball 0.1 units horizontally, because 1 × 0.02 × 5 = 0.1.
		movement *= Time.deltaTime * moveSpeed;
		mySprite.position += (Vector2)movement;
	}
}
