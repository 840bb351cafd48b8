using UnityEngine;
using Xunit;

public class Game3Tests
{
	static bool Landing(float x, float z) { return Rope(x - 2, z) && Rope(x, z) && Rope(x + 3, z); }

	static bool Rope(float x, float z)
	{
		RaycastHit hit;
		return Physics.Raycast(new Vector3(x, 3, z), new Vector3(0, -1, 0), out hit, 5, 1 << 9);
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

	/// <summary>A player who jumps gaps, obstacles and balloons, onto rope, changing lane when that is where the rope is.</summary>
	static bool pressed;

	static bool Trouble(Vector3 p, float within)
	{
		for (float x = 2; x <= within; x += 2)
			if (!Rope(p.x + x, p.z)) return true;
		return Ahead("Obstacle", p.x, p.x + within + 2, p.z) || Ahead("Balloon", p.x, p.x + within, p.z);
	}

	public static KeyCode[] Run()
	{
		Vector3 p = J03RunnerS.PosRunner;
		GameObject clown = GameObject.Find("Clown");
		Vector3 jump = clown.GetComponent<J03RunnerS>().jumpVelocity;
		float reach = (jump.x + clown.rigidbody.velocity.x) * 2 * jump.y / 9.81f;
		// Keys act on their press, and only on the rope.
		pressed = !pressed && p.y < 1.4f && Mathf.Abs(clown.rigidbody.velocity.y) < 0.5f;
		if (!pressed) return new KeyCode[0];
		// Trouble ahead is jumped as soon as the jump lands on rope, or at the last moment.
		if (!Trouble(p, 14)) return new KeyCode[0];
		pressed = true;
		if (Landing(p.x + reach, p.z)) return new[] { KeyCode.W };
		if (p.z < 2.5f && Landing(p.x + reach, p.z + 5) && !Ahead("Obstacle", p.x, p.x + 20, p.z + 2.5f)) return new[] { KeyCode.A };
		if (p.z > -2.5f && Landing(p.x + reach, p.z - 5) && !Ahead("Obstacle", p.x, p.x + 20, p.z - 2.5f)) return new[] { KeyCode.D };
		pressed = Trouble(p, 4);
		if (!pressed) return new KeyCode[0];
		return new[] { KeyCode.W };
	}

	[Fact]
	public void RunnerReachesTheGoal()
	{
		Play.Scene("J03", 3);
		var log = new System.Collections.Generic.List<string>();
		Play.Frames(200, () => { var k = Run(); log.Add(Time.time.ToString("F2") + " " + J03RunnerS.PosRunner + " tamer " + J03RunnerS.distancetotamer + " keys " + string.Join(",", k) + " dead " + J03RunnerS.dead); return k; }, () => VariablesGlobales.end);
		System.IO.File.WriteAllLines("/tmp/traj3.log", log);
		System.IO.File.WriteAllText("/tmp/t3.log", Program.Line() + " star " + VariablesGlobales.star + " " + string.Join(";", Play.Reports));
		Assert.True(VariablesGlobales.end);
	}
}
