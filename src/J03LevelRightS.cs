/*
 * Lays a rope lane ahead of the runner using a fixed pool of segment transforms that are placed
 * end to end along x. Start fills the queue and places every segment, and Update needs that queue,
 * so Start must run first. Each Recycle moves the front segment to the far end, then decides
 * whether it belongs to a visible rope run or a gap, and may put a pickup or hazard on it. Draw is
 * static, so all instances share it, and a rope run can only end while J03LevelLeftS.Draw or
 * J03LevelCenterS.Draw is true. Recycle also spawns the monkey and fades the fog colour, and
 * finrope hides the ropes near the end of each level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public class J03LevelRightS : MonoBehaviour {
	public Transform prefab;
	/// <summary>
	/// InitRope overwrites this with each segment it places, so after Start's loop it holds the
	/// last one and the first platform goes 3 units past it.
	/// </summary>
	public Transform aux;
	GameObject star;
	GameObject monkey;
	GameObject cannon;
	GameObject balloon;
	GameObject barrier;
	GameObject platform;
	public int 	numberOfObjects;
	public int minGap, maxGap;
	public int minRope, maxRope;
	public float recycleOffset,  starprob, cannonprob, balloonprob, ropeprop, gapprop, barrierprob;
	/// <summary>
	/// Static, so shared by every J03LevelRightS; true while the current segment belongs to a rope
	/// run, false while it belongs to a gap.
	/// </summary>
	public static bool Draw;
	bool DrawMonkey;
	bool anothercolor;
	/// <summary>
	/// contRope counts segments in the current rope run and contGap counts segments in the current
	/// gap; each resets to 0 when its run ends.
	/// </summary>
	int  contRope, contGap;
	Vector3 nextPosition;
	Vector3 position;
	Queue<Transform> objectQueue;
	Color fadecolor, startcolor;
	/// <summary>
	/// Counts up only on recycle frames and not every frame, and is reset whenever a new colour
	/// pair is chosen.
	/// </summary>
	float tiempo;
	int timecolor;
	/// <summary>
	/// Once set, nothing shown clears it except Start, so the ropes stay hidden and spawns stay off
	/// for the rest of the level.
	/// </summary>
	bool finrope;
	
	void Start()
	{
		Draw = false;
		tiempo = 0.0f;
		DrawMonkey = true;
		anothercolor = true;
		finrope = false;

		objectQueue = new Queue<Transform>(numberOfObjects);

		for (int i = 0; i < numberOfObjects; i++)
		{
			objectQueue.Enqueue((Transform)Instantiate(prefab));
		}		

		// Segments start at this object's own local position and advance along x only.
		nextPosition = transform.localPosition;

		for (int i = 0; i < numberOfObjects; i++)
		{
			InitRope();
		}							
		platform = (GameObject)Instantiate(Resources.Load("Platform"));
		platform.transform.position = new Vector3 (aux.transform.position.x + 3.0f, aux.transform.position.y - 44.95f, aux.transform.position.z);
	}

	void Update ()
	{
		// Peek gives the oldest segment, which is the leftmost, and at most one segment is
		// recycled per frame.
		if (objectQueue.Peek().localPosition.x + recycleOffset < J03RunnerS.distanceTraveled && !J03RunnerS.dead)
		{
			Recycle();
		}	

		// The lane closes at a fixed distance per level: 1350 on level 1, 1850 on level 2, 2350 on
		// level 3.
		if(VariablesGlobales.nivel == 1 & J03RunnerS.distanceTraveled >= 1350.0f && !J03RunnerS.dead)
		{
			finrope = true;
		}

		if(VariablesGlobales.nivel == 2 & J03RunnerS.distanceTraveled >= 1850.0f && !J03RunnerS.dead)
		{
			finrope = true;	
		}
	
		if(VariablesGlobales.nivel == 3 & J03RunnerS.distanceTraveled >= 2350.0f && !J03RunnerS.dead)
		{
			finrope = true;
		}
	}

	private void InitRope()
	{
		Transform rope = objectQueue.Dequeue();
		aux = rope;
		rope.localPosition = nextPosition;
		// Steps by 1.4 times the segment's x scale; a scale of 10 puts the next segment 14 units
		// further on.
		nextPosition.x += rope.localScale.x * 1.4f;
		objectQueue.Enqueue(rope);
	}
	
	private	void Recycle()
	{
		Transform rope = objectQueue.Dequeue();		
		// The segment is moved before any decision is made, so platforms and spawns below use its
		// new position.
		rope.localPosition = nextPosition;
		
		// The monkey spawns when a recycle, one every 7 units, lands in the last 7 units of each
		// 500, for example 993 to 999. DrawMonkey blocks repeats until it is re-armed below.
		if ((int)J03RunnerS.distanceTraveled % 500 >= 493 && DrawMonkey)
		{
			monkey = (GameObject)Instantiate(Resources.Load("Monkey"));
			position.x = J03RunnerS.PosRunner.x - 10.0f;
			position.y = 11.0f;
			position.z = -3.5f;
			monkey.transform.position = position;		
			DrawMonkey = false;
		}
		
		// Re-arms on the first recycle past that window, for example 1000.
		if ((int)J03RunnerS.distanceTraveled % 500 < 493 && !DrawMonkey)
		{			
			DrawMonkey = true;
		}

		if (anothercolor)
		{
			// The coroutine runs up to its first yield at once, so the new colours are set before
			// the Lerp below. anothercolor stays false until 7 seconds later, so only one colour
			// cycle runs at a time.
			StartCoroutine("changecolor");
			anothercolor = false;
			tiempo = 0.0f;
		}

		tiempo += Time.deltaTime;
		// Color.Lerp clamps t to 1, so the fog holds fadecolor once the summed recycle-frame
		// deltas reach one second.
		RenderSettings.fogColor = Color.Lerp(startcolor, fadecolor, tiempo);
		
		if (Draw)
		{
			// Runs shorter than minRope always continue, for example with minRope 3 the first
			// three segments are drawn.
			if (contRope < minRope)
			{
			contRope ++;
				if (!finrope){rope.renderer.enabled = true;} else {rope.renderer.enabled = false;}			
				if (!finrope){rope.transform.gameObject.GetComponent<BoxCollider>().enabled = true;} else {rope.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
			}
			else
			{
			// Past minRope the run ends if it is over maxRope or the roll beats ropeprop, but only
			// while the left or centre lane is drawing. Setting Draw false lets the gap block
			// below handle this same segment.
			if (contRope > maxRope & (J03LevelLeftS.Draw || J03LevelCenterS.Draw))
			{			
				contRope = 0;
				Draw = false;	
				if (!finrope){platform = (GameObject)Instantiate(Resources.Load("Platform"));}
				// Each change between rope and gap places a platform 3 units behind and 44.9 below
				// the segment.
				if (!finrope){platform.transform.position = new Vector3(rope.transform.position.x - 3.0f, rope.transform.position.y - 44.9f, rope.transform.position.z);}
			}
			else if(Random.value > ropeprop & (J03LevelLeftS.Draw || J03LevelCenterS.Draw))
			{
				contRope = 0;
				Draw = false;
				if (!finrope){platform = (GameObject)Instantiate(Resources.Load("Platform"));}
				if (!finrope){platform.transform.position = new Vector3(rope.transform.position.x - 3.0f, rope.transform.position.y - 44.9f, rope.transform.position.z);}
			}
			else
			{		
				contRope ++;
				if (!finrope){rope.renderer.enabled = true;} else {rope.renderer.enabled = false;}			
				if (!finrope){rope.transform.gameObject.GetComponent<BoxCollider>().enabled = true;} else {rope.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
			}
			}
		}

		if (!Draw)
		{
			// Gap segments are hidden and have no collider; gaps shorter than minGap always
			// continue.
			if (contGap < minGap)
			{
				contGap ++;					
				rope.renderer.enabled = false;
				rope.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			else if (contGap > maxGap)
			{
				contGap = 0;
				// This segment is turned on here because the rope block above has already run for
				// this call.
				Draw = true;
				if (!finrope){rope.renderer.enabled = true;} else {rope.renderer.enabled = false;}			
				if (!finrope){rope.transform.gameObject.GetComponent<BoxCollider>().enabled = true;} else {rope.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
				if (!finrope){platform = (GameObject)Instantiate(Resources.Load("Platform"));}
				if (!finrope){platform.transform.position = new Vector3(rope.transform.position.x - 3.0f, rope.transform.position.y - 44.9f, rope.transform.position.z);}
			}
			else if(Random.value > gapprop)
			{
				contGap = 0;
				Draw = true;
				if (!finrope){rope.renderer.enabled = true;} else {rope.renderer.enabled = false;}			
				if (!finrope){rope.transform.gameObject.GetComponent<BoxCollider>().enabled = true;} else {rope.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
				if (!finrope){platform = (GameObject)Instantiate(Resources.Load("Platform"));}
				if (!finrope){platform.transform.position = new Vector3(rope.transform.position.x - 3.0f, rope.transform.position.y - 44.9f, rope.transform.position.z);}
			}
			else
			{
				contGap ++;					
				rope.renderer.enabled = false;
				rope.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
		}

		// Each check draws a fresh Random.value, so the spawn chance is 1 minus the prob field.
		// The else-if chain puts at most one object on a segment, and stars are checked first.
		// Draw and renderer.enabled are this segment's own, set above.
		if (Random.value > starprob && Draw && rope.renderer.enabled && !finrope) 
		{		
			star = (GameObject)Instantiate(Resources.Load("Star"));		
			star.transform.position = new Vector3(rope.transform.position.x, rope.transform.position.y + 2.0f, rope.transform.position.z);			
		}

		else if (Random.value > cannonprob && Draw && rope.renderer.enabled && J03MainS.ControlCannon < 1 && !finrope ) 
		{		
			cannon = (GameObject)Instantiate(Resources.Load("canonLow"));		
			cannon.transform.position = new Vector3(rope.transform.position.x, rope.transform.position.y + 0.5f, rope.transform.position.z - 0.5f);

			J03MainS.ControlCannon ++;
		}

		else if (Random.value > balloonprob && Draw && rope.renderer.enabled && J03MainS.ControlBalloon < 2 && !finrope) 
		{		
			balloon = (GameObject)Instantiate(Resources.Load("Balloon"));		
			balloon.transform.position = new Vector3(rope.transform.position.x, rope.transform.position.y, rope.transform.position.z);
			
			J03MainS.ControlBalloon ++;
		}

		else if (Random.value > barrierprob && Draw && rope.renderer.enabled && J03MainS.ControlBarrier < 1 && !finrope) 
		{		
			barrier = (GameObject)Instantiate(Resources.Load("Barrier"));		
			barrier.transform.position = new Vector3(rope.transform.position.x, rope.transform.position.y + 1.0f, rope.transform.position.z + 2.5f);
			
			J03MainS.ControlBarrier ++;
		}
		// Advances only after the decisions, and the segment goes to the back of the queue, so it
		// is recycled again after every other segment.
		nextPosition.x += rope.localScale.x * 1.4f;		
		
		objectQueue.Enqueue(rope);
	}

	IEnumerator changecolor()
	{
		// The pick is redrawn until it differs from the last one. timecolor starts at 0, so the
		// first pick is never 0.
		int aux = Mathf.FloorToInt(Random.value * 10.0f);
		while (timecolor == aux)
		{
			aux = Mathf.FloorToInt(Random.value * 10.0f);
		}
		timecolor = aux;

		switch(timecolor)
		{
		case 0:
			fadecolor = Color.blue;
			startcolor = Color.green;
			break;
		case 1:
			fadecolor = Color.green;
			startcolor = Color.blue;
			break;
		case 2:
			fadecolor = Color.red;
			startcolor = Color.yellow;
			break;
		case 3:
			fadecolor = Color.yellow;
			startcolor = Color.red;
			break;
		case 4:
			fadecolor = Color.magenta;
			startcolor = Color.cyan;
			break;
		case 5:
			fadecolor = Color.cyan;
			startcolor = Color.magenta;
			break;
		case 6:
			fadecolor = Color.yellow;
			startcolor = Color.blue;
			break;
		case 7:
			fadecolor = Color.blue;
			startcolor = Color.yellow;
			break;
		case 8:
			fadecolor = Color.green;
			startcolor = Color.red;
			break;
		case 9:
			fadecolor = Color.cyan;
			startcolor = Color.blue;
			break;
		}

		// After 7 seconds the next recycle starts a new fade with a fresh pair.
		yield return new WaitForSeconds(7.0f);
		anothercolor = true;
	}
}
