using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Game3Tests
{
	static bool pressed;

	/// <summary>Rope (layer 9) under the point of the lane.</summary>
	static bool Rope(float x, float z)
	{
		RaycastHit hit;
		return Physics.Raycast(new Vector3(x, 3, z), new Vector3(0, -1, 0), out hit, 5, 1 << 9);
	}

	/// <summary>The goal of the level played.</summary>
	static float Goal { get { return 1000 + 500 * VariablesGlobales.nivel; } }

	/// <summary>
	/// On rope, or far enough past the goal (where no rope is) to be still in the air when the level
	/// ends.
	/// </summary>
	static bool Landing(float x, float z) { return x > Goal + 25 || Rope(x - 2, z) && Rope(x, z) && Rope(x + 3, z); }

	/// <summary>Where the rope that x lies on ends in the lane.</summary>
	static float End(float x, float z)
	{
		while (Rope(x, z)) x++;
		return x;
	}

	static bool Ahead(string tag, float from, float to, float z)
	{
		foreach (GameObject o in GameObject.FindGameObjectsWithTag(tag))
		{
			Vector3 p = o.transform.position;
			if (p.x > from && p.x < to && Mathf.Abs(p.z - z) < 1.5f) return true;
		}
		return false;
	}

	static bool Trouble(Vector3 p, float within, bool balloons)
	{
		for (float x = 2; x <= within; x += 2)
			if (!Rope(p.x + x, p.z)) return true;
		return Ahead("Obstacle", p.x, p.x + within + 2, p.z) || (balloons && Ahead("Balloon", p.x, p.x + within, p.z));
	}

	/// <summary>
	/// A player who jumps a gap or an obstacle (and a balloon, or else seeks the balloons) as soon
	/// as the jump lands on rope, forward or in the next lane, or else at the last moment. A key acts
	/// when pressed, on the rope.
	/// </summary>
	static KeyCode[] Run(bool balloons)
	{
		Vector3 p = J03RunnerS.PosRunner;
		GameObject clown = GameObject.Find("Clown");
		Vector3 jump = clown.GetComponent<J03RunnerS>().jumpVelocity;
		float reach = (jump.x + clown.rigidbody.velocity.x) * 2 * jump.y / 9.81f;
		bool ready = !pressed && p.y < 1.4f && Mathf.Abs(clown.rigidbody.velocity.y) < 0.5f;
		// Near the goal, one jumps to the next lane when its rope runs on further than this lane's.
		for (int lane = -1; lane <= 1 && ready && p.x + 2 * reach > Goal; lane += 2)
			if (Mathf.Abs(p.z + 5 * lane) < 5.5f && Landing(p.x + reach, p.z + 5 * lane) && End(p.x + reach, p.z + 5 * lane) > End(p.x, p.z)
				&& !Ahead("Obstacle", p.x, p.x + reach, p.z + 2.5f * lane))
			{
				pressed = true;
				return new[] { lane > 0 ? KeyCode.A : KeyCode.D };
			}
		// One who seeks balloons jumps to the next lane when one lies there a little past the landing.
		for (int lane = -1; lane <= 1 && ready && !balloons && !Ahead("Balloon", p.x, p.x + 60, p.z); lane += 2)
			if (Mathf.Abs(p.z + 5 * lane) < 5.5f && Ahead("Balloon", p.x + reach + 3, p.x + reach + 40, p.z + 5 * lane)
				&& Landing(p.x + reach, p.z + 5 * lane) && !Ahead("Obstacle", p.x, p.x + reach, p.z + 2.5f * lane))
			{
				pressed = true;
				return new[] { lane > 0 ? KeyCode.A : KeyCode.D };
			}
		// One who seeks balloons jumps no sooner than the last moment while one lies ahead.
		pressed = ready && Trouble(p, 14, balloons) && (balloons || !Ahead("Balloon", p.x, p.x + 14, p.z) || Trouble(p, 4, false));
		if (!pressed) return new KeyCode[0];
		if (Landing(p.x + reach, p.z)) return new[] { KeyCode.W };
		if (p.z < 2.5f && Landing(p.x + reach, p.z + 5) && !Ahead("Obstacle", p.x, p.x + reach, p.z + 2.5f)) return new[] { KeyCode.A };
		if (p.z > -2.5f && Landing(p.x + reach, p.z - 5) && !Ahead("Obstacle", p.x, p.x + reach, p.z - 2.5f)) return new[] { KeyCode.D };
		pressed = Trouble(p, 4, balloons);
		return pressed ? new[] { KeyCode.W } : new KeyCode[0];
	}

	/// <summary>Each star, obstacle or balloon put since the last look stands on a segment that is shown, or beside it (a barrier).</summary>
	static void OnShownRope(HashSet<GameObject> seen)
	{
		foreach (string tag in new[] { "Star", "Obstacle", "Balloon" })
			foreach (GameObject o in GameObject.FindGameObjectsWithTag(tag))
				if (seen.Add(o))
					Assert.Contains(GameObject.FindGameObjectsWithTag("Untagged"), r => r.layer == 9 && r.renderer.enabled && Mathf.Abs(r.transform.position.x - o.transform.position.x) < 0.01f
						&& Mathf.Abs(r.transform.position.z - o.transform.position.z) is <= 0.5f or (> 2.49f and < 2.51f));
	}

	[Fact]
	public void TheRunnerReachesTheGoalAndTheLevelEndsWithStarsFromTheScoreAndTheRecord()
	{
		Play.Scene("J03", 1);
		var seen = new HashSet<GameObject>();
		Play.Frames(200, () => { OnShownRope(seen); return Run(true); }, () => VariablesGlobales.end);

		Assert.True(VariablesGlobales.end);
		Assert.False(J03RunnerS.dead);
		Assert.InRange(J03RunnerS.distanceTraveled, 1500, 1560);
		Assert.Contains("sound Jumpsound", Play.Reports);
		Assert.Contains("sound Starsound", Play.Reports);
		Assert.True(J03MainS.Points > 0 && J03MainS.Points <= 250);
		Assert.Equal("SCORE " + J03MainS.Points, Play.Drawn("Score"));
		Assert.Equal(1, VariablesGlobales.star);
		Assert.Equal(J03MainS.Points, Play.Pref("juego3_nivel1"));
		Assert.Equal(1, Play.Pref("juego3_nivel1_star"));
	}

	[Fact]
	public void StarsRateTheScore()
	{
		foreach (var (points, stars) in new[] { (250, 1), (251, 2), (550, 2), (551, 3) })
		{
			Play.Scene("J03", 2);
			Play.Frames(0.1f);
			J03MainS.Points = points;
			J03RunnerS.LevelDone = true;
			Play.Frames(1);
			Assert.Equal(stars, VariablesGlobales.star);
		}
	}

	[Fact]
	public void APickedStarLightsItsGlowForAMomentAndAFallKills()
	{
		Play.Scene("J03", 1);
		Play.Frames(10, null, () => J03MainS.Points > 0);
		Play.Frames(0.1f);
		// The glow that J03StarS put 2 units above the star picked.
		J03GlowS glow = null;
		foreach (GameObject o in GameObject.FindGameObjectsWithTag("Untagged"))
			if (o.GetComponent<J03GlowS>() != null && o.GetComponent<J03GlowS>().glowp.particleEmitter.emit) glow = o.GetComponent<J03GlowS>();
		Assert.NotNull(glow);
		Assert.True(glow.glows.particleEmitter.emit);
		Vector3 at = glow.transform.position;
		Play.Frames(2);
		Assert.False(glow.glowp.particleEmitter.emit);
		Assert.Equal(at, glow.transform.position);

		// Left alone, the runner runs into a gap.
		Play.Frames(30, null, () => J03RunnerS.dead);
		Assert.True(J03RunnerS.PosRunner.y < -1);
		Play.Frames(3.6f);
		Assert.Contains("sound DeadSound", Play.Reports);
		Assert.True(VariablesGlobales.end);
		Assert.Equal(0, VariablesGlobales.star);
		Assert.Equal(-1, Play.Pref("juego3_nivel1"));
	}

	[Fact]
	public void BalloonsBringTheTamerCloserKeepComingAndThreeKill()
	{
		Play.Scene("J03", 1);
		float tamer = 20;
		Play.Frames(120, () =>
		{
			// Each balloon burst brings the tamer 5 closer.
			Assert.True(J03RunnerS.distancetotamer == tamer || J03RunnerS.distancetotamer == tamer - 5);
			tamer = J03RunnerS.distancetotamer;
			// The lanes hold two balloons at most.
			Assert.InRange(J03MainS.ControlBalloon, 0, 2);
			return Run(false);
		}, () => J03RunnerS.dead);
		Play.Frames(0.1f);
		Assert.Equal(5, J03RunnerS.distancetotamer);
		Assert.Equal(3, Play.Reports.FindAll(r => r == "sound BalloonPop").Count);
	}

	[Fact]
	public void AnObstacleKillsAndASideJumpAcrossTheBarrierMeetsIt()
	{
		Play.Scene("J03", 1);
		Play.Frames(1);
		GameObject cannon = (GameObject)Object.Instantiate(Resources.Load("canonLow"));
		cannon.transform.position = J03RunnerS.PosRunner + new Vector3(5, -0.75f, 0);
		Play.Frames(0.5f);
		Assert.True(J03RunnerS.dead);

		// As J03LevelLeftS places it, between the left and the centre lane, where a jump to the left crosses.
		Play.Scene("J03", 1);
		Play.Frames(1);
		GameObject barrier = (GameObject)Object.Instantiate(Resources.Load("Barrier"));
		barrier.transform.position = new Vector3(J03RunnerS.PosRunner.x + 31, 1, 2.3f);
		Play.Frames(1.5f, () => new[] { KeyCode.A }, () => J03RunnerS.dead);
		Assert.True(J03RunnerS.dead);
		Assert.True(J03RunnerS.PosRunner.y > 3);
	}
}
