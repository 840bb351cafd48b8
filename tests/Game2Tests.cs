using System.Reflection;
using UnityEngine;
using Xunit;

public class Game2Tests
{
	static Vector2 before;

	/// <summary>
	/// A player who shoots the waiting ball, goes where it will come down and keeps out from under a
	/// dropped object that comes down first.
	/// </summary>
	static KeyCode[] Follow()
	{
		Vector2 v = (new Vector2(Ball.Posx, Ball.Posy) - before) * (1 / Engine.Step);
		before = new Vector2(Ball.Posx, Ball.Posy);
		if (!mainJ02.isShoot) return new[] { KeyCode.W };
		float ballTime = v.y < 0 ? (Ball.Posy + 10) / -v.y : 99, x = v.y < 0 ? Ball.Posx + v.x * ballTime : Ball.Posx;
		// Off the posts at plus and minus 6.25.
		while (x > 6.25f || x < -6.25f) x = x > 0 ? 12.5f - x : -12.5f - x;
		float target = System.Math.Clamp(x, -4.7f, 4.7f);
		GameObject drop = GameObject.FindGameObjectWithTag("Badobject");
		if (drop != null && drop.transform.position.y < Badguy.Posy - 0.5f && Mathf.Abs(drop.transform.position.x - target) < 2.6f
			&& (drop.transform.position.y + 9.4f) / Badobject.moveSpeed < ballTime + 0.3f)
		{
			float d = drop.transform.position.x, side = target > d ? 2.8f : -2.8f;
			target = Mathf.Abs(d + side) <= 4.7f ? d + side : d - side;
		}
		// Never under it on its way past the paddle.
		if (drop != null && drop.transform.position.y < -7 && (target - drop.transform.position.x) * (PlayerJ02.Posx - drop.transform.position.x) < 0)
			target = drop.transform.position.x + (PlayerJ02.Posx > drop.transform.position.x ? 2.8f : -2.8f);
		float gap = target - PlayerJ02.Posx;
		return gap > 0.2f ? new[] { KeyCode.D } : gap < -0.2f ? new[] { KeyCode.A } : new KeyCode[0];
	}

	[Fact]
	public void FourHitsBringTheBadguyDownAndTheLevelEndsWithStarsAndTheRecord()
	{
		Play.Scene("J02", 1);
		Play.Frames(0.5f);
		// The ball waits on the paddle until it is shot.
		Assert.False(mainJ02.isShoot);
		Assert.Equal(new Vector3(1, -10, 0), GameObject.Find("Ball").transform.position);

		Play.Frames(300, Follow, () => VariablesGlobales.end);
		Assert.True(VariablesGlobales.end);
		Assert.True(Badguy.livesBadguy < 0);
		Assert.True(mainJ02.BalloonCount < 30);
		Assert.Contains("sound popBalloon", Play.Reports);
		Assert.Equal("SCORE 400", Play.Drawn("Score"));
		Assert.Equal(400, VariablesGlobales.puntuacion);
		Assert.Equal(1, VariablesGlobales.star);
		Assert.Equal(400, Play.Pref("juego2_nivel1"));
		Assert.Equal(1, Play.Pref("juego2_nivel1_star"));
	}

	[Fact]
	public void CaughtStarsRateTheLevel()
	{
		foreach (var (caught, stars) in new[] { (5, 1), (6, 2), (9, 2), (10, 3) })
		{
			Play.Scene("J02", 3);
			Play.Frames(300, Follow, () => Badguy.livesBadguy < 0);
			mainJ02.Stars = caught;
			Play.Frames(30, Follow, () => VariablesGlobales.end);
			Assert.Equal(stars, VariablesGlobales.star);
		}
	}

	[Fact]
	public void APoppedStarBalloonLeavesAStarThatThePaddleCatches()
	{
		Play.Scene("J02", 1);
		Play.Frames(0.1f);
		Balloon balloon = GameObject.Find("balloon0_8").GetComponent<Balloon>();
		balloon.bstar = true;
		balloon.BalloonColor = 0;
		// As the ball does when it touches it: a red balloon pops at once, after its fade.
		balloon.OnTriggerEnter(GameObject.Find("Ball").collider);
		float x = balloon.transform.position.x;
		Play.Frames(3, () => PlayerJ02.Posx < x - 0.2f ? new[] { KeyCode.D } : new KeyCode[0]);
		Assert.Equal(29, mainJ02.BalloonCount);
		Assert.Equal(1, mainJ02.Stars);
		Assert.Null(GameObject.Find("Starballoon0_8"));

		// Of 25 balloons only the two full rows are built, and they carry all the stars.
		Play.Scene("J02", 1);
		GameObject.Find("Balloons").GetComponent<Balloons>().numberBalloons = 25;
		Play.Frames(0.1f);
		Assert.Equal(12, Balloons.numberStars);
		Assert.Equal(20, mainJ02.BalloonCount);
	}

	[Fact]
	public void MissedBallsAndDroppedObjectsCostLivesUntilTheLevelIsLost()
	{
		Play.Scene("J02", 2);
		// The last level's score, then a hit on the Badguy as the ball gives it.
		VariablesGlobales.puntuacion = 400;
		Play.Frames(0.1f);
		mainJ02.sc.ScoreAddBadguy();
		// Left alone, the paddle is hit by what the Badguy drops over it.
		Play.Frames(8, null, () => mainJ02.Lives < 3);
		Assert.Equal(2, Scoring.lifeValue);
		Assert.Equal("Untagged", GameObject.Find("Badobject").tag);
		Play.Frames(0.1f);
		Assert.Equal("LIVES 2", GUI.controls.Find(c => c.text.StartsWith("LIVES")).text);

		Play.Frames(120, () => new[] { KeyCode.W }, () => VariablesGlobales.end);
		Assert.True(VariablesGlobales.end);
		Assert.False(mainJ02.alive);
		Assert.Equal(0, VariablesGlobales.star);
		Assert.Equal(-1, Play.Pref("juego2_nivel2"));
		// The result panel shows this level's score.
		Assert.Equal(100, VariablesGlobales.puntuacion);
		Assert.Equal("100", Play.Drawn("Font"));
	}

	[Fact]
	public void TheBallCaughtLeftOfTheCentreIsSteeredAsTheMirrorOfOneCaughtRight()
	{
		// Caught 1 off the centre (the offset is added), 0.2 off it (x and y swapped), and too fast (clamped).
		foreach (var (offset, caught) in new[] { (1f, new Vector2(4, -4)), (0.2f, new Vector2(6, -5)), (1f, new Vector2(10, -10)) })
		{
			Vector2 left = Vector2.zero;
			for (int side = -1; side <= 1; side += 2)
			{
				Play.Scene("J02", 1);
				Play.Hold(2 * Engine.Step, KeyCode.W);
				Ball ball = GameObject.Find("Ball").GetComponent<Ball>();
				FieldInfo speed = typeof(Ball).GetField("speed", BindingFlags.NonPublic | BindingFlags.Instance);
				ball.GetComponent<OTSprite>().position = new Vector2(side * offset, -10);
				speed.SetValue(ball, new Vector2(side * caught.x, caught.y));
				Play.Frames(0.3f);
				Vector2 v = (Vector2)speed.GetValue(ball);
				Assert.True(v.y > 0);
				if (side < 0) left = v;
				else Assert.Equal(new Vector2(-left.x, left.y), v);
			}
		}
	}
}
