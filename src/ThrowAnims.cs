/*
 * Each frame while ThrowS.canthrow is set, plays one of five throw animations picked by the shared
 * static type, first scaling the object to match and turning on the sprite's renderer. Nothing
 * here turns the renderer off again.
 */
using UnityEngine;

public class ThrowAnims : MonoBehaviour 
{
    private OTAnimatingSprite mySprite;
	
    private enum anim
    {
		None,	
		Idle,
        Fire
    }

    /// <summary>
    /// Static, so one value is shared by every ThrowAnims instance; being public, any code can set
    /// it to 1–5 to choose the animation.
    /// </summary>
    public static int type;
    private anim currentAnim;
    
    private void Awake()
    {
       
        // Every instance's Awake resets the shared value to 1, overwriting any earlier choice.
        type = 1;
    }

    // Use this for initialization
    void Start()
    {
        mySprite = GetComponent<OTAnimatingSprite>();
    }

    // Update is called once per frame


    void Update()
    {
        if(ThrowS.canthrow)
        {
            switch (type)
            {
                case 1:
                this.transform.localScale = new Vector3(1, 1, 1);
                mySprite.renderer.enabled = true;
                mySprite.Play("throw1");
                break;
                case 2:
                this.transform.localScale = new Vector3(1.5f, 1.5f, 1);
                mySprite.renderer.enabled = true;
                mySprite.Play("throw2");
                break;
                case 3:
                this.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                mySprite.renderer.enabled = true;
                mySprite.Play("throw3");
                break;
                case 4:
                this.transform.localScale = new Vector3(1.5f, 1.5f, 1);
                mySprite.renderer.enabled = true;
                mySprite.Play("throw4");
                break;
                case 5:
                this.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                mySprite.renderer.enabled = true;
                mySprite.Play("throw5");
                break;
                // Any other value, such as 0 or 6, leaves scale, visibility and animation
                // unchanged.
                default: break;

            }
        }
    }
}
