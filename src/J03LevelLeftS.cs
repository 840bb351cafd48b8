/*
 * Builds an endless left-hand rope lane from a fixed pool of prefab segments. Start lays the
 * pooled segments end to end and places one platform under the last of them. Update then moves the
 * rearmost segment to the front once the runner has passed it. Recycle alternates between visible
 * rope runs and hidden gaps, spawning a platform at each switch and sometimes one pickup or
 * obstacle on a rope segment. The static Draw flag is read by the other lane scripts, and the
 * other lanes' flags are read here, so the lanes coordinate when a rope may end.
 */
using UnityEngine;
using System.Collections.Generic;

public class J03LevelLeftS : MonoBehaviour {
	public Transform prefab;
	public Transform aux;
	GameObject star,cannon, barrier, platform, balloon ;
	
	public int numberOfObjects;
	public int minGap;
	public int maxGap;
	public int minRope;
	public int maxRope;
	public float recycleOffset;
	public float starprob;
	public float cannonprob;
	public float balloonprob;
	public float ropeprop;
	public float gapprop;
	public float barrierprob;
	
	/// <summary>
	/// True while this lane is laying visible rope; false while it is laying a gap.
	/// </summary>
	public static bool Draw;
	/// <summary>
	/// contRope counts rope segments and contGap counts gap segments in the current stretch; each
	/// is reset to zero when the lane switches.
	/// </summary>
	int contRope;
	int contGap;

	Vector3 nextPosition;
	Queue<Transform> objectQueue;

	/// <summary>
	/// Once set, later segments are hidden and non-colliding, and no platforms or pickups spawn,
	/// which ends the level's rope.
	/// </summary>
	bool finrope;
	
	
	void Start () {
		Draw = false;
		finrope = false;
		objectQueue=new Queue<Transform>(numberOfObjects);
		
		for (int initial=0;initial<numberOfObjects;initial++){
			objectQueue.Enqueue((Transform)Instantiate(prefab));
		}
		// Each segment is placed at nextPosition, which then advances by the segment's x scale
		// times 1.4.
		nextPosition=transform.localPosition;

		for(int initial=0; initial<numberOfObjects;initial++){
			InitRope();
		}

		// aux now refers to the last segment placed by InitRope, so this platform sits near the
		// end of the starting stretch.
		platform = (GameObject) Instantiate(Resources.Load("Platform"));
		platform.transform.position = new Vector3(aux.transform.position.x +3, aux.transform.position.y -44.95f, aux.transform.position.z);
	
	}
	
	void Update () {

		// Only the queue's front segment is checked, so at most one segment is recycled per frame.
		if(objectQueue.Peek().localPosition.x + recycleOffset < J03RunnerS.distanceTraveled && !J03RunnerS.dead) {
			Recycle();
		}

		// Levels 1, 2 and 3 end their rope at distances 1350, 1850 and 2350; finrope is never
		// cleared here.
		if(VariablesGlobales.nivel == 1 && J03RunnerS.distanceTraveled >= 1350 && !J03RunnerS.dead){
			finrope = true;
		}

		if(VariablesGlobales.nivel == 2 && J03RunnerS.distanceTraveled >= 1850 && !J03RunnerS.dead){
			finrope = true;
		}

		if(VariablesGlobales.nivel == 3 && J03RunnerS.distanceTraveled >= 2350 && !J03RunnerS.dead){
			finrope = true;
		}


	}
	
