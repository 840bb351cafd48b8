using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Game1Tests
{
	static (float dx, float dy) last;
	static Dictionary<GameObject, Vector3> seen = new Dictionary<GameObject, Vector3>();

	/// <summary>No wall (layer 8) within 3 units above either side of x.</summary>
	static bool Free(float x, float y)
	{
		RaycastHit hit;
		return !Physics.Raycast(new Vector3(x - 0.4f, y, 0), Vector3.up, out hit, 3, 256) && !Physics.Raycast(new Vector3(x + 0.4f, y, 0), Vector3.up, out hit, 3, 256);
	}

	/// <summary>How near an enemy comes in the next moment if the player moves so, each enemy going on as it went.</summary>
	static float Clearance(float dx, float dy)
	{
		float least = 99;
		foreach (string tag in new[] { "Enemy", "FinalBoss" })
			foreach (GameObject o in GameObject.FindGameObjectsWithTag(tag))
			{
				Vector3 p = o.transform.position, before;
				Vector3 v = seen.TryGetValue(o, out before) ? (p - before) / Engine.Step : Vector3.zero;
				for (float t = 0; t <= 1.2f; t += 0.05f)
				{
					Vector3 e = p + v * t;
					least = System.Math.Min(least, System.Math.Max(Mathf.Abs(e.x - Player.Posx - dx * 5 * t) - 0.7f, Mathf.Abs(e.y - Player.Posy - dy * 5 * t) - 1.0f));
				}
			}
		return least;
	}

	/// <summary>
	/// A player who climbs, goes round the walls, keeps out of the enemies' way and at the top goes
	/// to the princess.
	/// </summary>
	static KeyCode[] Climb()
	{
		float x = Player.Posx, y = Player.Posy, side = 0;
		if (!Free(x, y))
			for (float d = 0.1f; d < 7 && side == 0; d += 0.1f)
				side = x - d > -6.3f && Free(x - d, y) ? -1 : x + d < 6.3f && Free(x + d, y) ? 1 : 0;
		GameObject princess = GameObject.FindGameObjectWithTag("Princess");
		if (princess != null && y > 325)
			side = Mathf.Abs(princess.transform.position.x - x) < 0.3f ? 0 : princess.transform.position.x > x ? 1 : -1;
		// The way on first, then the dodge under way, then any other move, or else the least bad.
		var moves = new List<(float dx, float dy)> { (side, side == 0 || y > 325 ? 1 : 0), last, (side, 1), (-1, 1), (1, 1), (-1, 0), (1, 0), (0, 0) };
		var best = moves[0];
		float most = -99;
		foreach (var m in moves)
		{
			if (x + m.dx < -6.3f || x + m.dx > 6.3f || (m.dx > 0 && xa.blockedRight) || (m.dx < 0 && xa.blockedLeft)) continue;
			float c = Clearance(m.dx, m.dy);
			if (c > 0.3f) { best = m; break; }
			if (c > most) { most = c; best = m; }
		}
		last = best;
		seen.Clear();
		foreach (string tag in new[] { "Enemy", "FinalBoss" })
			foreach (GameObject o in GameObject.FindGameObjectsWithTag(tag)) seen[o] = o.transform.position;
		var keys = new List<KeyCode>();
		if (best.dy > 0) keys.Add(KeyCode.W);
		if (best.dx != 0) keys.Add(best.dx < 0 ? KeyCode.A : KeyCode.D);
		return keys.ToArray();
	}

	[Fact]
	public void ClimbingToThePrincessEndsTheLevelWithStarsFromTheScoreAndTheRecord()
	{
		Play.Scene("J01", 1);
		last = (0, 1);
		float princessTouched = 0, bossX = 0;
		int stormBefore = 0, stormAfter = 0;
		Play.Frames(200, () =>
		{
			GameObject boss = GameObject.FindGameObjectWithTag("FinalBoss");
			if (xa.LevelDone && princessTouched == 0) { princessTouched = Time.time; bossX = boss.transform.position.x; }
			// Once the level is done, the boss moves no more sideways.
			if (xa.LevelDone && boss != null) Assert.Equal(bossX, boss.transform.position.x);
			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Untagged"))
				if (o.GetComponent<StormS>() != null && o.particleEmitter.emit) { if (xa.LevelDone) stormAfter++; else stormBefore++; }
			return Climb();
		}, () => VariablesGlobales.end);

		Assert.True(VariablesGlobales.end);
		Assert.InRange(Time.time - princessTouched, 4.9f, 5.2f);
		Assert.Contains("sound FinalBossAppears", Play.Reports);
		// The boss's storm blows from its coming until the princess is touched; the boss dies once.
		Assert.True(stormBefore > 60);
		Assert.Equal(0, stormAfter);
		Assert.Single(Play.Reports.FindAll(r => r == "sound FinalBossDead"));
		Assert.True(xa.Points > 0 && xa.Points % 20 == 0 && xa.Points <= 150);
		Assert.Equal("SCORE " + xa.Points, Play.Drawn("Score"));
		Assert.Equal(1, VariablesGlobales.star);
		Assert.Equal(xa.Points, VariablesGlobales.puntuacion);
		Assert.Equal(xa.Points, Play.Pref("juego1_nivel1"));
		Assert.Equal(1, Play.Pref("juego1_nivel1_star"));
	}

	[Fact]
	public void WallsStopTheClimbAndLosingAllLivesEndsWithStarZero()
	{
		Play.Scene("J01", 1);
		Play.Hold(4, KeyCode.W);
		// The first wall's underside is at 19.5; the upward rays are 1.5 long.
		Assert.InRange(Player.Posy, 17.9f, 18.1f);
		Assert.True(xa.blockedUp);

		Play.Frames(0.7f, () => new[] { KeyCode.W, KeyCode.LeftArrow });
		Play.Frames(60, () => new[] { KeyCode.W }, () => VariablesGlobales.end);
		Assert.Equal(0, xa.lives);
		Assert.Null(GameObject.Find("Player"));
		Assert.Equal(0, VariablesGlobales.star);
		Assert.Equal(-1, Play.Pref("juego1_nivel1"));
	}

	/// <summary>A duck where the player is, as xa spawns them.</summary>
	static void Hit()
	{
		DuckRightS duck = OT.CreateObject("DuckRight").GetComponent<DuckRightS>();
		duck.Posx = Player.Posx;
		duck.Posy = Player.Posy;
	}

	[Fact]
	public void EachHitPlaysItsDamageClipForHalfASecond()
	{
		Play.Scene("J01", 1);
		Play.Hold(0.5f, KeyCode.W);
		OTAnimatingSprite sprite = GameObject.Find("Player").GetComponent<OTAnimatingSprite>();
		Hit();
		Play.Frames(0.7f);
		Assert.Equal("subir2b", sprite.animationName);
		Hit();
		Play.Frames(0.3f);
		Assert.Equal(1, xa.lives);
		Assert.Equal("2ba1b", sprite.animationName);
		Play.Frames(0.3f);
		Assert.Equal("subir1b", sprite.animationName);
	}

	[Fact]
	public void StarsFollowTheScoreAndOnlyAHigherScoreIsSaved()
	{
		foreach (var (points, stars) in new[] { (150, 1), (151, 2), (199, 2), (200, 3) })
		{
			Play.Scene("J01", 2, "juego1_nivel2=151\n");
			Play.Frames(0.1f);
			// Level 2's walls at 130 come when the player nears them, not at the start.
			Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Untagged"), o => o.GetComponent<WallS>() != null && o.GetComponent<WallS>().Posy == 130);
			xa.Points = points;
			xa.LevelDone = true;
			Play.Frames(5.1f);
			Assert.True(VariablesGlobales.end);
			Assert.Equal(stars, VariablesGlobales.star);
			Assert.Equal(points > 151 ? points : 151, Play.Pref("juego1_nivel2"));
		}
	}
}
