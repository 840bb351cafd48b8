using UnityEngine;

public class WallAnims : MonoBehaviour 
{
    private OTAnimatingSprite mySprite;
	
    private enum anim
    {
		None,	
		Idle,
        Fire
    }

    private anim currentAnim;

    // Use this for initialization
    void Start()
    {
        // Needs an OTAnimatingSprite on this GameObject, because Update uses it every frame.
        mySprite = GetComponent<OTAnimatingSprite>();
    }

    // Update is called once per frame
    void Update()
    {
            mySprite.PlayLoop("Wall");
    }
}
