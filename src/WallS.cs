/*
 * Places the sprite at the public Posx and Posy in Start and destroys the object once it is more
 * than Screen.height/45 units below OT.view's y.
 */
using UnityEngine;

public class WallS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;
    public float Posx = 0;
    public float Posy = 0; 
    OTAnimatingSprite mySprite;


	void Awake () {

		thisGameObject = gameObject;
		thisRenderer = renderer;
		
	}
	void Start() {
		mySprite = GetComponent<OTAnimatingSprite>();
		Vector3 position = new Vector3(Posx,Posy, 0.0f);
        mySprite.transform.position = position;
	}
	

    public void Update()
    {
		if(mySprite.position.y < OT.view.position.y - (Screen.height/ 45))
        {
            Kill();
        }
        
		
    }
    
    public void Kill()
    {
        thisRenderer.enabled = false;
		// Untagged first because Destroy only takes effect after the current frame, so tag lookups
		// in the meantime skip it.
		thisGameObject.tag = "Untagged";
        Destroy(thisGameObject);      

    }

    
}