	/// <summary>
	/// Dequeues and re-enqueues the segment, so after numberOfObjects calls every pooled segment is
	/// placed once in queue order.
	/// </summary>
	void InitRope(){
		Transform temp=objectQueue.Dequeue();
		aux = temp;
		temp.localPosition=nextPosition;
		nextPosition.x+=temp.localScale.x*1.4f;
		objectQueue.Enqueue(temp);
	}
	void Recycle () {
		Transform temp=objectQueue.Dequeue();
		temp.localPosition=nextPosition;

		if (Draw){

			// The first minRope segments of a run are always rope.
			if(contRope < minRope){				
				contRope++;
				if(!finrope){
				temp.renderer.enabled = true;
				}else{temp.renderer.enabled = false;}

				if(!finrope){
				temp.transform.gameObject.GetComponent<BoxCollider>().enabled = true;
				}else{temp.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
			}else{
				// A run may only end while the center or right lane is drawing, so at least one
				// lane keeps rope. Past maxRope it ends at the first chance; before that it ends
				// with chance 1 - ropeprop.
				if(contRope > maxRope && (J03LevelCenterS.Draw || J03LevelRightS.Draw)){
						contRope = 0;
						Draw = false;
					if(!finrope){
						platform = (GameObject) Instantiate(Resources.Load("Platform"));
					}
					if(!finrope){
						platform.transform.position = new Vector3(temp.transform.position.x -3, temp.transform.position.y -44.9f, temp.transform.position.z);
					}

				}
				else if (Random.value>ropeprop && (J03LevelCenterS.Draw || J03LevelRightS.Draw)){
						contRope = 0;
						Draw = false;
					if(!finrope){
						platform = (GameObject) Instantiate(Resources.Load("Platform"));
					}
					if(!finrope){
						platform.transform.position = new Vector3(temp.transform.position.x -3, temp.transform.position.y -44.9f, temp.transform.position.z);
					}

				}else{
					contRope++;
					if(!finrope){
					temp.renderer.enabled = true;
					}else{temp.renderer.enabled = false;}

					if(!finrope){
					temp.transform.gameObject.GetComponent<BoxCollider>().enabled = true;

					}else{temp.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
				}
			}
		}
		
		// Not an else: a segment that just ended a rope run is handled by the gap logic in the
		// same call.
		if(!Draw){
			if(contGap < minGap){
			contGap++;
			temp.renderer.enabled = false;
			temp.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
			}else{
				// With minGap 2 and maxGap 5, the first two gap segments stay hidden. The next
				// four each end the gap with chance 1 - gapprop. Once contGap reaches 6, the gap
				// ends unconditionally.
				if(contGap > maxGap){
				contGap = 0;
				Draw = true;
					temp.renderer.enabled = !finrope;
				if(!finrope){
					temp.transform.gameObject.GetComponent<BoxCollider>().enabled = true;
					}else{temp.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
				if(!finrope){
					platform = (GameObject) Instantiate(Resources.Load("Platform"));
				}
				if(!finrope){
					platform.transform.position = new Vector3(temp.transform.position.x -3, temp.transform.position.y -44.9f, temp.transform.position.z);
				}
				}else{
					if (Random.value>gapprop){
					contGap = 0;
					Draw = true;

					if(!finrope){
						temp.renderer.enabled = true;
						}else{temp.renderer.enabled = false;}
					if(!finrope){
					temp.transform.gameObject.GetComponent<BoxCollider>().enabled = true;
					}else{temp.transform.gameObject.GetComponent<BoxCollider>().enabled = false;}
					if(!finrope){
					platform = (GameObject) Instantiate(Resources.Load("Platform"));
					}
					if(!finrope){
					platform.transform.position = new Vector3(temp.transform.position.x -3, temp.transform.position.y -44.9f, temp.transform.position.z);
					}
				}else{
					contGap++;
					temp.renderer.enabled = false;
					temp.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			}
			
		}
		
		// Each branch draws a fresh random value and spawns only when it exceeds the probability
		// field, so at most one item appears per segment. Cannons, balloons and barriers are
		// capped by the shared J03MainS counters.
		if (Random.value>starprob && Draw && temp.renderer.enabled && !finrope) {
			star = (GameObject)Instantiate(Resources.Load("Star"));
			star.transform.position = new Vector3(temp.transform.position.x, temp.transform.position.y+2, temp.transform.position.z);

		}
		else if (Random.value>cannonprob && Draw && temp.renderer.enabled && J03MainS.ControlCannon<1  && !finrope) {
			cannon = (GameObject) Instantiate(Resources.Load("canonLow"));
			cannon.transform.position = new Vector3(temp.transform.position.x, temp.transform.position.y+0.5f, temp.transform.position.z-0.5f);
			J03MainS.ControlCannon++;
		}else if (Random.value>balloonprob && Draw && temp.renderer.enabled && J03MainS.ControlBalloon<2  && !finrope) {
			balloon = (GameObject) Instantiate(Resources.Load("Balloon"));
			balloon.transform.position = new Vector3(temp.transform.position.x, temp.transform.position.y, temp.transform.position.z);
			J03MainS.ControlBalloon++;

		}else if (Random.value>barrierprob && Draw && temp.renderer.enabled && J03MainS.ControlBarrier<1 && !finrope) {
			barrier = (GameObject) Instantiate(Resources.Load("Barrier"));
			barrier.transform.position = new Vector3(temp.transform.position.x, temp.transform.position.y+1, temp.transform.position.z-2.5f);
			J03MainS.ControlBarrier++;
		}

		// The recycled segment goes to the back of the queue, keeping the queue ordered from
		// rearmost to frontmost.
		nextPosition.x+=temp.localScale.x*1.4f;
		objectQueue.Enqueue(temp);

	}
}
