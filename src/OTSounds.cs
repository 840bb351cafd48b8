using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Provides easy access to AudioClips and setting up sounds.
/// </summary>
[ExecuteInEditMode]
public class OTSounds : MonoBehaviour {
/// <summary>
/// Mute all sounds
/// </summary>
	public bool mute;
    private static OTSounds _instance;
    
    /// <summary>
    /// Directory of sound clips.  Look up by name.
    /// </summary>
    public Dictionary<string, OTSoundClip> lookup = new Dictionary<string, OTSoundClip>();
    
    /// <summary>
    /// All playing sounds.
    /// </summary>
    public List<OTSound> sounds = new List<OTSound>();
	
/// <summary>
/// Sound clips loaded from inspector.
/// </summary>
	public OTSoundClip[] soundClips;

    /// <summary>
    /// An instance of OTSounds.
    /// </summary>
    public static OTSounds instance
    {
        get
        {
            return _instance;
        }
    }
	
/// <summary>
/// Global volume for all sounds.
/// </summary>
	public float volume = 1.0f;
	
    void Awake()
    {
        // The last OTSounds to wake becomes instance. This is set even in edit mode.
        _instance = this;
		
		// Clips are loaded and indexed only in play mode, never in the editor.
		if(Application.isPlaying)
		{
			// Load sound clips
	        if(soundClips != null)
			{
				for(int i = 0; i < soundClips.Length; i++)
				{
					soundClips[i].Load();
					// Add to lookup
					if(!lookup.ContainsKey(soundClips[i].name.ToLower()))
					{
						// Keys are lowercased names. With duplicate names, the first clip keeps
						// the key and later ones are not looked up.
						lookup.Add(soundClips[i].name.ToLower(), soundClips[i]);
					}
				}
			}
		}
    }
    #region updating
    void Update()
    {
		// Kept within 0..1, the range AudioListener.volume takes.
		if(volume < 0) volume = 0;
		if(volume > 1) volume = 1;
		
		if(Application.isPlaying)
		{
	        float new_volume = mute ? 0 : volume;
			// Mute silences the listener without touching the stored volume.
			if(new_volume != AudioListener.volume) AudioListener.volume = new_volume;
		}
		int s = 0;
		
		while(s < sounds.Count)
		{
			OTSound snd = sounds[s];
			
			if(!snd.ready)  
			{
				// If there is no delegate specified and it's not ready yet we need to wait for it to load
				// However if there is a delegate specified it's up to the delegate to determine this,
				// and this may not always correspond to Unity's isReadyToPlay property.
				// For example, if you are using the iPhoneTools for async loading then you may need to wait a few 
				// ticks before you set your callback scripts ready.
				s++;
				continue;
			}

			if(snd.tick == 0)
			{
				// One tick to init the callback script
				snd.tick ++;
				// s is not advanced, so the same sound is handled again at once and reaches tick 1
				// in this same Update.
				continue;
			}
			else if(snd.tick == 1)
			{
				// Play if there is no Delay
				if(!snd._boolMessage(OTSound.MessageType.HasDelay))
				{
					snd._boolMessage(OTSound.MessageType.Play);
				}
			}
			snd.tick ++;
			
			if(snd._boolMessage(OTSound.MessageType.HasDelay))
			{
				// The delay counts down by frame time. Play is sent once the delay reports none
				// left.
				snd._boolMessage(OTSound.MessageType.Wait, Time.deltaTime);
				
				if(!snd._boolMessage(OTSound.MessageType.HasDelay))
				{
					// Will only be true when delay is condition was true (callback transitioned it return false)
					snd._boolMessage(OTSound.MessageType.Play);
				}
			}
			else
			{
				snd._boolMessage(OTSound.MessageType.Playing, Time.deltaTime);
				
				if(!snd.isPlaying)
				{
					// Has stopped playing
					if(!snd._boolMessage(OTSound.MessageType.Repeat))
					{
						// Destroy it if Repeat is not set
						snd._boolMessage(OTSound.MessageType.Destroy);
						// s stays put, so this relies on Destroy removing the sound from sounds.
						// The next sound then moves into index s.
						continue;
					}
				}
				else
				{
					// Is playing
					if(snd._boolMessage(OTSound.MessageType.Expired))
					{
						// Time has expired
						
						// Destroy if expired
						snd._boolMessage(OTSound.MessageType.Destroy);
						continue;
					}
					
				}
			}
			s++;
		}
    }
    #endregion
}
