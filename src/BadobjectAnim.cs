using UnityEngine;

public class BadobjectAnim : MonoBehaviour 
{
	private OTAnimatingSprite mySprite;									// miembro de la clase
	public static int type;
    private anim currentAnim;												// miembro de la clase

	private enum anim { None, Idle, Fire };

	private void Start () 
	{
		mySprite = GetComponent<OTAnimatingSprite>();		// Funcion de libreria
		
		// The first drop uses type 1.
		type = 1;
	}
	
	/// <summary>
	/// The type is static and Respawn sets it, so every instance shows the same type. Scale and
	/// clip are reapplied every frame.
	/// </summary>
	private void Update () 
	{
		switch(type)
		{	
			case 1:
				mySprite.transform.localScale = new Vector3(1.6f,1.6f,1);
				mySprite.renderer.enabled=true; 
				mySprite.Play("throw1"); 					// Funcion de libreria
				break;
			case 2:
				mySprite.transform.localScale = new Vector3(1.5f,1.5f,1);
				mySprite.renderer.enabled=true; 
				mySprite.Play("throw2"); 					// Funcion de libreria
				break;
			case 3:
				mySprite.transform.localScale = new Vector3(1.8f,1.8f,1);
				mySprite.renderer.enabled=true; 
				mySprite.Play("throw3"); 					// Funcion de libreria
				break;
			
			case 4:
				mySprite.transform.localScale = new Vector3(0.8f,0.9f,1);
				mySprite.renderer.enabled=true; 
				mySprite.Play("throw4"); 					// Funcion de libreria
				break;
			
			case 5:
				mySprite.transform.localScale = new Vector3(1.8f,1.8f,1);
				mySprite.renderer.enabled=true; 
				mySprite.Play("throw5"); 					// Funcion de libreria
				break;
			
			// Any other value leaves the sprite as it is.
			default:
				break;
		}
	}
}
