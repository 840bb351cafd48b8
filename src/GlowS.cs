/*
 * Shows a particle burst at a fixed spot, taken from Posx and Posy when Start runs. Another script
 * sets glow to true, and the next Update then switches on both child emitters, GlowP and GlowS,
 * and starts a coroutine that switches them off two seconds later. The object deletes itself once
 * it drops below the camera view.
 */
using System;
using System.Collections;
using UnityEngine;

public class GlowS : MonoBehaviour
{
	// Public variables (can be changed in Unity)
	public float Posx;
	public float Posy;
	public Transform glowp;
	public Transform glows;
	public bool glow;

	// Private variables (cannot be changed in Unity)
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private bool show;

    private void Awake()
    {
        this.thisGameObject = this.gameObject;
        this.thisRenderer = this.renderer;
    }

    private void Start()
    {
        Vector3 position = new Vector3(this.Posx, this.Posy, 0f);
        this.thisGameObject.transform.position = position;
        this.glow = false;
        this.glowp = this.thisGameObject.transform.FindChild("GlowP");
        this.glows = this.thisGameObject.transform.FindChild("GlowS");
        this.glowp.particleEmitter.emit = false;
        this.glows.particleEmitter.emit = false;
    }

	public void Update()
	{
		// Screen.height / 40 is integer division, so an 800-pixel screen gives a 20-unit margin
		// below the view position.
		if (this.thisGameObject.transform.position.y < OT.view.position.y - Screen.height / 40 && !this.show)
		{
			this.Kill();
		}
		if (this.glow)
		{
			this.glowp.particleEmitter.emit = true;
			this.glows.particleEmitter.emit = true;
			// glow is cleared at once, so each request starts only one burst and one coroutine.
			this.glow = false;
			base.StartCoroutine("pauseanim");
		}
	}

	private IEnumerator pauseanim()
	{
		yield return new WaitForSeconds(2f);
		this.glowp.particleEmitter.emit = false;
		this.glows.particleEmitter.emit = false;
	}

	public void Kill()
	{
		this.thisGameObject.tag = "Untagged";
		UnityEngine.Object.Destroy(this.thisGameObject);
	}
}
