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
		Tester.Start(web: true);
		Assert.Contains("[page] eval: if(typeof(kongregateUnitySupport) != 'undefined'){kongregateUnitySupport.initAPI('Kongregate', 'OnKongregateAPILoaded');};", Tester.log);
		Kongregate.SubmitStatistic("goals", 3);
		Assert.DoesNotContain(Tester.log, l => l.StartsWith("[page] call"));
		GameObject.Find("Kongregate").SendMessage("OnKongregateAPILoaded", "7|ann|tok");
		Assert.Equal(7, Kongregate.userId);
		Assert.Equal("ann", Kongregate.username);
		Assert.Equal("tok", Kongregate.gameAuthToken);
		Kongregate.SubmitStatistic("goals", 3);
		Assert.Contains("[page] call kongregate.stats.submit(goals, 3)", Tester.log);
		GameObject.Find("Kongregate").SendMessage("Test", "hello from the page");
		Assert.Equal("hello from the page", Tester.log.Last());
		Tester.Wait(1);
		Assert.Contains("60.00", Engine.drawn);
	}

	[Fact]
	public void TheSafeModeLoopKicksReplacesAndRepeats()
	{
		Tester.log.Clear();
		Debug.output = Tester.log.Add;
		Screen.width = 1024;
		Screen.height = 768;
		SafeModeScene.Load();
		GameObject ball = GameObject.Find("Football(Clone)");
		Tester.Wait(1.2f);
		Assert.True(ball.rigidbody.velocity.z > 5);
		Tester.Wait(2);
		Assert.False(ball);
		GameObject next = GameObject.Find("Football");
		Assert.True(next.rigidbody.isKinematic);
		Tester.Wait(1.2f);
		Assert.True(next.rigidbody.velocity.z > 5);
		Assert.Contains("Hello World", Tester.log);
		Assert.Contains("Play", Tester.log);
		Assert.Contains("60.00", Engine.drawn);
		Assert.Empty(Engine.exceptions);
	}
}
