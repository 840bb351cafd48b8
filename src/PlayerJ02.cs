using UnityEngine;

/// <summary>
/// The paddle. It moves on mainJ02's input between -LimiteX and LimiteX, catches the stars that
/// popped balloons leave and loses a life when a dropped object reaches it.
/// </summary>
public class PlayerJ02 : MonoBehaviour
{
	public float moveSpeed = 10f;
	// Badobject drops when it is above this x.
	public static float Posx;
	private int moveDirX;
	private Vector3 movement;
	private OTAnimatingSprite mySprite;

	void Awake ()
	{
		Posx = 0f;
	}

	void Start ()
	{
		mySprite = GetComponent<OTAnimatingSprite>();
	}

	public void Update ()
	{
		moveDirX = 0;
		if (mainJ02.isLeft)
		{
			moveDirX = -1;
		}
		if (mainJ02.isRight)
		{
			moveDirX = 1;
		}
		movement = new Vector3(moveDirX, 0f, 0f);
		movement *= Time.deltaTime * moveSpeed;
		mySprite.position += (Vector2)movement;

		// The whole paddle stays inside the limits, a ball's width clear of the posts.
		float limit = mainJ02.LimiteX - mySprite.size.x / 2f - 0.5f;
		if (mySprite.position.x > limit)
		{
			mySprite.position = new Vector2(limit, mySprite.position.y);
		}
		if (mySprite.position.x < -limit)
		{
			mySprite.position = new Vector2(-limit, mySprite.position.y);
		}
		Posx = mySprite.position.x;
	}

	void OnTriggerEnter (Collider other)
	{
		// A dropped object costs a life as a missed ball does.
		if (other.gameObject.CompareTag("Badobject") && other.GetComponent<Badobject>())
		{
			other.GetComponent<Badobject>().Crash();
			mainJ02.sc.LifeSubtract();
			mainJ02.Lives--;
			if (mainJ02.Lives == 0)
			{
				mainJ02.alive = false;
			}
		}
		// Stars come from Balloon.CheckStar.
		if (other.gameObject.CompareTag("Star"))
		{
			mainJ02.Stars++;
			Destroy(other.gameObject);
		}
	}
}
