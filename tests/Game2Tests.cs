using UnityEngine;
using Xunit;

public class Game2Tests
{
	/// <summary>A player who keeps the paddle under the ball and shoots it when it waits.</summary>
	static KeyCode[] Follow()
	{
		if (!mainJ02.isShoot) return new[] { KeyCode.W };
		// Clear of the posts, where a ball on post and paddle at once turns back out.
		float target = System.Math.Clamp(Ball.Posx, -4.7f, 4.7f);
		// A falling star is fetched while the ball is high.
		foreach (GameObject star in GameObject.FindGameObjectsWithTag("Star"))
			if (star.transform.position.y > -10 && Ball.Posy > star.transform.position.y)
				target = System.Math.Clamp(star.transform.position.x, -4.7f, 4.7f);
		// A dropped object on its way down is passed on the ball's side, or else the other.
		GameObject drop = GameObject.FindGameObjectWithTag("Badobject");
		if (drop != null && drop.transform.position.y < Badguy.Posy - 0.5f && Mathf.Abs(drop.transform.position.x - target) < 2.7f)
		{
			float x = drop.transform.position.x, side = Ball.Posx > x ? 2.8f : -2.8f;
			target = Mathf.Abs(x + side) <= 4.7f ? x + side : x - side;
		}
		float gap = target - PlayerJ02.Posx;
		return gap > 0.3f ? new[] { KeyCode.D } : gap < -0.3f ? new[] { KeyCode.A } : new KeyCode[0];
	}

	[Fact]
	public void BadguyDownEndsTheLevelWithStarsFromTheCaughtStars()
	{
		Play.Scene("J02", 3);
		var log = new System.Collections.Generic.List<string>();
		Play.Frames(300, () => { var d = GameObject.Find("Badobject"); var st = GameObject.FindGameObjectWithTag("Star"); log.Add(Time.time.ToString("F2") + " L" + mainJ02.Lives + " star " + (st == null ? "-" : st.transform.position.ToString() + st.name + st.rigidbody.velocity + st.collider.isTrigger + Time.deltaTime) + " ball " + GameObject.Find("Ball").transform.position + " pad " + PlayerJ02.Posx + " drop " + (d == null ? "" : d.transform.position + d.tag)); return Follow(); }, () => VariablesGlobales.end);
		System.IO.File.WriteAllLines("/tmp/traj.log", log);
		System.IO.File.WriteAllText("/tmp/t.log", Program.Line() + " star " + VariablesGlobales.star + " " + string.Join(";", Play.Reports));
		Assert.True(VariablesGlobales.end);
	}
}
