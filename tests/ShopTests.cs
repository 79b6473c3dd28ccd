using System.Linq;
using UnityEngine;
using Xunit;

// J13 to J16: the shop, coins and links, my soccer kit and changing the ball in play.
public class ShopTests
{
	static string Coins(int coins)
	{
		return Player.SavedProfile("NumberOfCoins", coins.ToString(), "ExtraCoins", coins.ToString());
	}

	static void Swipe(float from, float to)
	{
		Device.Drag(new Vector2(from, 150), new Vector2(to, 150));
		Player.Wait(0.5f);
	}

	[Fact]
	public void ASwipeMovesTheCarouselAndBuyTakesTheCoinsAndUnlocksTheItem()
	{
		string save = Coins(700);
		Player.Start(save);
		Player.Click("Shop");
		Assert.True(Player.Shows("Buy"));
		Assert.Equal("500", GameObject.Find("CoinsNeeded").guiText.text);
		Swipe(700, 450);
		Assert.Equal(1, GuiEventManager.costindex);
		Assert.False(Player.Shows("Buy"));
		Assert.Equal("300", GameObject.Find("ShortText0").guiText.text);
		Swipe(450, 700);
		Assert.Equal(0, GuiEventManager.costindex);
		Player.Click("Buy");
		Assert.Equal(200, GuiEventManager.instance.player.playerCareerStatus.totalcoin);
		Assert.True(GuiEventManager.instance.lockBallTextureflag[0]);
		Assert.Equal("1", PlayerPrefs.GetString("lockBallTextureflag0"));
		Assert.Equal("200", PlayerPrefs.GetString("NumberOfCoins"));
		Assert.False(Device.Find("BallItems item 0").transform.GetChild(0).guiTexture.enabled);
	}

	[Fact]
	public void EachShopCategoryShowsItsOwnItems()
	{
		Player.Start(Coins(5000));
		Player.Click("Shop");
		foreach (string category in new[] { "Stadium", "Wall", "Avatar", "Opponents", "Ball" })
		{
			Player.Click(category);
			string panel = category == "Opponents" ? "OpponentItems" : category + "Items";
			Assert.True(GameObject.Find(panel + "(Clone)"));
			Assert.Single(new[] { "StadiumItems", "WallItems", "AvatarItems", "OpponentItems", "BallItems" }, p => GameObject.Find(p + "(Clone)"));
		}
		Player.Click("Wall");
		Player.Click("Buy");
		Assert.True(Player.Shows("SaveWallPapers"));
		Assert.Equal("1", PlayerPrefs.GetString("lockWallTextureflag0"));
	}

	[Fact]
	public void BuyingCoinsGoesToTheBillingStandInWhichAnswersUnpaid()
	{
		Player.Start(Coins(100));
		Player.Click("Shop");
		Player.Click("MoreCoin");
		Player.Click("BuyCoin");
		Assert.Contains("[Bonjour] AddCoins 0 Buy 1000 Coins", Player.log);
		Assert.Equal(100, GuiEventManager.instance.player.playerCareerStatus.totalcoin);
		Assert.True(Player.Shows("BuyCoin"));
		Player.Click("Back");
		Assert.True(Player.Shows("career"));
	}

	[Fact]
	public void RatingMoreGamesAndSocialLinksReachThePlugin()
	{
		Player.Start();
		Player.Click("Settings");
		Player.Click("RateApplication");
		Player.Click("MoreGamesOnline");
		Player.Click("settingCancel");
		Player.Click("MySoccerKit");
		foreach (string link in new[] { "Facebook", "twiter", "GameCenter", "Achievement" }) Player.Click(link, 0.1f);
		Assert.Equal(new[] { "[Bonjour] rateApp", "[Bonjour] moreGames", "[Bonjour] showExternalCall 0", "[Bonjour] showExternalCall 1", "[Bonjour] showExternalCall 3", "[Bonjour] showExternalCall 4" }, Player.log.Where(l => l.StartsWith("[Bonjour]")));
	}

	[Fact]
	public void KitArrowsWrapAroundAndApplyOnlyUnlockedChoices()
	{
		Player.Start(Player.SavedProfile("lockBallTextureflag0", "1", "lockAvatarTextureflag0", "1", "lockOpponentTextureflag0", "1"));
		Player.Click("MySoccerKit");
		GUITexture lockOverlay = Device.Find("KitBall").transform.GetChild(0).guiTexture;
		Player.Click("rightB", 0.1f);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		Assert.False(lockOverlay.enabled);
		Player.Click("rightB", 0.1f);
		Assert.True(lockOverlay.enabled);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		Player.Click("rightB", 0.1f);
		Player.Click("rightB", 0.1f);
		Assert.Equal("kit ball 0", Device.Find("KitBall").texture.name);
		Assert.Equal(0, FlickHandler.instance.ballIndex);
		Player.Click("LeftB", 0.1f);
		Assert.Equal("kit ball 3", Device.Find("KitBall").texture.name);

		Player.Click("RightO", 0.1f);
		Assert.Equal(CountryGoalkeeper.italy, Goalkeeper.instance.countrygoalkeeper);
		Assert.Equal("keeper 3", Goalkeeper.instance.renderer.material.mainTexture.name);
		Player.Click("rightS", 0.1f);
		Assert.Equal(1, GuiEventManager.instance.stadiumIndex);
		Player.Click("rightW", 0.1f);
		Assert.Equal(1, GuiEventManager.instance.avatarIndex);
		Player.Click("MysoccerBack");
		Assert.Equal("wallpaper 1", Device.Find("Wallpaper").texture.name);
		Assert.True(Player.Shows("career"));
	}

	[Fact]
	public void RandomisePosPlacesANewBall()
	{
		Player.Start();
		Player.StartMatch("career", "careerPlay");
		Player.Click("Pause");
		Player.Click("Home");
		GameObject ball = Player.Ball;
		Player.Click("MySoccerKit");
		Player.Click("RandomisePos");
		Assert.False(ball);
		Assert.True(Player.Ball);
		Transform kicker = GUIManager.instance.MainCamera.transform;
		Assert.True(Vector3.Angle(kicker.forward, GameObject.Find("GoalkeeperPos").transform.position - kicker.position) < 0.5f);
	}

	[Fact]
	public void TheBallArcTakesAnUnlockedBallAndIgnoresALockedOne()
	{
		Player.Start(Player.SavedProfile("lockBallTextureflag0", "1"));
		Player.StartMatch("career", "careerPlay");
		Player.Click("ChangeBall");
		BallSelection arc = Player.Ball.GetComponent<BallSelection>();
		Assert.True(arc.enabled);
		Assert.Contains(Engine.drawn, d => d.StartsWith("[ball icon 2]"));
		Device.Tap(arc.texturePos[2]);
		Player.Wait(0.3f);
		Assert.True(arc.enabled);
		Assert.Equal(0, FlickHandler.instance.ballIndex);
		Device.Tap(arc.texturePos[1]);
		Player.Wait(0.5f);
		Assert.False(arc.enabled);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		Assert.Equal("ball 1", Player.Ball.renderer.material.mainTexture.name);
		Player.Click("ChangeBall");
		Assert.True(arc.enabled);
		Device.Tap(new Vector2(900, 120));
		Player.Wait(0.5f);
		Assert.False(arc.enabled);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
	}
}
