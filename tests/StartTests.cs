/*
 * Runs the program's Main with command-line arguments (scene, level, seconds, then held keys as
 * key@from-to and clicks as click@x,y@time) and checks the lines it prints.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class StartTests
{
	static string[] Start(string prefs, params string[] args)
	{
		// Only the prefs and static fields are reset; Main builds the scene itself.
		Play.Fresh(prefs);
		var output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		// The console is restored in finally, so a failing run does not leave later output
		// captured.
		try { Assert.Equal(0, Program.Main(args)); }
		finally { Console.SetOut(console); }
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void TheStartPlaysTheSceneWithTheKeysForTheSecondsAndPrintsEachSecondAndTheEnd()
	{
		// W held from 0 to 2 seconds climbs to 9.9, then the player stops at 10.
		string[] lines = Start("juego1_nivel2=60\n", "J01", "2", "3", "W@0-2");
		Assert.Equal("0.02 sound LoopJuego", lines[0]);
		Assert.StartsWith("1.00 player (0.0, 4.9, 0.0) lives 3 points 0 | verticalscrollbar \"5\" (0,0 15x800) | GUI_Pausa (402,7 72x80) | Score \"SCORE 0\"", lines[1]);
		Assert.Contains("| Score \"HIGH 60\" (36,33 144x27) | J01_UP", lines[1]);
		Assert.StartsWith("2.00 player (0.0, 9.9, 0.0)", lines[2]);
		Assert.StartsWith("3.00 player (0.0, 10.0, 0.0)", lines[3]);
		// The last lines give the end state and the record read back.
		Assert.Equal(new[] { "end False star -1 puntuacion 0", "record juego1_nivel2 60" }, lines.Skip(4));
	}

	[Fact]
	public void ClicksPressTheButtonsAndALoadedSceneIsBuiltAnewOrEndsTheRun()
	{
		// Key 3 ends level 2 with three stars; a click on the result panel's next button plays level 3.
		string[] lines = Start("", "J02", "2", "4", "Alpha3@1-1.1", "click@360,587@2");
		Assert.Contains("2.02 load J02", lines);
		Assert.Equal(3, VariablesGlobales.nivel);
		Assert.StartsWith("3.00 paddle (0.0, -10.5, 0.0) ball (1.0, -10.0, 0.0) lives 3", lines.First(l => l.StartsWith("3.00")));
		Assert.Equal("end False star 3 puntuacion 0", lines[lines.Length - 1]);

		// The credits' return button loads the games menu, which is not here: the run ends.
		lines = Start("", "Creditos", "10", "click@150,780@1");
		// MenuJuegos cannot be built here, so the run ends just after it is loaded.
		Assert.Equal(new[] { "0.02 sound LoopMenu", "1.00  | texture MenuCreditos/Fondo (0,0 480x800) | MC_Return (121,727 65x73)", "1.02 load MenuJuegos", "end False star -1 puntuacion 0" }, lines);
	}
}
