/*
 * Removes its platform once it is more than 10 units behind the runner's x, but only while the
 * runner is alive, clearing the tag first.
 */
using UnityEngine;

public class J03PlatformS : MonoBehaviour {
	GameObject thisGameObject;
	Renderer thisRenderer;

	void Start () 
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

	public void Kill()
	{
		thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
	}		
}
