using System.Linq;
using UnityEngine;
using Xunit;

// J17 and J18: the web portal, the safe-mode loop and the small behaviours.
public class PortalTests
{
	[Fact]
	public void ThePortalIsAskedForItsApiAndItsCallBackSetsTheUser()
	{
		// A new process: the page has not called back yet.
		Kongregate.isKongregate = false;
		Player.Start(web: true);
		Assert.Contains("[page] eval: if(typeof(kongregateUnitySupport) != 'undefined'){kongregateUnitySupport.initAPI('Kongregate', 'OnKongregateAPILoaded');};", Player.log);
		Kongregate.SubmitStatistic("goals", 3);
		Assert.DoesNotContain(Player.log, l => l.StartsWith("[page] call"));
		GameObject.Find("Kongregate").SendMessage("OnKongregateAPILoaded", "7|ann|tok");
		Assert.Equal(7, Kongregate.userId);
		Assert.Equal("ann", Kongregate.username);
		Assert.Equal("tok", Kongregate.gameAuthToken);
		Kongregate.SubmitStatistic("goals", 3);
		Assert.Contains("[page] call kongregate.stats.submit(goals, 3)", Player.log);
		GameObject.Find("Kongregate").SendMessage("Test", "hello from the page");
		Assert.Equal("hello from the page", Player.log.Last());
		Player.Wait(1);
		Assert.Contains("60.00", Engine.drawn);
	}

	[Fact]
	public void TheSafeModeLoopKicksReplacesAndRepeats()
	{
		Player.log.Clear();
		Debug.output = Player.log.Add;
		Screen.width = 1024;
		Screen.height = 768;
		SafeModeScene.Load();
		GameObject ball = GameObject.Find("Football(Clone)");
		Player.Wait(1.2f);
		Assert.True(ball.rigidbody.velocity.z > 5);
		Player.Wait(2);
		Assert.False(ball);
		GameObject next = GameObject.Find("Football");
		Assert.True(next.rigidbody.isKinematic);
		Player.Wait(1.2f);
		Assert.True(next.rigidbody.velocity.z > 5);
		Assert.Contains("Hello World", Player.log);
		Assert.Contains("Play", Player.log);
		Assert.Contains("60.00", Engine.drawn);
		Assert.Empty(Engine.exceptions);
	}

	[Fact]
	public void PopupsShowAPictureAndPointsRiseAndATapClosesTheLevelUp()
	{
		Player.Start(Player.SavedProfile("totalXp;", "29990"));
		Player.StartMatch("career", "careerPlay");
		Player.ShootAt(Player.RightCorner);
		Player.Wait(0.9f);
		Assert.StartsWith("goal ", Device.Find("GoalImage").texture.name);
		Assert.Contains("80Bonus", Engine.drawn);
		Player.Wait(0.8f);
		Player.NextBall(null);
		for (int i = 0; i < 3; i++) Player.Play(Player.Wide);
		Player.Click("Continue", 0.2f);
		Assert.True(Player.Shows("level"));
		Player.Click("level", 0.2f);
		Assert.False(Player.Shows("level"));
	}
}
