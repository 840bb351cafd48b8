/*
 * Drives the in-game HUD through the Play helper: the pause panel and its sound and leave buttons,
 * the result panel that keys 1 to 4 bring up, that panel's buttons, game one's on-screen buttons,
 * and records shown as HIGH. Each test begins with Play.Scene, which resets the scripts' static
 * fields and PlayerPrefs, so the pause, sound or level set by one test does not carry into the
 * next.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void ThePauseButtonStopsTimeAndItsPanelGoesOnTurnsTheSoundOverAndLeaves()
	{
		Play.Scene("J01", 1);
		Play.Frames(0.5f);
		Play.Click("GUI_Pausa");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Play.Drawn("MPausa_Continue"));
		// The click is also a tap, which climbs in the frame before time stops.
		float y = Player.Posy;
		// With time stopped, a second of held W runs frames but leaves the player where the
		// click's tap put it.
		Play.Hold(1, KeyCode.W);
		Assert.Equal(y, Player.Posy);

		// The sound button mutes this AudioSource rather than stopping it.
		AudioSource music = GameObject.Find("HUD").GetComponent<AudioSource>();
		Play.Click("MPausa_SoundOn");
		Assert.False(VariablesGlobales.sonido);
		Assert.True(music.mute);
		// The button's style turns from MPausa_SoundOn to MPausa_SoundOff, so the next click must
		// name the new style.
		Assert.NotNull(Play.Drawn("MPausa_SoundOff"));
		Play.Click("MPausa_SoundOff");
		Assert.True(VariablesGlobales.sonido);
		Assert.False(music.mute);

		Play.Click("MPausa_Continue");
		Assert.Null(Play.Drawn("MPausa_Continue"));
		Play.Hold(1, KeyCode.W);
		Assert.Equal(1, Time.timeScale);
		// A climb above 4 within one second shows that time runs again.
		Assert.True(Player.Posy > 4);

		// The pause button toggles the panel too, and its last button leaves for the games menu.
		Play.Click("GUI_Pausa");
		// A second click on the pause button closes the panel it opened, so timeScale is back to
		// 1.
		Play.Click("GUI_Pausa");
		Assert.Equal(1, Time.timeScale);
		Play.Click("GUI_Pausa");
		Play.Click("MP_Return");
		Assert.Equal("MenuJuegos", Engine.levelToLoad);
	}

	[Fact]
	public void KeysOneToFourEndTheLevelAndThePanelShowsTheStarsTheScoreAndItsButtons()
	{
		for (int key = 1; key <= 4; key++)
		{
			Play.Scene("J03", 2);
			Play.Frames(1);
			// Alpha1 + key - 1 maps keys 1 to 4 onto Alpha1 to Alpha4; two steps run two frames.
			Play.Hold(2 * Engine.Step, KeyCode.Alpha1 + key - 1);
			// Keys 1, 2 and 3 give that many stars; key 4 gives 4 % 4 = 0, a lost level.
			int stars = key % 4;
			Assert.True(VariablesGlobales.end);
			Assert.Equal(stars, VariablesGlobales.star);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(stars, GUI.controls.FindAll(c => c.style == "MP_Star").Count);
			Assert.Equal(VariablesGlobales.puntuacion.ToString(), Play.Drawn("Font"));
			Assert.NotNull(Play.Drawn("MP_Restart"));
			// The next button is drawn only for a won level.
			Assert.Equal(stars > 0, Play.Drawn("MP_Next") != null);
			// Once the level has ended, the pause button does nothing.
			Play.Click("GUI_Pausa");
			Assert.Null(Play.Drawn("MPausa_Continue"));
		}
	}

	[Fact]
	public void ThePanelsButtonsLoadTheLevelAgainTheNextLevelOrTheMenu()
	{
		Play.Scene("J02", 2);
		Play.Frames(0.5f);
		// Key 2 ends level 2 with two stars; restart keeps nivel at 2.
		Play.Hold(2 * Engine.Step, KeyCode.Alpha2);
		Play.Click("MP_Restart");
		Assert.Equal("J02", Engine.levelToLoad);
		Assert.Equal(2, VariablesGlobales.nivel);

		Play.Scene("J02", 2);
		Play.Frames(0.5f);
		Play.Hold(2 * Engine.Step, KeyCode.Alpha3);
		Play.Click("MP_Next");
		Assert.Equal("J02", Engine.levelToLoad);
		Assert.Equal(3, VariablesGlobales.nivel);
		// As the start does, the next level is built anew and plays.
		Program.Play(Engine.levelToLoad, VariablesGlobales.nivel);
		Play.Frames(0.5f);
		Assert.False(VariablesGlobales.end);
		Assert.Equal(1, Time.timeScale);

		// The last level has no next one.
		Play.Hold(2 * Engine.Step, KeyCode.Alpha3);
		Assert.Null(Play.Drawn("MP_Next"));
		Play.Click("MP_Return");
		Assert.Equal("MenuJuegos", Engine.levelToLoad);
	}

	[Fact]
	public void GameOnesUpButtonClimbsItsStopButtonStopsAndATapShootsInGameTwo()
	{
		Play.Scene("J01", 1);
		Play.Frames(0.5f);
		// Both buttons reach the screen's bottom, no further.
		var buttons = GUI.controls.FindAll(c => c.style == "J01_UP" || c.style == "J01_STOP");
		Assert.Equal(2, buttons.Count);
		// Compared to three decimal places, since the rectangles are scaled to the screen.
		foreach (var c in buttons) Assert.Equal(Screen.height, c.rect.y + c.rect.height, 3);
		Play.Click("J01_UP");
		Play.Frames(1);
		float y = Player.Posy;
		Assert.True(y > 4);
		Play.Click("J01_STOP");
		Play.Frames(1);
		// After STOP the player rises at most 0.2 more in a second.
		Assert.InRange(Player.Posy, y, y + 0.2f);

		Play.Scene("J02", 1);
		Play.Frames(0.5f);
		// A tap at the screen's middle, seen by the next frames, shoots the waiting ball.
		Input.click = new Vector2(240, 400);
		Play.Frames(0.1f);
		Assert.True(mainJ02.isShoot);
	}

	[Fact]
	public void RecordsAreReadBackWhenTheProgramStartsAndShownAsHigh()
	{
		// The third argument is the PlayerPrefs text; saveData is read as [game - 1, level - 1],
		// so juego2_nivel3 goes to [1, 2] and juego1_nivel1 to [0, 0].
		Play.Scene("J02", 3, "juego2_nivel3=700\njuego2_nivel3_star=2\njuego1_nivel1=60\n");
		Assert.Equal(700, VariablesGlobales.saveData[1, 2]);
		Assert.Equal(2, VariablesGlobales.saveDataS[1, 2]);
		Assert.Equal(60, VariablesGlobales.saveData[0, 0]);
		Play.Frames(0.1f);
		Assert.Equal("HIGH 700", GUI.controls.Find(c => c.text.StartsWith("HIGH")).text);
		Assert.Equal("LIVES 3", GUI.controls.Find(c => c.text.StartsWith("LIVES")).text);
	}
}
