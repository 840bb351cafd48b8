/*
 * A rat enemy that walks left while it is within Screen.height / 40 units of the camera's height,
 * and drops once it reaches or passes the player's x. In Start it spawns a Rope sprite half a unit
 * below its start height. It places itself at Posx, Posy on its first Update and reports its state
 * through facingDir for RatRightAnims. It deletes itself once it falls below the view.
 */
using System;
using UnityEngine;

public class RatRightS : MonoBehaviour
{
	// Private variables (cannot be changed in Unity)
	private int moveDirX;
	private int moveDirY;
	private Vector3 movement;
	private float moveSpeed = 5f;
	private bool falling;
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private OTSprite rope;
	private bool show;
	private OTAnimatingSprite mySprite;
	public int facingDir = 1;

	// Public variables (can be changed in Unity)
	public float Posx;
	public float Posy;

    private void Awake()
    {
        this.thisGameObject = this.gameObject;
        this.thisRenderer = this.renderer;
    }

    private void Start()
    {
        this.show = true;
        this.falling = false;
        this.mySprite = base.GetComponent<OTAnimatingSprite>();
        this.facingDir = 1;
        this.rope = OT.CreateSprite("Rope");
        this.rope.GetComponent<RopeS>().Posy = this.Posy - 0.5f;
    }

    public void Update()
    {
        this.moveDirX = 0;
        this.moveDirY = 0;
        if (this.show)
        {
            Vector3 position = new Vector3(this.Posx, this.Posy, 0f);
            this.mySprite.transform.position = position;
            this.show = false;
        }
        // This is integer division, so an 800-pixel screen gives a 20-unit band around the view
        // height.
        if (UnityEngine.Mathf.Abs(OT.view.position.y - this.mySprite.position.y) < Screen.height / 40)
        {
            this.moveDirX--;
            if (this.mySprite.position.x <= Player.Posx)
            {
                // falling is never cleared, so once the rat reaches the player's x it keeps
                // dropping whatever the player does next.
                this.falling = true;
                this.facingDir = 4;
            }
        }
        if (this.mySprite.position.y < OT.view.position.y - Screen.height / 45 && !this.show)
		{
			this.Kill();
		}
		this.UpdateMovement();
	}

	public void Kill()
	{
		this.thisRenderer.enabled = false;
		this.thisGameObject.tag = "Untagged";
		UnityEngine.Object.Destroy(this.thisGameObject);
	}

    private void UpdateMovement()
    {
        if (!this.falling)
        {
            this.movement = new Vector3(this.moveDirX, this.moveDirY, 0f);
            this.movement *= Time.deltaTime * this.moveSpeed;
            this.mySprite.position += (Vector2)this.movement;
        }
        else
        {
            // Falling ignores moveDirX and drops the rat at 2.5 × 5 = 12.5 units per second.
            this.movement = new Vector3(0f, -2.5f, 0f);
            this.movement *= Time.deltaTime * this.moveSpeed;
            this.mySprite.position += (Vector2)this.movement;
        }
    }
}
