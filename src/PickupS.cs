/*
 * A collectible that places its sprite at Posx, Posy on its first Update and, in Start, spawns a
 * separate Glow object at the same spot. PickMeUp hands off to that Glow object before destroying
 * the pickup, so the particle burst outlives it. It also adds PickupValue to the score and raises
 * the pickup sound flag. Kill removes the pickup without scoring once it falls below the view.
 */
using System;
using UnityEngine;

public class PickupS : MonoBehaviour
{
	// Private variables (cannot be changed in Unity)
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private OTAnimatingSprite mySprite;
	private bool show;
	private GameObject Glow;

    // Public variables (can be changed in Unity)
    public float Posx;
    public float Posy;
    public int PickupValue;

    private void Awake()
    {
        this.thisGameObject = this.gameObject;
        this.thisRenderer = this.renderer;
    }

    private void Start()
    {
        this.mySprite = base.GetComponent<OTAnimatingSprite>();
        this.show = true;
        this.Glow = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("J01/Glow"));
        // Instantiate runs only Awake straight away, and GlowS.Start runs later, so these values
        // are in place when Start reads them.
        this.Glow.GetComponent<GlowS>().Posx = this.Posx;
        this.Glow.GetComponent<GlowS>().Posy = this.Posy;
    }

    public void Update()
    {
        if (this.show)
        {
			Vector3 position = new Vector3(this.Posx, this.Posy, 0f);
            this.mySprite.transform.position = position;
            this.show = false;
        }
        if (this.mySprite.position.y < OT.view.position.y - Screen.height / 40)
		{
			this.Kill();
		}
	}

    public void PickMeUp()
    {
        this.Glow.GetComponent<GlowS>().glow = true;
        this.thisRenderer.enabled = false;
        this.thisGameObject.tag = "Untagged";
        xa.Points += this.PickupValue;
        GUIscript.puntosActuales = xa.Points;
        SoundS.boolstar = true;
        UnityEngine.Object.Destroy(this.thisGameObject);
    }

	public void Kill()
	{
		this.thisRenderer.enabled = false;
		this.thisGameObject.tag = "Untagged";
		UnityEngine.Object.Destroy(this.thisGameObject);
	}
}
