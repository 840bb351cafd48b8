// Stand-in for the Orthello 2D framework (OT, OTView, OTSprite, OTAnimatingSprite, OTSound): the
// members the scripts call, headless, on top of the Unity stand-in. No rendering.
using System.Collections.Generic;
using UnityEngine;

public static class OT
{
	public static OTView view;

	/// <summary>A copy of the prototype that the scene registered under that name.</summary>
	public static GameObject CreateObject(string name)
	{
		return (GameObject)Object.Instantiate(Engine.Resource(name));
	}

	public static OTSprite CreateSprite(string name)
	{
		return CreateObject(name).GetComponent<OTSprite>();
	}

	public static OTSprite CreateSpriteAt(string name, Vector2 position)
	{
		OTSprite sprite = CreateSprite(name);
		sprite.position = position;
		return sprite;
	}
}

/// <summary>The camera: it shows the screen at 32 pixels a unit around its position.</summary>
public class OTView : MonoBehaviour
{
	void Awake()
	{
		OT.view = this;
	}

	public Vector2 position
	{
		get { return transform.position; }
		set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
	}

	public Rect worldRect
	{
		get
		{
			float w = Screen.width / 32f, h = Screen.height / 32f;
			return new Rect(position.x - w / 2, position.y - h / 2, w, h);
		}
	}
}

/// <summary>A sprite: its size is its object's scale, and so its collider's.</summary>
public class OTSprite : MonoBehaviour
{
	public Color tintColor = Color.white;
	public int frameIndex;
	public int depth;

	public Vector2 position
	{
		get { return transform.position; }
		set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
	}

	public Vector2 size
	{
		get { return transform.localScale; }
		set { transform.localScale = new Vector3(value.x, value.y, transform.localScale.z); }
	}

	public float rotation
	{
		get { return transform.angle; }
		set { transform.angle = value; }
	}
}

public class OTAnimatingSprite : OTSprite
{
	/// <summary>The animation playing.</summary>
	public string animationName;

	public void Play(string name) { animationName = name; }
	public void PlayOnce(string name) { animationName = name; }
	public void PlayLoop(string name) { animationName = name; }
}

/// <summary>
/// A sound of the OTSounds clip of its name. Play and PlayClone hand it to OTSounds, whose Update
/// drives it through its messages until its silent clip has played for its length.
/// </summary>
public class OTSound
{
	public enum MessageType { HasDelay, Wait, Play, Playing, Repeat, Expired, Destroy }

	public int tick;
	string soundName;
	OTSoundClip soundClip;
	bool playing;
	float played;

	public OTSound(string name)
	{
		soundName = name;
		OTSounds.instance.lookup.TryGetValue(name.ToLower(), out soundClip);
	}

	public bool ready { get { return soundClip == null || soundClip.ready; } }

	public bool isPlaying { get { return playing && soundClip != null && played < soundClip.clip.length; } }

	/// <summary>Stops the sound and keeps it ready to play.</summary>
	public OTSound Idle()
	{
		playing = false;
		OTSounds.instance.sounds.Remove(this);
		return this;
	}

	public OTSound Play()
	{
		tick = 0;
		playing = false;
		if (!OTSounds.instance.sounds.Contains(this)) OTSounds.instance.sounds.Add(this);
		return this;
	}

	public OTSound PlayClone()
	{
		return new OTSound(soundName).Play();
	}

	public bool _boolMessage(MessageType message, float value = 0)
	{
		switch (message)
		{
			case MessageType.Play:
				playing = true;
				played = 0;
				Engine.Report("sound " + (soundClip == null ? soundName : soundClip.clip.name));
				return true;
			case MessageType.Playing:
				played += value;
				return true;
			case MessageType.Destroy:
				playing = false;
				OTSounds.instance.sounds.Remove(this);
				return true;
		}
		return false;
	}
}
