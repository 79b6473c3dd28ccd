using System.Linq;
using UnityEngine;
using Xunit;

// J6 to J12: starting a match, the flick, the outcome of a shot, what follows it, the end of a
// match and the career, achievements and pause.
public class MatchTests
{
	static Transform Kicker { get { return GameObject.Find("Main Camera").transform; } }

	[Fact]
	public void EachModeStartsWithItsLivesAndItsKickSpot()
	{
		var modes = new[] {
			new { menu = "career", mode = "careerPlay", lives = 3, manual = false },
			new { menu = "career", mode = "careerAuto", lives = 1, manual = false },
			new { menu = "career", mode = "PracticeManual", lives = 1, manual = true },
			new { menu = "Arcade", mode = "Penalty", lives = 5, manual = false },
			new { menu = "Arcade", mode = "FreeKickAuto", lives = 4, manual = false },
			new { menu = "Arcade", mode = "FreeKickManual", lives = 4, manual = true } };
		foreach (var m in modes)
		{
			Player.Start();
			Player.Click(m.menu);
			Player.Click(m.mode, m.manual ? 0.5f : 1);
			if (m.manual)
			{
				Device.Tap(new Vector2(512, 40));
				Player.Click("ManualPlay", 1);
			}
			Assert.False(Player.Shows("TaptoPlay"));
			Player.Wait(1.5f);
			Player.Click("TaptoPlay", 1);
			Assert.Equal(m.lives, GUIManager.instance.life);
			Vector3 spot = Kicker.position;
			if (m.mode == "Penalty")
			{
				Assert.Equal(new Vector3(0.25f, 0.5f, -26), spot);
				float x = ZoomingObject.instance.generatedObject.transform.position.x;
				Player.Wait(0.5f);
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
			Vector3 toKeeper = GameObject.Find("GoalkeeperPos").transform.position - spot;
			Assert.True(Vector3.Angle(Kicker.forward, toKeeper) < 0.5f);
			Assert.Equal(Kicker.eulerAngles.y, Goalkeeper.instance.transform.eulerAngles.y, 2);
			Assert.Equal("Football", Player.Ball.name);
			bool practice = m.mode == "careerAuto" || m.mode == "PracticeManual";
			Assert.True(Player.Ball.GetComponent(practice ? typeof(FootballPractice) : typeof(Football)));
		}
	}

	[Fact]
	public void DefendersStandBetweenKeeperAndBallAtTheSemiProAndProTiers()
	{
		foreach (int tier in new[] { 30000, 80000 })
		{
			string save = Player.SavedProfile("totalXp;", tier.ToString());
			Player.Start(save);
			Player.StartMatch("career", "careerPlay");
			Player.Play(Player.Wide);
			Vector3 ball = Player.Ball.transform.position, keeper = Goalkeeper.instance.transform.position;
			Assert.True(Between(GameObject.Find("AIF").transform.position, ball, keeper));
			Assert.Equal(tier >= 80000, Between(GameObject.Find("AIS").transform.position, ball, keeper));
		}
	}

	// Within a step and a half of the line from the ball to the keeper, and between them.
	static bool Between(Vector3 defender, Vector3 ball, Vector3 keeper)
	{
		Vector3 line = keeper - ball, off = defender - ball;
		line.y = off.y = 0;
		float along = Vector3.Dot(off, line.normalized);
		return along > 0 && along < line.magnitude && (off - line.normalized * along).magnitude < 1.5f;
	}

	[Fact]
	public void AnUpwardSwipeKicksTheBallAndASidewaysDragCurvesIt()
	{
		foreach (bool web in new[] { false, true })
		{
			Player.Start(web: web);
			Player.StartMatch("career", "careerPlay");
			Vector2 from = Player.BallOnScreen;
			Vector2 up = from + new Vector2(0, 210);
			Device.Drag(from, up, up);
			float straight = Player.Ball.rigidbody.velocity.x;
			Assert.True(Player.Ball.rigidbody.velocity.z > 20);
			Input.Press(up);
			Input.Move(up + new Vector2(200, 0));
			Player.Wait(0.2f);
			Input.Release();
			Player.Wait(0.1f);
			Assert.True(Player.Ball.rigidbody.velocity.x > straight + 0.5f);
		}
	}

	[Fact]
	public void TheChosenBallSetsTheKickSpeed()
	{
		float[] speed = new float[4];
		foreach (int ball in new[] { 0, 1, 3 })
		{
			Player.Start(Player.SavedProfile("lockBallTextureflag0", "1", "lockBallTextureflag2", "1"));
			Player.StartMatch("career", "careerPlay");
			if (ball > 0)
			{
				Player.Click("ChangeBall");
				Device.Tap(Player.Ball.GetComponent<BallSelection>().texturePos[ball]);
				Player.Wait(0.5f);
			}
			Vector2 from = Player.BallOnScreen;
			Device.Drag(from, from + new Vector2(0, 210));
			speed[ball] = Player.Ball.rigidbody.velocity.z;
		}
		Assert.True(speed[1] > speed[0] * 1.2f);
		Assert.True(speed[3] < speed[0] * 0.9f);
	}

	[Fact]
	public void AShortOrDownwardSwipeDoesNotKick()
	{
		foreach (bool web in new[] { false, true })
		{
			Player.Start(web: web);
			Player.StartMatch("career", "careerPlay");
			Vector2 from = Player.BallOnScreen;
			Device.Drag(from, from + new Vector2(0, 20));
			Player.Wait(0.3f);
			Device.Drag(from, from + new Vector2(0, -150));
			Player.Wait(0.3f);
			Assert.True(Player.Ball.rigidbody.velocity.magnitude < 0.1f);
			Assert.True(Player.Ball.transform.position.z < -20);
		}
	}

	[Fact]
	public void AGoalCountsItsPlanesPointsAndAComboInTheCareer()
	{
		Player.Start();
		Player.StartMatch("career", "careerPlay");
		Player.Play(Player.RightCorner);
		Player.Play(Player.LeftCorner);
		Assert.Equal(2, GUIManager.instance.score);
		Assert.Equal(160, GUIManager.instance.accuracyPoint);
		Assert.Equal(new[] { 80, 80 }, GameManager.instance.saveAccPoint);
		Assert.Equal(2, GUIManager.instance.comboHit);
		Assert.Equal(3, GUIManager.instance.life);
		Assert.Contains("[sound] crowd goal cheers", Player.log);
	}

	[Fact]
	public void WideBarPostAndKeeperEachCostALife()
	{
		Player.Start(Player.SavedProfile("lockBallTextureflag0", "1"));
		Player.StartMatch("Arcade", "Penalty");
		Player.Play(Player.Wide);
		Assert.Equal(4, GUIManager.instance.life);
		Player.Play(Player.Post);
		Assert.Equal(3, GUIManager.instance.life);
		Assert.Contains("[sound] post deflection", Player.log);
		Player.Play(Player.Keeper);
		Assert.Equal(2, GUIManager.instance.life);
		Assert.Contains("collision missed", Player.log);
		// Ball 1 flies higher and meets the bar.
		Player.Click("ChangeBall", 0.5f);
		Vector2 icon = Player.Ball.GetComponent<BallSelection>().texturePos[1];
		Device.Tap(icon);
		Player.Wait(0.5f);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		Player.Play(Player.RightCorner);
		Assert.Equal(1, GUIManager.instance.life);
		Assert.Equal(0, GUIManager.instance.score);
		Assert.Equal(4, GUIManager.instance.missed);
	}

	[Fact]
	public void ADefenderBlocksTheShot()
	{
		Player.Start(Player.SavedProfile("totalXp;", "30000"));
		Player.StartMatch("career", "careerPlay");
		Player.Play(Player.Wide);
		Player.log.Clear();
		Player.Play(GameObject.Find("AIF").transform.position);
		Assert.Equal(1, GUIManager.instance.life);
		Assert.Equal(2, GUIManager.instance.missed);
		Assert.Equal(0, GUIManager.instance.score);
	}

	[Fact]
	public void PenaltyTargetsGiveTheirBonusAndTheCentreALife()
	{
		Player.Start();
		Player.StartMatch("Arcade", "Penalty");
		Player.Play(Player.Wide);
		int hits = 0;
		for (int shot = 0; shot < 12 && hits == 0; shot++)
		{
			Transform target = ZoomingObject.instance.generatedObject.transform;
			float x = target.position.x;
			Player.Wait(1 / 60f);
			float speed = (target.position.x - x) * 60;
			Vector3 at = target.position + new Vector3(speed * 0.8f, 0, 0);
			int life = GUIManager.instance.life, bonus = GUIManager.instance.Bonuspoint;
			Player.Play(at);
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
		Player.Start();
		Player.StartMatch("career", "careerAuto");
		Player.Play(Player.RightCorner);
		Player.Play(Player.Wide);
		Assert.Equal(1, GUIManager.instance.practiceGoal);
		Assert.Equal(2, GUIManager.instance.practiceShot);
		Assert.Equal(1, GUIManager.instance.life);
		Assert.Equal("2", GameObject.Find("PlayText0").guiText.text);
	}

	[Fact]
	public void TheCameraFollowsTheBallComesBackAndANewBallIsPlaced()
	{
		Player.Start();
		Player.StartMatch("career", "careerPlay");
		Camera kicker = Kicker.camera, follow = GameObject.Find("/Main Camera/Camera").camera;
		GameObject first = Player.Ball;
		Player.ShootAt(Player.RightCorner);
		Player.Wait(0.5f);
		Assert.True(follow.enabled);
		Assert.False(kicker.enabled);
		Assert.True(follow.transform.localPosition.magnitude > 1);
		Player.Wait(15);
		Assert.True(kicker.enabled);
		Assert.False(follow.enabled);
		Assert.False(first);
		Assert.Equal(Vector3.zero, follow.transform.localPosition);
		Assert.True(Player.Ball.transform.position.z < -20);
		Assert.Equal(eFLICK_STATUS.Ildle, FlickHandler.instance.meFlickStatus);
	}

	[Fact]
	public void ATapSkipsTheFollow()
	{
		Player.Start();
		Player.StartMatch("career", "careerPlay");
		GameObject first = Player.Ball;
		Player.ShootAt(Player.RightCorner);
		Player.Wait(1.7f);
		Assert.True(GUIManager.instance.Taptoskip);
		Device.Tap(new Vector2(700, 120));
		Assert.False(first);
		Assert.True(Kicker.camera.enabled);
	}

	[Fact]
	public void NoLivesLeftEndsTheMatchWithItsFiguresSaved()
	{
		Player.Start();
		Player.StartMatch("career", "careerPlay");
		Player.Play(Player.RightCorner);
		Player.Play(Player.Wide);
		Player.Play(Player.Wide);
		Assert.False(Player.Ended);
		Player.Play(Player.Wide);
		Assert.True(Player.Ended);
		Assert.True(Player.Shows("Continue"));
		GUIManager g = GUIManager.instance;
		LevelManager level = GameObject.Find("GameController").GetComponent<LevelManager>();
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
		Player.Start();
		Player.StartMatch("Arcade", "Penalty");
		for (int shot = 0; GUIManager.instance.score < 50 && !Player.Ended; shot++)
		{
			Player.Play(shot % 2 == 0 ? Player.RightCorner : Player.LeftCorner);
		}
		Player.Wait(1.5f);
		Assert.Equal(50, GUIManager.instance.score);
		Assert.True(Player.Shows("PenaltyContinue"));
		Assert.Contains("[Bonjour] submitScore 0 " + GUIManager.instance.HighestScorPnalty, Player.log);
		Assert.Contains("[Bonjour] updateAchievement penalizarrr", Player.log);
	}

	[Fact]
	public void CrossingATierSwitchesTheAIAndPopsTheLevelUpOnce()
	{
		string save = Player.SavedProfile("totalXp;", "29900");
		Player.Start(save);
		Player.StartMatch("career", "careerPlay");
		Player.Play(Player.RightCorner);
		for (int i = 0; i < 3; i++) Player.Play(Player.Wide);
		Assert.True(GUIManager.instance.TotalXP >= 30000);
		Assert.True(GameManager.instance.SemiProAI);
		LevelManager level = GameObject.Find("GameController").GetComponent<LevelManager>();
		Assert.True(level.semiproRandom);
		Assert.False(level.amateurRandom);
		Player.Click("Continue", 0.2f);
		Assert.Equal("level up 0", Device.Find("level").texture.name);
		Player.Wait(2.5f);
		Assert.Contains("[Bonjour] updateAchievement perfectshift", Player.log);
		Assert.Equal(3, GUIManager.instance.life);
		for (int i = 0; i < 3; i++) Player.Play(Player.Wide);
		Player.Click("Continue", 0.2f);
		Assert.Single(Player.log, l => l == "[Bonjour] updateAchievement perfectshift");
		Assert.Equal("0", PlayerPrefs.GetString("levelpopup1"));
	}

	[Fact]
	public void TheGameOverButtonsGoOnRetryOrGoHome()
	{
		foreach (string mode in new[] { "Penalty", "FreeKickAuto" })
		{
			Player.Start();
			Player.StartMatch("Arcade", mode);
			while (!Player.Ended) Player.Play(Player.Wide);
			Player.Click(mode == "Penalty" ? "PenaltyContinue" : "FreeKickContinue");
			Assert.Equal(mode == "Penalty" ? 5 : 4, GUIManager.instance.life);
			Assert.True(Player.Ball);
			while (!Player.Ended) Player.Play(Player.Wide);
			Player.Click("Retry");
			Assert.True(Player.Shows("Pause"));
			Assert.True(Player.Ball);
			while (!Player.Ended) Player.Play(Player.Wide);
			Player.Click("Home");
			Assert.True(Player.Shows("career"));
			Assert.Equal(0, GUIManager.instance.score);
		}
	}

	[Fact]
	public void EachAwardPopsOnceAndReachesGameCenterOnce()
	{
		Player.Start();
		Player.StartMatch("career", "careerPlay");
		GameObject first = Player.Ball;
		Player.ShootAt(Player.RightCorner);
		Player.Wait(1);
		Assert.Equal("score award 0", Device.Find("score").texture.name);
		Player.Wait(0.7f);
		Player.NextBall(first);
		for (int shot = 1; shot < 12; shot++)
		{
			Player.Play(shot % 2 == 0 ? Player.RightCorner : Player.LeftCorner);
		}
		Assert.Equal(12, GUIManager.instance.comboHit);
		Assert.Single(Player.log, l => l == "[Bonjour] updateAchievement combostar");
		Assert.Single(Player.log, l => l == "[sound] achievement");
	}

	[Fact]
	public void PauseAndResumeByButtonAndKeys()
	{
		Player.Start();
		Player.StartMatch("Arcade", "FreeKickAuto");
		Player.Click("Pause");
		Assert.True(Player.Shows("Resume"));
		Assert.False(Player.Shows("ChangeBall"));
		Player.Click("Resume");
		Assert.True(Player.Shows("ChangeBall"));
		Assert.False(Player.Shows("Resume"));
		Player.Wait(1);
		Device.Key(KeyCode.Escape);
		Player.Wait(0.5f);
		Assert.True(Player.Shows("Resume"));
		Device.Key(KeyCode.Space);
		Player.Wait(0.5f);
		Assert.True(Player.Shows("ChangeBall"));
		Assert.False(Player.Shows("Resume"));
		Player.Play(Player.RightCorner);
		Player.Click("Pause");
		Player.Click("Home");
		Assert.True(Player.Shows("career"));
		Assert.Equal(0, GUIManager.instance.score);
		Assert.Equal(4, GUIManager.instance.life);
	}
}
