/*
 * Pools a fixed set of copies of the prefab and lays them end to end along x, stepping 3 times
 * each copy's x scale, so a scale of 2 puts the next copy 6 units on. Unlike the rope lane, it
 * keeps recycling after the runner dies and spawns nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public class J03PeopleRight : MonoBehaviour {
	public Transform prefab;
	public int numberOfObjects;
	public float recycleOffset;
	Vector3 nextPosition;
	Queue<Transform> objectQueue;
	
	void Start()
	{
		objectQueue = new Queue<Transform>(numberOfObjects);

		for (int i = 0; i < numberOfObjects; i++)
		{
			objectQueue.Enqueue((Transform)Instantiate(prefab));
		}

		nextPosition = transform.localPosition;
		
		for (int i = 0; i < numberOfObjects; i++)
		{
			InitRope();
		}		
	}

	void Update ()
	{
		if (objectQueue.Peek().localPosition.x + recycleOffset < J03RunnerS.distanceTraveled)
		{
			Recycle();
		}		
	}

	private void InitRope()
	{
		Transform rope = objectQueue.Dequeue();
		rope.localPosition = nextPosition;
		nextPosition.x += rope.localScale.x * 3;
		objectQueue.Enqueue(rope);
	}
	
	private	void Recycle()
	{
		Transform rope = objectQueue.Dequeue();		
		rope.localPosition = nextPosition;
		nextPosition.x += rope.localScale.x * 3;
		objectQueue.Enqueue(rope);		
	}	
}
