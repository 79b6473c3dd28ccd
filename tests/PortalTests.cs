/*
 * Checks the web portal bridge and the safe-mode scene. The portal test resets the static
 * Kongregate state, checks the API request sent to the page, and checks that statistics wait for
 * the page's call-back. The safe-mode scene is loaded directly and stepped frame by frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The web portal, the safe-mode loop and the small behaviours.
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
		// The call-back string is split on '|' into user id, name and token; after that, submitted
		// statistics reach the page.
		GameObject.Find("Kongregate").SendMessage("OnKongregateAPILoaded", "7|ann|tok");
		Assert.Equal(7, Kongregate.userId);
		Assert.Equal("ann", Kongregate.username);
		Assert.Equal("tok", Kongregate.gameAuthToken);
		Kongregate.SubmitStatistic("goals", 3);
		Assert.Contains("[page] call kongregate.stats.submit(goals, 3)", Tester.log);
		GameObject.Find("Kongregate").SendMessage("Test", "hello from the page");
		// Any message sent to Test is logged exactly as it arrived.
		Assert.Equal("hello from the page", Tester.log.Last());
		Tester.Wait(1);
		Assert.Contains("60.00", Engine.drawn);
	}

	[Fact]
	public void TheSafeModeLoopKicksReplacesAndRepeats()
	{
		Tester.log.Clear();
		// Debug output goes to Tester.log, so the scene's Hello World and Play messages can be
		// checked.
		Debug.output = Tester.log.Add;
		Screen.width = 1024;
		Screen.height = 768;
		Random.InitState(1);
		SafeModeScene.Load();
		GameObject ball = GameObject.Find("Football(Clone)");
		// Steps at most 120 frames, until the ball gets a forward velocity from the kick.
		for (int i = 0; i < 120 && ball.rigidbody.velocity.z == 0; i++) Engine.Step();
		// The kick is aimed 4 to 6 above the goal and within 4 of its middle.
		Vector3 goal = GameObject.Find("Net").transform.position, at = ball.transform.position, v = ball.rigidbody.velocity;
		// Carries the ball along its velocity to the goal's z plane and takes the crossing point
		// relative to the goal.
		Vector3 aim = at + v * ((goal.z - at.z) / v.z) - goal;
		Assert.InRange(aim.x, -4, 4);
		Assert.InRange(aim.y, 4, 6);
		Tester.Wait(0.2f);
		Assert.True(ball.rigidbody.velocity.z > 5);
		Tester.Wait(2);
		// The kicked ball is destroyed, and a kinematic Football takes its place. It is kicked 1.2
		// seconds later.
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
