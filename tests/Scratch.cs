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
		Player.Start();
		Player.StartMatch("Arcade", "Penalty");
		for (int i = 0; i < 5; i++)
		{
			GameObject target = ZoomingObject.instance.generatedObject;
			o.WriteLine("ball " + Player.Ball.transform.position + " target " + (target == null ? "-" : target.transform.position.ToString()));
			Player.ShootAt(target.transform.position, i == 4 ? 320 : 210);
			for (int f = 0; f < 60; f++) { Player.Wait(1/60f); if (Player.Ball != null && f % 4 == 0) o.WriteLine("  " + Player.Ball.transform.position + " v " + Player.Ball.rigidbody.velocity + " t " + (target ? target.transform.position.ToString() : "gone")); }
			GUIManager g = GUIManager.instance;
			o.WriteLine("score " + g.score + " life " + g.life + " bonus " + g.Bonuspoint + " acc " + g.accuracyPoint + " ball " + Player.Ball.transform.position);
			Player.Wait(8);
		}
		foreach (string l in Player.log) if (!l.StartsWith("768") && !char.IsDigit(l[0])) o.WriteLine(l);
	}
}
