using UnityEngine;

/// <summary>
/// A sound clip managed in the OTSounds inspector.
/// </summary>
[System.Serializable]
public class OTSoundClip
{
/// <summary>
/// The name used to retrieve this OTSoundClip from OTSounds.lookup.
/// </summary>
	public string name;
/// <summary>
/// A clip playable by Unity built in sound architecture.
/// </summary>
	public AudioClip clip;

/// <summary>
/// If url is a non empty string the clip will be asyncronously loaded.
/// </summary>
	public string url = string.Empty;
	
	/// <summary>
	/// Determines whether this instance is ready to play.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is ready to play; otherwise, <c>false</c>.
	/// </returns>
	public bool ready
	{
		get
		{
			if(url != string.Empty)
			{
				// With a url, readiness follows the streamed clip. Inspector clips are always
				// ready.
				return clip.isReadyToPlay;
			}
			return true;
		}
	}	
	
/// <summary>
/// Loads sound asynchronously.
/// </summary>
	public void Load()
	{
		if(url != string.Empty)
		{
			WWW www = new WWW(url);
			// Returns a 2D streaming clip at once. It may not play until ready is true.
			clip = www.GetAudioClip(false, true);
		}
	}
}
