/*
 * Checks that sounds asked for through static flags reach Engine.Report as "sound name" entries
 * once each, only while sound is on and time runs, and that the music loops follow
 * VariablesGlobales.sonido.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	/// <summary>
	/// Play.Scene clears Reports, so counts start anew with each scene.
	/// </summary>
	static int Played(string sound) { return Play.Reports.FindAll(r => r == "sound " + sound).Count; }

	[Fact]
	public void EachRequestedSoundPlaysOnceOnlyWithSoundOnAndTimeRunning()
	{
		Play.Scene("J01", 1);
		Play.Frames(0.5f);
		SoundS.boolstar = true;
		Play.Frames(0.5f);
		// One request gives one report over half a second: the flag is used up.
		Assert.Equal(1, Played("Star"));

		VariablesGlobales.sonido = false;
		SoundS.booldead = true;
		Play.Frames(0.5f);
		Assert.Equal(0, Played("Dead"));
		Play.Click("GUI_Pausa");
		VariablesGlobales.sonido = true;
		Play.Frames(0.5f);
		// While paused, even with sound back on, the request still does not play.
		Assert.Equal(0, Played("Dead"));
		Play.Click("MPausa_Continue");
		Play.Frames(0.5f);
		// A request made with sound off is dropped; one made now plays.
		Assert.Equal(0, Played("Dead"));
		SoundS.booldead = true;
		Play.Frames(0.5f);
		Assert.Equal(1, Played("Dead"));

		Play.Scene("J03", 1);
		Play.Frames(0.1f);
		J03SoundS.monkey = true;
		VariablesGlobales.sonido = false;
		Play.Frames(0.5f);
		Assert.Equal(0, Played("Monkey_Sound"));
		VariablesGlobales.sonido = true;
		Play.Frames(0.5f);
		// As in game one, a request made with sound off does not play once sound returns.
		Assert.Equal(0, Played("Monkey_Sound"));
		J03SoundS.monkey = true;
		Play.Frames(0.5f);
		Assert.Equal(1, Played("Monkey_Sound"));
	}

	[Fact]
	public void GameTwosSoundsPlayThroughOTSoundsOnlyWithSoundOn()
	{
		Play.Scene("J02", 1);
		Play.Frames(0.1f);
		Balloon balloon = GameObject.Find("balloon1_3").GetComponent<Balloon>();
		balloon.BalloonColor = 0;
		balloon.OnTriggerEnter(GameObject.Find("Ball").collider);
		// The 1.1 seconds cover the balloon's fade before it pops.
		Play.Frames(1.1f);
		Assert.Equal(1, Played("popBalloon"));
		// A sound that has played its clip leaves OTSounds.
		Play.Frames(1);
		Assert.Empty(OTSounds.instance.sounds);

		VariablesGlobales.sonido = false;
		balloon = GameObject.Find("balloon1_4").GetComponent<Balloon>();
		balloon.BalloonColor = 0;
		balloon.OnTriggerEnter(GameObject.Find("Ball").collider);
		Play.Frames(1.1f);
		Assert.Equal(1, Played("popBalloon"));
		// With sound off the balloon still pops: 30 less the two popped is 28.
		Assert.Equal(28, mainJ02.BalloonCount);
	}

	[Fact]
	public void TheMusicLoopFollowsTheSoundSetting()
	{
		Play.Scene("Creditos");
		Play.Frames(0.5f);
		AudioSource music = GameObject.Find("Credits").GetComponent<AudioSource>();
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("LoopMenu", music.clip.name);
		VariablesGlobales.sonido = false;
		Play.Frames(0.1f);
		Assert.False(music.isPlaying);
		VariablesGlobales.sonido = true;
		Play.Frames(0.1f);
		Assert.True(music.isPlaying);
		// Sound back on restarts the loop, so LoopMenu is reported twice.
		Assert.Equal(2, Played("LoopMenu"));

		VariablesGlobales.sonido = false;
		Play.Scene("J03", 1);
		// Set again after Play.Scene, which resets static fields to their fresh values.
		VariablesGlobales.sonido = false;
		Play.Frames(0.1f);
		music = GameObject.Find("HUD").GetComponent<AudioSource>();
		Assert.True(music.isPlaying && music.mute);
		Assert.Equal("LoopJuego", music.clip.name);
	}
}
