/*
 * Places an object at (Posx, Posy) rotated 90 degrees about z, then destroys it once it sinks
 * below the camera view.
 */
using UnityEngine;

public class BoomRightS : MonoBehaviour
{
	public float Posx = 0f;
	public float Posy = 0f;

	private GameObject thisGameObject = null;
	private Renderer thisRenderer = null;

	private bool show;

	void Awake()
	{
		thisGameObject = this.gameObject;
		thisRenderer = this.renderer;
	}

	// Use this for initialization
	void Start()
	{
		Vector3 newPosition = new Vector3(Posx, Posy, 0f);
		thisGameObject.transform.position = newPosition;
		thisGameObject.transform.Rotate(0, 0, 90f);
	}

	public void Update()
	{
		// Screen.height / 40 is integer division, so a 600-pixel screen gives a margin of 15 below
		// the view position.
		if (thisGameObject.transform.position.y < OT.view.position.y - Screen.height / 40 && !show)
		{
			Kill();
		}
	}

	public void Kill()
	{
		// Destroy takes effect at frame end, so untagging first keeps tag searches from finding it
		// meanwhile.
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
	}
}
