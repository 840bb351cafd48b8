/*
 * Moves a ball leftward from (Posx, Posy) on an arc that bends downward as a timer grows. It
 * restarts at the spawn point after passing one view width to the left, and each restart sets the
 * Parent's CannonRightAnims fire flag. Crash hides and untags it, and restores it only once three
 * seconds have passed since the last restart. Kill destroys it below the view.
 */
using UnityEngine;

public class CannonBallRightS : MonoBehaviour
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
		show = true;
		mySprite = GetComponent<OTAnimatingSprite>();
        timer = 0.0f;
	}

	// Update is called once per frame
	public void Update()
	{
		moveDirX = 0;
		moveDirY = 0;
		// The first frame always respawns, so the ball starts tagged "Enemy" and the cannon
		// animation is triggered.
		if (show == true)
		{
			Respawn();
			show = false;
		}
		moveDirX -= 1;
        // The vertical direction falls by one per second of timer, so the ball rises at first and
        // then drops ever faster.
        moveDirY = Mathf.Sin(45) - 1 * timer;
		if (mySprite.position.x < Posx - BG.ScreenSizeWidth)
		{
			Respawn();
		}

		if (mySprite.position.y < OT.view.position.y - Screen.height / 45 && !show)
		{
			Kill();
		}

		UpdateMovement();
        timer += Time.deltaTime;
	}

	public void Respawn()
	{
		thisRenderer.enabled = true;
		thisGameObject.tag = "Enemy";
		mySprite.position = spawnPoint;
        timer = 0;
		Parent.GetComponent<CannonRightAnims>().fire = true;
	}
	
    public void Crash()
	{
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		// An earlier call leaves the ball hidden and untagged while Update keeps moving it.
		if (timer >= 3.0f)
		{
			thisRenderer.enabled = true;
			thisGameObject.tag = "Enemy";
			mySprite.position = spawnPoint;
			Parent.GetComponent<CannonRightAnims>().fire = true;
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
		// At 50 fps each frame moves the ball 0.1 units to the left, because 1 × 0.02 × 5 = 0.1.
		movement *= Time.deltaTime * moveSpeed;
		mySprite.position += (Vector2)movement;
	}
}
