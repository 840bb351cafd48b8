/*
 * Moves the object to the static Posx and Posy in Start and drives its particle emitter from the
 * static finish flag every frame. Awake zeroes all three, so values must be written after this
 * Awake and before Start to take effect.
 */
using UnityEngine;

public class StormS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	public static float Posx;
	public static float Posy;
	
	public static bool finish;
	
	void Awake () {

		thisGameObject = gameObject;
		thisRenderer = renderer;
		Posx = 0.0f;
		Posy = 0.0f;
		finish = false;
	}
	
	
	void Start () {
		Vector3 position = new Vector3(Posx,Posy, 0.0f);
		thisGameObject.transform.position = position;
	}
	
	
	public void Update() {
		// Emission is set every frame, so setting finish back to false resumes it.
		if(finish)
		{
			thisGameObject.particleEmitter.emit = false;
		}
		else
		{
			thisGameObject.particleEmitter.emit = true;
		}
		
	}
	
	public void Kill()
    {

		thisGameObject.tag = "Untagged";
        Destroy(thisGameObject);   
        

    }

	
}
