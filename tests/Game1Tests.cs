using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Game1Tests
{
	static bool Free(float x, float y)
	{
		RaycastHit hit;
		return !Physics.Raycast(new Vector3(x - 0.4f, y, 0), Vector3.up, out hit, 3, 256) && !Physics.Raycast(new Vector3(x + 0.4f, y, 0), Vector3.up, out hit, 3, 256);
	}

	public static List<string> dbg = new List<string>();
	static (float dx, float dy) last = (0, 1);
	static Dictionary<GameObject, Vector3> seen = new Dictionary<GameObject, Vector3>();

	/// <summary>How near an enemy comes in the next moment if the player moves so: each enemy goes on as it went.</summary>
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
					Vector3 e = p + v * t, me = new Vector3(Player.Posx + dx * 5 * t, Player.Posy + dy * 5 * t, 0);
					least = System.Math.Min(least, System.Math.Max(Mathf.Abs(e.x - me.x) - 0.7f, Mathf.Abs(e.y - me.y) - 1.0f));
				}
			}
		return least;
	}

	/// <summary>A player who climbs round the walls and keeps out of the enemies' way.</summary>
	public static KeyCode[] Climb()
	{
		float x = Player.Posx, y = Player.Posy;
		float side = 0;
		if (!Free(x, y))
			for (float d = 0.1f; d < 7 && side == 0; d += 0.1f)
				side = x - d > -6.3f && Free(x - d, y) ? -1 : x + d < 6.3f && Free(x + d, y) ? 1 : 0;
		GameObject princess = GameObject.FindGameObjectWithTag("Princess");
		if (princess != null && y > 325) side = Mathf.Abs(princess.transform.position.x - x) < 0.3f ? 0 : princess.transform.position.x > x ? 1 : -1;
		if (y > 325) last = (side, 1);
		// The moves, best first: up (round a wall), aside, or stay.
		var moves = new List<(float dx, float dy)> { last, (side, side == 0 || y > 325 ? 1 : 0), (side, 1), (-1, 1), (1, 1), (-1, 0), (1, 0), (0, 0) };
		(float dx, float dy) best = moves[0];
		float most = -99;
		foreach (var m in moves)
		{
			if (x + m.dx < -6.3f || x + m.dx > 6.3f) continue;
			float c = Clearance(m.dx, m.dy);
			if (c > 0.3f && (m != last || Free(x, y) || side == 0 || y > 325)) { best = m; break; }
			if (c > most) { most = c; best = m; }
		}
		dbg.Add(Time.time.ToString("F2") + " at " + x + "," + y + " side " + side + " move " + best + " clear " + Clearance(best.dx, best.dy) + " blockedUp " + xa.blockedUp + " R " + xa.blockedRight + " isRight " + xa.isRight + " princess " + (princess == null ? "-" : princess.transform.position.ToString()));
		last = best;
		seen.Clear();
		foreach (string tag in new[] { "Enemy", "FinalBoss" })
			foreach (GameObject o in GameObject.FindGameObjectsWithTag(tag)) seen[o] = o.transform.position;
		var keys = new List<KeyCode>();
		if (best.dy > 0) keys.Add(KeyCode.W);
		if (best.dx < 0) keys.Add(KeyCode.A);
		if (best.dx > 0) keys.Add(KeyCode.D);
		return keys.ToArray();
	}

	[Fact]
	public void ClimbToThePrincess()
	{
		Play.Scene("J01", 3);
		var log = new List<string>();
		int lives = 3;
		Play.Frames(200, () => { var k = Climb(); if (xa.lives != lives) { lives = xa.lives; log.Add(Time.time.ToString("F2") + " lost at " + Player.Posx + "," + Player.Posy); foreach (Collider c in Engine.Colliders()) { GameObject o = c.gameObject; if (Vector3.Distance(o.transform.position, new Vector3(Player.Posx, Player.Posy, 0)) < 3) log.Add("  " + o.name + o.transform.position + o.tag); } } return k; }, () => VariablesGlobales.end);
		System.IO.File.WriteAllLines("/tmp/traj1.log", log);
		System.IO.File.WriteAllLines("/tmp/dbg1.log", dbg);
		System.IO.File.WriteAllText("/tmp/t1.log", Program.Line() + " star " + VariablesGlobales.star + " " + string.Join(";", Play.Reports));
		Assert.True(VariablesGlobales.end);
	}
}
