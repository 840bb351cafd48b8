using UnityEngine;

/// <summary>
/// Balloon on the rope. The runner bursts it, and it goes by itself once it is left behind.
/// </summary>
public class J03EBalloon : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;

	void Awake ()
	{
		thisGameObject = gameObject;
		thisRenderer = renderer;
	}

	void Update ()
	{
		if (!J03RunnerS.dead)
		{
			if (thisGameObject.transform.position.x + 10.0f < J03RunnerS.PosRunner.x)
			{
				Kill ();
			}
		}
	}

	/// <summary>
	/// The lanes place at most two balloons at a time, so a balloon that goes gives its place back.
	/// </summary>
	public void Kill()
	{
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		J03MainS.ControlBalloon--;
		Destroy(thisGameObject);
	}
}
