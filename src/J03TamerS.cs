/*
 * Moves the tamer to trail the "Clown" object by J03RunnerS.distancetotamer along x, one unit
 * higher. It plays the run or jump animation the runner asks for and clears each request flag it
 * uses.
 */
using UnityEngine;

public class J03TamerS : MonoBehaviour {

	private Transform target;
	Vector3 Newposition;
	float smooth;

	void Start () 
	{
		target = GameObject.Find("Clown").transform;
		smooth=500.0f;

		animation.Play("RunTamer");
		animation.wrapMode=WrapMode.Loop;
	}
		
	void Update () 
	{
			
			Newposition = new Vector3 ((target.transform.position.x) - J03RunnerS.distancetotamer , target.transform.position.y + 1.0f, target.transform.position.z);
			if(J03RunnerS.runt)
			{
				animation.Play("RunTamer");
				J03RunnerS.runt=false;
			}

			if(J03RunnerS.jumprightt)
			{
				animation.Play("JumpRightTamer");
				J03RunnerS.jumprightt=false;
			}
			
			if(J03RunnerS.jumpleftt)
			{
				animation.Play("JumpLeftTamer");
				J03RunnerS.jumpleftt=false;
			}
			
			if(J03RunnerS.jumpforwardt)
			{
				animation.Play("JumpForwardTamer");
				J03RunnerS.jumpforwardt=false;
			}
			
			
			// A Lerp factor of deltaTime*500 reaches 1 at any frame time of 2 ms or more, so the
			// tamer snaps into place. With a factor of 10 at 60 fps, it closes about a sixth of
			// the gap each frame.
			if(J03RunnerS.distancetotamer > 20.0f || Vector3.Distance(transform.position, Newposition)<1.0f)
			{
				smooth=500.0f;
			}
			else
			{
				smooth=10.0f;	
			}
			
			if(!J03RunnerS.dead)
			{
				transform.position = Vector3.Lerp(transform.position, Newposition, Time.deltaTime*smooth);
			}
			
			if(J03RunnerS.dead)
			{
				animation.Stop();
			}
				
	}
}
