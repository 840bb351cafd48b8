/*
 * A collectible star that spins, adds PickupValue to the points when picked up, and removes itself
 * once the runner has passed it by 10 units. Start spawns a separate Glow object 2 units above the
 * star, and a pickup switches that glow on.
 */
using UnityEngine;

public class J03StarS : MonoBehaviour {
	
	
	public Vector3 rotationVelocity;
	public float Posx, Posy, Posz;
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	public int PickupValue;
	public GameObject Glow;
	void Awake () 
	{
		thisGameObject = gameObject;
		thisRenderer = renderer;
	}

	// Use this for initialization
	void Start () 
	{
		Glow = (GameObject)Instantiate(Resources.Load("Glow"));
		Glow.transform.position = new Vector3(this.transform.position.x,this.transform.position.y+2.0f,this.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	transform.Rotate(rotationVelocity*Time.deltaTime);
	if(!J03RunnerS.dead)
	{
			// A star at x 100 is removed once the runner passes x 110. The check is skipped after
			// death, so the remaining stars stay in place.
			if(thisGameObject.transform.position.x + 10 < J03RunnerS.PosRunner.x)
			{
				Kill();
			}
	}

	}

	public void PickMeUp()
	{
		Glow.GetComponent<J03GlowS>().glow = true;
		thisRenderer.enabled = false;
		thisGameObject.tag="Untagged";
		J03MainS.Points += PickupValue;
		GUIscript.puntosActuales = J03MainS.Points; 
		J03SoundS.star=true;
		Destroy(thisGameObject);
		
	}
	
	public void Kill()
	{
		thisRenderer.enabled = false;
		thisGameObject.tag="Untagged";
		Destroy(thisGameObject);

	}


}
