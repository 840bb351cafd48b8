/*
 * Snaps the sprite to (0, Posy) on its first Update, then each frame destroys the object once the
 * sprite is more than Screen.height/45 units below OT.view's y.
 */
using UnityEngine;

public class RopeS : MonoBehaviour {
	private GameObject thisGameObject;
	private Renderer thisRenderer;
    public float Posx = 0;
    public float Posy = 0;
    bool show;   
    OTSprite mySprite;

	void Awake () {
		thisGameObject = gameObject;
		thisRenderer = renderer;		
	}
	
	
	void Start () {
        show = true;   
        mySprite = GetComponent<OTSprite>();
	}
	   	

    public void Update()
    {   
        if (show) {
            Vector3 position = new Vector3(0,Posy , 0.0f);
            mySprite.transform.position = position;
            show = false;
        }

        // Screen.height/45 is integer division: a 720-pixel screen gives 16, so the margin grows
        // in whole steps.
        if(mySprite.position.y < OT.view.position.y - (Screen.height/ 45) && !show)
        {
            Kill();
        }
        
    }
    
    public void Kill()
    {
        thisRenderer.enabled = false;
		thisGameObject.tag = "Untagged";
        Destroy(thisGameObject);   
        

    }

    
}
