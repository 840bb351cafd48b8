using UnityEngine;
using System.Collections;

/// <summary>
/// Glow over a star. It stays where J03StarS put it and plays its two particle emitters for two
/// seconds when glow is set.
/// </summary>
public class J03GlowS : MonoBehaviour {
	public Transform glowp;
	public Transform glows;
	public bool glow;
	private GameObject thisGameObject;

	void Awake ()
	{
		thisGameObject = gameObject;
	}

	void Start ()
	{
		glowp = thisGameObject.transform.FindChild("GlowP");
		glows = thisGameObject.transform.FindChild("GlowS");
		glowp.particleEmitter.emit = false;
		glows.particleEmitter.emit = false;
	}

	void Update ()
	{
		if (glow)
		{
			glowp.particleEmitter.emit = true;
			glows.particleEmitter.emit = true;
			// Cleared at once so the emitters start once per pick-up.
			glow = false;
			StartCoroutine("pauseanim");
		}
	}

	IEnumerator pauseanim()
	{
		yield return new WaitForSeconds(2.0f);
		glowp.particleEmitter.emit = false;
		glows.particleEmitter.emit = false;
	}
}
