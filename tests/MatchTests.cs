/*
 * Drives the game from its menus to the end of a match through Tester, Device, Input and Engine,
 * then checks the result on GUIManager, GameManager, FlickHandler, the ball, the GUI and
 * PlayerPrefs. Every test, and every pass of a looping test, first calls Tester.Start, sometimes
 * with a profile built by Tester.SavedProfile from key and value pairs, so later passes do not
 * begin where earlier ones ended. Most shots go through Tester.Play with a named target such as
 * Tester.Wide or Tester.RightCorner. A test that changes Engine.frameLength sets it back to 1/60
 * before it ends.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Starting a match, the flick, the outcome of a shot, what follows it, the end of a
// match and the career, achievements and pause.
public class MatchTests
{
	/// <summary>
	/// The object named "Main Camera" is the kicker: its position is taken as the kick spot and its
	/// forward as the aim.
	/// </summary>
	static Transform Kicker { get { return GameObject.Find("Main Camera").transform; } }

	[Fact]
	public void EachModeStartsWithItsLivesAndItsKickSpot()
	{
		// Expected lives for each mode. Manual modes click with a 0.5 wait rather than 1 and need
		// a tap at (512, 40) plus a click on ManualPlay before the loading bar runs.
		var modes = new[] {
			new { menu = "career", mode = "careerPlay", lives = 3, manual = false },
			new { menu = "career", mode = "careerAuto", lives = 1, manual = false },
			new { menu = "career", mode = "PracticeManual", lives = 1, manual = true },
			new { menu = "Arcade", mode = "Penalty", lives = 5, manual = false },
			new { menu = "Arcade", mode = "FreeKickAuto", lives = 4, manual = false },
			new { menu = "Arcade", mode = "FreeKickManual", lives = 4, manual = true } };
		foreach (var m in modes)
		{
			Tester.Start();
			Tester.Click(m.menu);
			Tester.Click(m.mode, m.manual ? 0.5f : 1);
			if (m.manual)
			{
				Device.Tap(new Vector2(512, 40));
				Tester.Click("ManualPlay", 1);
			}
			Assert.False(Tester.Shows("TaptoPlay"));
			// A hitch: one long frame skips the bar's last frames, and it still fills.
			Engine.frameLength = 2;
			Engine.Step();
			Engine.frameLength = 1 / 60f;
			Tester.Wait(1.5f);
			// A full bar is 400 scaled by the viewport ratio, compared to two decimal places; with
			// a ratio of 1.5 the inset width must be 600.
			Assert.Equal(400 * ResizingViewport.instance.ratio, Device.Find("LoadingBar").pixelInset.width, 2);
			Tester.Click("TaptoPlay", 1);
			Assert.Equal(m.lives, GUIManager.instance.life);
			Vector3 spot = Kicker.position;
			// Penalty always kicks from (0.25, 0.5, -26), and its target is shown to be moving
			// because its x differs after half a second. The other modes draw the spot from a
			// range, and the manual range is narrower.
			if (m.mode == "Penalty")
			{
				Assert.Equal(new Vector3(0.25f, 0.5f, -26), spot);
				float x = ZoomingObject.instance.generatedObject.transform.position.x;
				Tester.Wait(0.5f);
				Assert.NotEqual(x, ZoomingObject.instance.generatedObject.transform.position.x);
			}
			else if (m.manual)
			{
				Assert.InRange(spot.x, -8, 0);
				Assert.InRange(spot.z, -35, -31);
			}
			else
			{
				Assert.InRange(spot.x, -10, 9);
				Assert.InRange(spot.z, -34, -30);
			}
			// The kicker must aim within half a degree of the keeper's position, and the keeper's
			// yaw must match the kicker's to two decimals.
			Vector3 toKeeper = GameObject.Find("GoalkeeperPos").transform.position - spot;
			Assert.True(Vector3.Angle(Kicker.forward, toKeeper) < 0.5f);
			Assert.Equal(Kicker.eulerAngles.y, Goalkeeper.instance.transform.eulerAngles.y, 2);
			Assert.Equal("Football", Tester.Ball.name);
			bool practice = m.mode == "careerAuto" || m.mode == "PracticeManual";
			// GetComponent returns a Component, and its bool conversion is false when it is null,
			// so this fails if the ball lacks the expected script. Practice modes use
			// FootballPractice, all others Football.
			Assert.True(Tester.Ball.GetComponent(practice ? typeof(FootballPractice) : typeof(Football)));
		}
	}

	[Fact]
	public void DefendersStandBetweenKeeperAndBallAtTheSemiProAndProTiersAndBlockTheShot()
	{
		// totalXp values from the top tier down to the lowest. The first defender must stand in
		// the way at every tier, the second only from 80000, WorldAI from 150000 and LegAI from
		// 250000. Positions are read after a wide shot.
		foreach (int tier in new[] { 250000, 150000, 80000, 30000 })
		{
			string save = Tester.SavedProfile("totalXp;", tier.ToString());
			Tester.Start(save);
			Tester.StartMatch("career", "careerPlay");
			Tester.Play(Tester.Wide);
			Vector3 ball = Tester.Ball.transform.position, keeper = Goalkeeper.instance.transform.position;
			Assert.True(Between(GameObject.Find("AIF").transform.position, ball, keeper));
			Assert.Equal(tier >= 80000, Between(GameObject.Find("AIS").transform.position, ball, keeper));
			Assert.Equal(tier >= 150000, GameManager.instance.WorldAI);
			Assert.Equal(tier >= 250000, GameManager.instance.LegAI);
		}
		// This runs on the last pass, the 30000 tier. A shot at the first defender is blocked, so
		// two misses take the career's 3 lives to 1 with no goal scored.
		Tester.Play(GameObject.Find("AIF").transform.position);
		Assert.Equal(1, GUIManager.instance.life);
		Assert.Equal(2, GUIManager.instance.missed);
		Assert.Equal(0, GUIManager.instance.score);
	}

	// Within a step and a half of the line from the ball to the keeper, and between them.
	static bool Between(Vector3 defender, Vector3 ball, Vector3 keeper)
	{
		// Height is dropped from both vectors, so only the ground plan counts. With the ball at
		// the origin, the keeper at (0, 0, 10) and a defender at (1, 0, 4), along is 4, which lies
		// inside 0 to 10, and the offset from the line is 1, under 1.5, so the result is true.
		Vector3 line = keeper - ball, off = defender - ball;
		line.y = off.y = 0;
		float along = Vector3.Dot(off, line.normalized);
		return along > 0 && along < line.magnitude && (off - line.normalized * along).magnitude < 1.5f;
	}

	[Fact]
	public void AnUpwardSwipeKicksTheBallAndASidewaysDragCurvesIt()
	{
		// The same swipe is checked with web set to false and then to true.
		foreach (bool web in new[] { false, true })
		{
			Tester.Start(web: web);
			Tester.StartMatch("career", "careerPlay");
			// A device drawing 120 frames a second, so half of them run no physics tick.
			Engine.frameLength = 1 / 120f;
			Vector2 from = Tester.BallOnScreen;
			// A 210 pixel swipe up from the ball must kick it forward faster than 20. Holding at
			// the end and dragging 200 pixels sideways for 0.2 seconds must then raise the
			// sideways speed by more than 0.5.
			Vector2 up = from + new Vector2(0, 210);
			Device.Drag(from, up, up);
			float straight = Tester.Ball.rigidbody.velocity.x;
			Assert.True(Tester.Ball.rigidbody.velocity.z > 20);
			Input.Press(up);
			Input.Move(up + new Vector2(200, 0));
			Tester.Wait(0.2f);
			Input.Release();
			Tester.Wait(0.1f);
			Assert.True(Tester.Ball.rigidbody.velocity.x > straight + 0.5f);
			Engine.frameLength = 1 / 60f;
		}
	}

	[Fact]
	public void TheChosenBallSetsTheKickSpeed()
	{
		float[] speed = new float[4];
		// Ball 0 keeps the default and skips the selection step. The check requires ball 1 to kick
		// more than 20 percent faster than ball 0, and ball 3 more than 10 percent slower.
		foreach (int ball in new[] { 0, 1, 3 })
		{
			Tester.Start(Tester.SavedProfile("lockBallTextureflag0", "1", "lockBallTextureflag2", "1"));
			Tester.StartMatch("career", "careerPlay");
			if (ball > 0)
			{
				Tester.Click("ChangeBall");
				Device.Tap(Tester.Ball.GetComponent<BallSelection>().texturePos[ball]);
				Tester.Wait(0.5f);
			}
			Vector2 from = Tester.BallOnScreen;
			Device.Drag(from, from + new Vector2(0, 210));
			speed[ball] = Tester.Ball.rigidbody.velocity.z;
		}
		Assert.True(speed[1] > speed[0] * 1.2f);
		Assert.True(speed[3] < speed[0] * 0.9f);
	}

	[Fact]
	public void AShortOrDownwardSwipeDoesNotKick()
	{
		foreach (bool web in new[] { false, true })
		{
			Tester.Start(web: web);
			Tester.StartMatch("career", "careerPlay");
			Vector2 from = Tester.BallOnScreen;
			// Three inputs must all fail to kick: a 20 pixel swipe that is too short, a 150 pixel
			// swipe downward, and a tap. Afterwards the ball must be almost still and still behind
			// z = -20.
			Device.Drag(from, from + new Vector2(0, 20));
			Tester.Wait(0.3f);
			Device.Drag(from, from + new Vector2(0, -150));
			Tester.Wait(0.3f);
			// A tap far above the ball is no swipe from it.
			Device.Tap(from + new Vector2(0, 300));
			Tester.Wait(0.3f);
			Assert.True(Tester.Ball.rigidbody.velocity.magnitude < 0.1f);
			Assert.True(Tester.Ball.transform.position.z < -20);
		}
	}

	[Fact]
	public void AGoalCountsItsPlanesPointsAndAComboInTheCareer()
	{
		Tester.Start();
		Tester.StartMatch("career", "careerPlay");
		// Two corner goals in the career give a score of 2 and 80 accuracy points each, 160 in
		// total, kept per goal in saveAccPoint. They make a combo of 2 and cost no life, so 3
		// remain.
		Tester.Play(Tester.RightCorner);
		Tester.Play(Tester.LeftCorner);
		Assert.Equal(2, GUIManager.instance.score);
		Assert.Equal(160, GUIManager.instance.accuracyPoint);
		Assert.Equal(new[] { 80, 80 }, GameManager.instance.saveAccPoint);
		Assert.Equal(2, GUIManager.instance.comboHit);
		Assert.Equal(3, GUIManager.instance.life);
		Assert.Contains("[sound] crowd goal cheers", Tester.log);
	}

	[Fact]
	public void WideBarPostAndKeeperEachCostALife()
	{
		// Penalty starts with 5 lives. A wide shot, the post and the keeper each cost one, leaving
		// 2.
		Tester.Start(Tester.SavedProfile("lockBallTextureflag0", "1"));
		Tester.StartMatch("Arcade", "Penalty");
		Tester.Play(Tester.Wide);
		Assert.Equal(4, GUIManager.instance.life);
		Tester.Play(Tester.Post);
		Assert.Equal(3, GUIManager.instance.life);
		Assert.Contains("[sound] post deflection", Tester.log);
		Tester.Play(Tester.Keeper);
		Assert.Equal(2, GUIManager.instance.life);
		Assert.Contains("collision missed", Tester.log);
		// Ball 1 flies higher and meets the bar.
		Tester.Click("ChangeBall", 0.5f);
		Vector2 icon = Tester.Ball.GetComponent<BallSelection>().texturePos[1];
		Device.Tap(icon);
		Tester.Wait(0.5f);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		// With ball 1 chosen, the corner shot meets the bar, so the last life is lost and four
		// misses are counted without a goal.
		Tester.Play(Tester.RightCorner);
		Assert.Equal(1, GUIManager.instance.life);
		Assert.Equal(0, GUIManager.instance.score);
		Assert.Equal(4, GUIManager.instance.missed);
	}

	[Fact]
	public void PenaltyTargetsGiveTheirBonusAndTheCentreALife()
	{
		Tester.Start();
		Tester.StartMatch("Arcade", "Penalty");
		Tester.Play(Tester.Wide);
		int hits = 0;
		// The target's speed per second comes from one frame's movement times 60, and the shot
		// aims 0.8 seconds ahead of it. There are up to 12 tries, stopping at the first hit, so
		// exactly one hit must be counted. A hit gives 50, 100 or 200 bonus points, and only 200
		// also adds a life.
		for (int shot = 0; shot < 12 && hits == 0; shot++)
		{
			Transform target = ZoomingObject.instance.generatedObject.transform;
			float x = target.position.x;
			Tester.Wait(1 / 60f);
			float speed = (target.position.x - x) * 60;
			Vector3 at = target.position + new Vector3(speed * 0.8f, 0, 0);
			int life = GUIManager.instance.life, bonus = GUIManager.instance.Bonuspoint;
			Tester.Play(at);
			hits = GUIManager.instance.BonusHit;
			if (hits > 0)
			{
				int gained = GUIManager.instance.Bonuspoint - bonus;
				Assert.Contains(gained, new[] { 50, 100, 200 });
				Assert.Equal(gained == 200 ? life + 1 : life, GUIManager.instance.life);
			}
		}
		Assert.Equal(1, hits);
	}

	[Fact]
	public void PracticeCountsShotsAndGoalsWithoutLosingLives()
	{
		Tester.Start();
		// Practice has 1 life. One goal and one wide shot give 1 goal out of 2 shots, the miss
		// costs nothing, and PlayText0 shows the shot count.
		Tester.StartMatch("career", "careerAuto");
		Tester.Play(Tester.RightCorner);
		Tester.Play(Tester.Wide);
		Assert.Equal(1, GUIManager.instance.practiceGoal);
		Assert.Equal(2, GUIManager.instance.practiceShot);
		Assert.Equal(1, GUIManager.instance.life);
		Assert.Equal("2", GameObject.Find("PlayText0").guiText.text);
	}

	[Fact]
	public void TheCameraFollowsTheBallComesBackAndANewBallIsPlaced()
	{
		Tester.Start();
		Tester.StartMatch("career", "careerPlay");
		Camera kicker = Kicker.camera, follow = GameObject.Find("/Main Camera/Camera").camera;
		GameObject first = Tester.Ball;
		// Half a second after the shot, the follow camera is active and has moved more than 1 unit
		// from its parent. After 15 seconds the kicker view is back, the follow camera's local
		// position is zero again and a new ball waits behind z = -20. Assert.False(first) passes
		// because a destroyed object compares as false.
		Tester.ShootAt(Tester.RightCorner);
		Tester.Wait(0.5f);
		Assert.True(follow.enabled);
		Assert.False(kicker.enabled);
		Assert.True(follow.transform.localPosition.magnitude > 1);
		Tester.Wait(15);
		Assert.True(kicker.enabled);
		Assert.False(follow.enabled);
		Assert.False(first);
		Assert.Equal(Vector3.zero, follow.transform.localPosition);
		Assert.True(Tester.Ball.transform.position.z < -20);
		Assert.Equal(eFLICK_STATUS.Ildle, FlickHandler.instance.meFlickStatus);
	}

	[Fact]
	public void ATapSkipsTheFollow()
	{
		Tester.Start();
		Tester.StartMatch("career", "careerPlay");
		GameObject first = Tester.Ball;
		Tester.ShootAt(Tester.RightCorner);
		// Taptoskip must be on 1.7 seconds after the shot. The tap then ends the follow at once,
		// with no wait before the checks.
		Tester.Wait(1.7f);
		Assert.True(GUIManager.instance.Taptoskip);
		Device.Tap(new Vector2(700, 120));
		Assert.False(first);
		Assert.True(Kicker.camera.enabled);
	}

	[Fact]
	public void NoLivesLeftEndsTheMatchWithItsFiguresSaved()
	{
		Tester.Start();
		Tester.StartMatch("career", "careerPlay");
		// With 3 career lives, one goal and two wide shots leave the match running, and the third
		// wide shot ends it.
		Tester.Play(Tester.RightCorner);
		Tester.Play(Tester.Wide);
		Tester.Play(Tester.Wide);
		Assert.False(Tester.Ended);
		Tester.Play(Tester.Wide);
		Assert.True(Tester.Ended);
		Assert.True(Tester.Shows("Continue"));
		GUIManager g = GUIManager.instance;
		LevelManager level = GameObject.Find("GameController").GetComponent<LevelManager>();
		// XP is 200 from the accuracy (80 / 4 * 10), plus 200, plus the distance term. If Distance
		// were -20 that term is 50, so xp is 450 and the coins are 450 / 50 = 9. Scoring potential
		// 25 is 1 goal in 4 shots, and the average accuracy 20 is 80 over 4 shots.
		int xp = (int)((80 / 4 * 10) + 200 + (-level.Distance / 4 * 10));
		Assert.Equal(xp, g.xpPoint);
		Assert.Equal(xp / 50, g.currentCoin);
		Assert.Equal(25, g.ScoringPotial);
		Assert.Equal(20, g.TotalAvAccracy);
		Assert.Equal(xp.ToString(), PlayerPrefs.GetString("totalXp;"));
		Assert.Equal((xp / 50).ToString(), PlayerPrefs.GetString("NumberOfCoins"));
		Assert.Equal("1", PlayerPrefs.GetString("MatchedPlayed"));
		Assert.Equal(xp.ToString(), GameObject.Find("OverText3").guiText.text);
	}

	[Fact]
	public void FiftyGoalsEndTheMatch()
	{
		Tester.Start();
		Tester.StartMatch("Arcade", "Penalty");
		// Shots alternate between the corners until 50 goals or until the match ends, so a lost
		// match cannot loop forever.
		for (int shot = 0; GUIManager.instance.score < 50 && !Tester.Ended; shot++)
		{
			Tester.Play(shot % 2 == 0 ? Tester.RightCorner : Tester.LeftCorner);
		}
		Tester.Wait(1.5f);
		Assert.Equal(50, GUIManager.instance.score);
		Assert.True(Tester.Shows("PenaltyContinue"));
		// At 50 goals the log must hold the score submission with the best penalty score and the
		// penalty achievement.
		Assert.Contains("[Bonjour] submitScore 0 " + GUIManager.instance.HighestScorPnalty, Tester.log);
		Assert.Contains("[Bonjour] updateAchievement penalizarrr", Tester.log);
	}

	[Fact]
	public void CrossingATierSwitchesTheAIAndPopsTheLevelUpOnce()
	{
		// The profile starts 100 XP under 30000, so this match crosses into the next tier.
		string save = Tester.SavedProfile("totalXp;", "29900");
		Tester.Start(save);
		Tester.StartMatch("career", "careerPlay");
		// The goal's popup shows a picture and its points rise.
		Tester.ShootAt(Tester.RightCorner);
		Tester.Wait(0.9f);
		Assert.StartsWith("goal ", Device.Find("GoalImage").texture.name);
		Assert.Contains("80Bonus", Engine.drawn);
		Tester.Wait(0.8f);
		Tester.NextBall(null);
		// Three wide shots use up the 3 lives. The XP now reaches 30000, and the semi-pro AI and
		// the semi-pro random choice are switched on in place of the amateur one.
		for (int i = 0; i < 3; i++) Tester.Play(Tester.Wide);
		Assert.True(GUIManager.instance.TotalXP >= 30000);
		Assert.True(GameManager.instance.SemiProAI);
		LevelManager level = GameObject.Find("GameController").GetComponent<LevelManager>();
		Assert.True(level.semiproRandom);
		Assert.False(level.amateurRandom);
		// Continue shows the level-up popup, and a click hides it. After 2.5 seconds the
		// achievement is logged and a new match starts with 3 lives.
		Tester.Click("Continue", 0.2f);
		Assert.Equal("level up 0", Device.Find("level").texture.name);
		Tester.Click("level", 0.2f);
		Assert.False(Tester.Shows("level"));
		Tester.Wait(2.5f);
		Assert.Contains("[Bonjour] updateAchievement perfectshift", Tester.log);
		Assert.Equal(3, GUIManager.instance.life);
		// A second match ends the same way. The achievement must still appear only once,
		// levelpopup1 is saved as "0", and the XP popup stays hidden.
		for (int i = 0; i < 3; i++) Tester.Play(Tester.Wide);
		Tester.Click("Continue", 0.2f);
		Assert.Single(Tester.log, l => l == "[Bonjour] updateAchievement perfectshift");
		Assert.Equal("0", PlayerPrefs.GetString("levelpopup1"));
		Assert.False(Tester.Shows("XP"));
	}

	[Fact]
	public void TheGameOverButtonsGoOnRetryOrGoHome()
	{
		foreach (string mode in new[] { "Penalty", "FreeKickAuto" })
		{
			Tester.Start();
			Tester.StartMatch("Arcade", mode);
			Tester.Play(Tester.RightCorner);
			while (!Tester.Ended) Tester.Play(Tester.Wide);
			// The best score is read after the first match, which had one goal. Continue must give
			// back the mode's full lives (5 or 4) with a ball in play, and Retry must show Pause
			// with a ball in play.
			int best = mode == "Penalty" ? GUIManager.instance.HighestScorPnalty : GUIManager.instance.HighestScorfreKick;
			Tester.Click(mode == "Penalty" ? "PenaltyContinue" : "FreeKickContinue");
			Assert.Equal(mode == "Penalty" ? 5 : 4, GUIManager.instance.life);
			Assert.True(Tester.Ball);
			while (!Tester.Ended) Tester.Play(Tester.Wide);
			Tester.Click("Retry");
			Assert.True(Tester.Shows("Pause"));
			Assert.True(Tester.Ball);
			while (!Tester.Ended) Tester.Play(Tester.Wide);
			// Home returns to the career menu and clears the score.
			Tester.Click("Home");
			Assert.True(Tester.Shows("career"));
			Assert.Equal(0, GUIManager.instance.score);
			// The statistics keep the best match, not the sum of them.
			Assert.Equal(best.ToString(), GameObject.Find(mode == "Penalty" ? "MenuText6" : "MenuText4").guiText.text);
		}
	}

	[Fact]
	public void EachAwardPopsOnceAndReachesGameCenterOnce()
	{
		Tester.Start();
		Tester.StartMatch("career", "careerPlay");
		GameObject first = Tester.Ball;
		// The first goal shows the "score award 0" popup after one second.
		Tester.ShootAt(Tester.RightCorner);
		Tester.Wait(1);
		Assert.Equal("score award 0", Device.Find("score").texture.name);
		Tester.Wait(0.7f);
		Tester.NextBall(first);
		// Shots 1 to 11 alternate between the corners, making 12 goals in a row together with the
		// first. That combo must send its achievement and play the achievement sound exactly once.
		for (int shot = 1; shot < 12; shot++)
		{
			Tester.Play(shot % 2 == 0 ? Tester.RightCorner : Tester.LeftCorner);
		}
		Assert.Equal(12, GUIManager.instance.comboHit);
		Assert.Single(Tester.log, l => l == "[Bonjour] updateAchievement combostar");
		Assert.Single(Tester.log, l => l == "[sound] achievement");
		// Before each of shots 12 to 19 the 20-goal achievement must still be absent, and after
		// the 20th goal it must appear exactly once.
		for (int shot = 12; shot < 20; shot++)
		{
			Assert.DoesNotContain("[Bonjour] updateAchievement comboomaniac", Tester.log);
			Tester.Play(shot % 2 == 0 ? Tester.RightCorner : Tester.LeftCorner);
		}
		Assert.Equal(20, GUIManager.instance.comboHit);
		Assert.Single(Tester.log, l => l == "[Bonjour] updateAchievement comboomaniac");
	}

	[Fact]
	public void PauseAndResumeByButtonAndKeys()
	{
		Tester.Start();
		Tester.StartMatch("Arcade", "FreeKickAuto");
		// While paused, Resume shows and ChangeBall is hidden, and the reverse once play goes on.
		// Escape pauses and Space resumes, each checked after half a second.
		Tester.Click("Pause");
		Assert.True(Tester.Shows("Resume"));
		Assert.False(Tester.Shows("ChangeBall"));
		Tester.Click("Resume");
		Assert.True(Tester.Shows("ChangeBall"));
		Assert.False(Tester.Shows("Resume"));
		Tester.Wait(1);
		Device.Key(KeyCode.Escape);
		Tester.Wait(0.5f);
		Assert.True(Tester.Shows("Resume"));
		Device.Key(KeyCode.Space);
		Tester.Wait(0.5f);
		Assert.True(Tester.Shows("ChangeBall"));
		Assert.False(Tester.Shows("Resume"));
		Tester.Play(Tester.RightCorner);
		// Going home from pause clears the score and gives the free kick's 4 lives back.
		Tester.Click("Pause");
		Tester.Click("Home");
		Assert.True(Tester.Shows("career"));
		Assert.Equal(0, GUIManager.instance.score);
		Assert.Equal(4, GUIManager.instance.life);
	}
}
