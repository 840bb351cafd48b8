/*
 * Checks the credits and score screens: the controls they draw and the scene name that their
 * buttons, or Escape, put in Engine.levelToLoad.
 */
using UnityEngine;
using Xunit;

public class MenuScreenTests
{
	[Fact]
	public void TheCreditsShowTheirBackgroundAndTheReturnButtonOrEscapeLoadsTheGamesMenu()
	{
		Play.Scene("Creditos");
		Play.Frames(0.5f);
		Assert.Equal(new Rect(0, 0, 480, 800), GUI.controls.Find(c => c.style == "texture MenuCreditos/Fondo").rect);
		// Nothing is asked for before a button is pressed.
		Assert.Null(Engine.levelToLoad);
		Play.Click("MC_Return");
		Assert.Equal("MenuJuegos", Engine.levelToLoad);

		Play.Scene("Creditos");
		Play.Hold(0.1f, KeyCode.Escape);
		Assert.Equal("MenuJuegos", Engine.levelToLoad);
	}

	[Fact]
	public void TheScoreScreenShowsItsBackgroundTheGamesLogoItsButtonsAndTheScore()
	{
		Play.Scene("Puntuacion2", 2);
		Play.Frames(0.5f);
		var drawn = GUI.controls.ConvertAll(c => c.style);
		// Controls are listed in drawing order.
		Assert.Equal(new[] { "texture MenuPuntuacion/Fondo", "MP_J01", "MP_Restart", "MP_Next", "MP_Return", "Font" }, drawn);
		Assert.Equal("0", Play.Drawn("Font"));
		Assert.Equal("(196,163 88x97)", GUI.controls[1].rect.ToString());

		// Its buttons do what the result panel's do.
		Play.Click("MP_Return");
		Assert.Equal("MenuJuegos", Engine.levelToLoad);
		Play.Click("MP_Next");
		Assert.Equal("J01", Engine.levelToLoad);
		// From level 2, the next button loads J01 with nivel 3.
		Assert.Equal(3, VariablesGlobales.nivel);
	}
}
