/*
 * Browses and buys shop items from saves with a chosen coin count, then checks coins, lock flags
 * and textures in PlayerPrefs and on screen. Coins makes a profile whose NumberOfCoins and
 * ExtraCoins hold the same value. Swipe drags along y 150 and waits for the carousel to settle.
 * The other tests cover the plugin calls behind coin buying and links, the kit arrows, and
 * changing the ball during a match.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The shop, coins and links, my soccer kit and changing the ball in play.
public class ShopTests
{
	static string Coins(int coins)
	{
		return Tester.SavedProfile("NumberOfCoins", coins.ToString(), "ExtraCoins", coins.ToString());
	}

	static void Swipe(float from, float to)
	{
		// 700 to 450 is a left swipe to the next item, and 450 to 700 goes back one.
		Device.Drag(new Vector2(from, 150), new Vector2(to, 150));
		Tester.Wait(0.5f);
	}

	[Fact]
	public void ASwipeMovesTheCarouselAndBuyTakesTheCoinsAndUnlocksTheItem()
	{
		string save = Coins(700);
		Tester.Start(save);
		Tester.Click("Shop");
		Assert.True(Tester.Shows("Buy"));
		Assert.Equal("500", GameObject.Find("CoinsNeeded").guiText.text);
		// A right swipe on the first item and a left swipe on the last do nothing.
		Swipe(450, 700);
		Assert.True(Tester.Shows("BallItems item 0"));
		Swipe(700, 450);
		// costindex is static on GuiEventManager and follows the carousel. Item 1 shows no Buy
		// button.
		Assert.Equal(1, GuiEventManager.costindex);
		Assert.False(Tester.Shows("Buy"));
		Assert.Equal("300", GameObject.Find("ShortText0").guiText.text);
		Swipe(700, 450);
		Swipe(700, 450);
		// From item 1, two left swipes stop at item 2, the last, and two right swipes come back to
		// 0.
		Assert.Equal(2, GuiEventManager.costindex);
		Assert.True(Tester.Shows("BallItems item 2"));
		Swipe(450, 700);
		Swipe(450, 700);
		Assert.Equal(0, GuiEventManager.costindex);
		Tester.Click("Buy");
		// 700 − 500 leaves 200 coins, saved as the string "200", and item 0's lock overlay is
		// hidden.
		Assert.Equal(200, GuiEventManager.instance.player.playerCareerStatus.totalcoin);
		Assert.True(GuiEventManager.instance.lockBallTextureflag[0]);
		Assert.Equal("1", PlayerPrefs.GetString("lockBallTextureflag0"));
		Assert.Equal("200", PlayerPrefs.GetString("NumberOfCoins"));
		Assert.False(Device.Find("BallItems item 0").transform.GetChild(0).guiTexture.enabled);
	}

	[Fact]
	public void EachAffordableItemCanBeBoughtInOneVisitAndTheLastOneStaysOwned()
	{
		// With 2500 coins, buying the 1600 stadium leaves 100, so the first stadium cost 800.
		string save = Coins(2500);
		Tester.Start(save);
		Tester.Click("Shop");
		Tester.Click("Stadium");
		Tester.Click("Buy");
		Swipe(700, 450);
		Assert.Equal("1600", GameObject.Find("CoinsNeeded").guiText.text);
		Tester.Click("Buy");
		Assert.Equal("100", PlayerPrefs.GetString("NumberOfCoins"));
		Tester.Start(save);
		Tester.Click("Shop");
		Tester.Click("Stadium");
		Swipe(700, 450);
		// After a restart, stadium 1 has no lock and no Buy button, and in the kit LeftS shows
		// stadium 2 unlocked.
		Assert.False(GameObject.Find("StadiumItems item 1").transform.GetChild(0).guiTexture.enabled);
		Assert.False(Tester.Shows("Buy"));
		Tester.Click("MysoccerKit");
		Tester.Click("LeftS", 0.1f);
		Assert.Equal("stadium 2", Device.Find("KitStadium").texture.name);
		Assert.False(Device.Find("KitStadium").transform.GetChild(0).guiTexture.enabled);
	}

	[Fact]
	public void EachShopCategoryShowsItsOwnItems()
	{
		Tester.Start(Coins(5000));
		Tester.Click("Shop");
		foreach (string category in new[] { "Stadium", "Wall", "Avatar", "Opponents", "Ball" })
		{
			Tester.Click(category);
			// The opponents' panel is named OpponentItems, not OpponentsItems.
			string panel = category == "Opponents" ? "OpponentItems" : category + "Items";
			Assert.True(GameObject.Find(panel + "(Clone)"));
			// Exactly one panel exists at a time, so opening a category removes the one before.
			Assert.Single(new[] { "StadiumItems", "WallItems", "AvatarItems", "OpponentItems", "BallItems" }, p => GameObject.Find(p + "(Clone)"));
		}
		Tester.Click("Wall");
		Tester.Click("Buy");
		Assert.True(Tester.Shows("SaveWallPapers"));
		Assert.Equal("1", PlayerPrefs.GetString("lockWallTextureflag0"));
		// The shop opens on the balls again, and they are not sold as wallpapers.
		Tester.Click("SaveWallPapers");
		Tester.Click("Back");
		Tester.Click("Shop");
		Tester.Click("Buy");
		Assert.Equal("1", PlayerPrefs.GetString("lockBallTextureflag0"));
		Assert.False(Tester.Shows("SaveWallPapers"));
	}

	[Fact]
	public void BuyingCoinsGoesToTheBillingStandInWhichAnswersUnpaid()
	{
		foreach (bool web in new[] { false, true })
		{
			// Runs on the touch path and on the web path. Either way the 100 coins must stay 100,
			// and Back must return home.
			Tester.Start(Coins(100), web: web);
			Tester.Click("Shop");
			Tester.Click("MoreCoin");
			Tester.Click("BuyCoin");
			// On the web page there is no billing: nothing is bought and the menus still answer.
			Assert.Equal(!web, Tester.log.Contains("[Bonjour] AddCoins 0 Buy 1000 Coins"));
			Assert.Equal(100, GuiEventManager.instance.player.playerCareerStatus.totalcoin);
			Assert.Equal(!web, Tester.Shows("BuyCoin"));
			Tester.Click("Back");
			Assert.True(Tester.Shows("career"));
		}
	}

	[Fact]
	public void RatingMoreGamesAndSocialLinksReachThePlugin()
	{
		Tester.Start();
		Tester.Click("Settings");
		Tester.Click("RateApplication");
		Tester.Click("MoreGamesOnline");
		Tester.Click("settingCancel");
		Tester.Click("MySoccerKit");
		foreach (string link in new[] { "Facebook", "twiter", "GameCenter", "Achievement" }) Tester.Click(link, 0.1f);
		// The links log showExternalCall with 0, 1, 3 and 4 in click order, after rateApp and
		// moreGames.
		Assert.Equal(new[] { "[Bonjour] rateApp", "[Bonjour] moreGames", "[Bonjour] showExternalCall 0", "[Bonjour] showExternalCall 1", "[Bonjour] showExternalCall 3", "[Bonjour] showExternalCall 4" }, Tester.log.Where(l => l.StartsWith("[Bonjour]")));
	}

	[Fact]
	public void KitArrowsWrapAroundAndApplyOnlyUnlockedChoices()
	{
		// The save unlocks only ball 0, avatar 0 and opponent 0.
		Tester.Start(Tester.SavedProfile("lockBallTextureflag0", "1", "lockAvatarTextureflag0", "1", "lockOpponentTextureflag0", "1"));
		// The profile's arrows set avatarIndex too, which the kit shows as the wallpaper, with its lock.
		foreach (string button in new[] { "Profile", "RightClick", "RightClick", "ContinueGame", "MySoccerKit" }) Tester.Click(button);
		// Two RightClick presses give avatarIndex 2, which the kit shows as wallpaper 2, locked.
		Assert.Equal("wallpaper 2", Device.Find("KitWall").texture.name);
		Assert.True(Device.Find("KitWall").transform.GetChild(0).guiTexture.enabled);
		GUITexture lockOverlay = Device.Find("KitBall").transform.GetChild(0).guiTexture;
		// Ball 1 shows no lock and becomes ballIndex. Ball 2 shows the lock and leaves ballIndex
		// at 1.
		Tester.Click("rightB", 0.1f);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		Assert.False(lockOverlay.enabled);
		Tester.Click("rightB", 0.1f);
		Assert.True(lockOverlay.enabled);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		// Two more presses wrap to kit ball 0, and LeftB from there wraps back to kit ball 3.
		Tester.Click("rightB", 0.1f);
		Tester.Click("rightB", 0.1f);
		Assert.Equal("kit ball 0", Device.Find("KitBall").texture.name);
		Assert.Equal(0, FlickHandler.instance.ballIndex);
		Tester.Click("LeftB", 0.1f);
		Assert.Equal("kit ball 3", Device.Find("KitBall").texture.name);

		Tester.Click("RightO", 0.1f);
		Assert.Equal(CountryGoalkeeper.italy, Goalkeeper.instance.countrygoalkeeper);
		Assert.Equal("keeper 3", Goalkeeper.instance.renderer.material.mainTexture.name);
		Tester.Click("rightS", 0.1f);
		Assert.Equal(1, GuiEventManager.instance.stadiumIndex);
		Tester.Click("rightW", 0.1f);
		Assert.Equal(1, GuiEventManager.instance.avatarIndex);
		// A locked ball keeps the last unlocked ball, not the wallpaper's index.
		Tester.Click("LeftB", 0.1f);
		Assert.Equal(0, FlickHandler.instance.ballIndex);
		Tester.Click("MysoccerBack");
		// Leaving the kit shows avatarIndex 1 as the menu wallpaper.
		Assert.Equal("wallpaper 1", Device.Find("Wallpaper").texture.name);
		Assert.True(Tester.Shows("career"));
	}

	[Fact]
	public void RandomisePosPlacesANewBall()
	{
		Tester.Start();
		// A match is started and left through Pause and Home, so a ball exists. RandomisePos must
		// destroy it, place another and turn the kicker camera to face GoalkeeperPos within half a
		// degree.
		Tester.StartMatch("career", "careerPlay");
		Tester.Click("Pause");
		Tester.Click("Home");
		GameObject ball = Tester.Ball;
		Tester.Click("MySoccerKit");
		Tester.Click("RandomisePos");
		Assert.False(ball);
		Assert.True(Tester.Ball);
		Transform kicker = GUIManager.instance.MainCamera.transform;
		Assert.True(Vector3.Angle(kicker.forward, GameObject.Find("GoalkeeperPos").transform.position - kicker.position) < 0.5f);
	}

	[Fact]
	public void TheBallArcTakesAnUnlockedBallAndIgnoresALockedOne()
	{
		// Only ball 0 is unlocked by the save, and ballIndex starts at 0.
		Tester.Start(Tester.SavedProfile("lockBallTextureflag0", "1"));
		Tester.StartMatch("career", "careerPlay");
		Tester.Click("ChangeBall");
		BallSelection arc = Tester.Ball.GetComponent<BallSelection>();
		Assert.True(arc.enabled);
		Assert.Contains(Engine.drawn, d => d.StartsWith("[ball icon 2]"));
		// Tapping locked icon 2 leaves the arc open and keeps ballIndex 0. Tapping icon 1 closes
		// the arc and puts ball 1's texture on the ball.
		Device.Tap(arc.texturePos[2]);
		Tester.Wait(0.3f);
		Assert.True(arc.enabled);
		Assert.Equal(0, FlickHandler.instance.ballIndex);
		Device.Tap(arc.texturePos[1]);
		Tester.Wait(0.5f);
		Assert.False(arc.enabled);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
		Assert.Equal("ball 1", Tester.Ball.renderer.material.mainTexture.name);
		Tester.Click("ChangeBall");
		Assert.True(arc.enabled);
		// A tap away from the icons closes the arc and keeps ballIndex at 1.
		Device.Tap(new Vector2(900, 120));
		Tester.Wait(0.5f);
		Assert.False(arc.enabled);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
	}
}
