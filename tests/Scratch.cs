using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class Scratch
{
	readonly ITestOutputHelper o;
	public Scratch(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Explore()
	{
		foreach (int m in new[] { 0, 1, 2, 3 })
		foreach (string mode in new[] { "Penalty", "FreeKickAuto" })
		foreach (float up in new[] { 210f, 320f })
		{
			Player.Start();
			Player.StartMatch("Arcade", mode);
			FlickHandler.instance.ballIndex = m;
			Player.ShootAt(new Vector3(2.2f, 0, 0), up);
			float y = float.NaN; Vector3 start = Player.Ball.transform.position;
			for (int f = 0; f < 90 && Player.Ball != null; f++) { Player.Wait(1/60f); if (Player.Ball.transform.position.z > -0.3f && float.IsNaN(y)) y = Player.Ball.transform.position.y; }
			GUIManager g = GUIManager.instance;
			o.WriteLine(m + " " + mode + " up " + up + " from " + start + " y at goal " + y + " score " + g.score + " life " + g.life + " acc " + g.accuracyPoint + " miss " + g.missed);
		}
	}
}
