/*
 * Drives the menu scene through Tester and Device: it clicks named buttons, types at screen points
 * and waits in simulated seconds, then checks PlayerPrefs, singletons and drawn textures. Tests
 * that need persistence make a save with Tester.NewSave and start it twice, so the second start
 * must read back what the first run wrote. Most tests begin with Tester.Start. The slide-in test
 * sets the screen, platform and save by hand, so it can watch the first frames before the menu
 * settles.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Start-up and the saved profile, the menus, the profile page, settings and statistics.
public class MenuTests
{
	[Fact]
	public void FirstStartWritesDefaultsAndTheNextStartRestoresWhatWasSaved()
	{
		string save = Tester.NewSave();
		Tester.Start(save);
		Assert.Equal("Done", PlayerPrefs.GetString("FirstTime"));
		// Only the first two of Region0 to Region4 start at 1 and the other three at 0; joining
		// the five strings lets one assert cover them all.
		Assert.Equal("1 1 0 0 0", string.Join(" ", Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetString("Region" + i))));
		Assert.Equal(2, QualitySettings.level);
		Transform orbit = GameObject.Find("CameraRotation").transform;
		Vector3 before = orbit.position;
		// After one simulated second the orbit has moved, yet it still faces the goalkeeper within
		// one degree.
		Tester.Wait(1);
		Assert.NotEqual(before, orbit.position);
		Assert.True(Vector3.Angle(orbit.forward, Goalkeeper.instance.transform.position - orbit.position) < 1);

		Tester.Click("Profile");
		Tester.Type(new Vector2(505, 269), "Ann");
		Tester.Click("ContinueGame");
		// Setting Bonjour.paid before BuyCoin lets the coin purchase go through, so the second
		// start can expect 500 coins and ball 0 unlocked.
		Bonjour.paid = true;
		Tester.Click("Shop");
		Tester.Click("MoreCoin");
		Tester.Click("BuyCoin");
		Tester.Click("Ball");
		Tester.Click("Buy");
		// currentgoal is written straight into PlayerPrefs, so the restart has to load it from the
		// save rather than keep it in memory.
		PlayerPrefs.SetString("currentgoal", "7");

		// Restarting at 1136x640 is expected to give ResizingViewport a ratio of 2 and a GUI
		// camera rect 0.75 wide at x 0.
		Tester.Start(save, width: 1136, height: 640);
		Assert.Equal(7, GuiEventManager.instance.player.playerCareerStatus.currentgoal);
		Assert.Equal("Ann", GuiEventManager.instance.player.FullName);
		// GUIManager.instance can be null on the menu, so the coins are then read from the
		// GameController's component.
		Assert.Equal(500, GUIManager.instance == null ? Tester.Get<GUIManager>("GameController").NumberofCoins : GUIManager.instance.NumberofCoins);
		Assert.True(GuiEventManager.instance.lockBallTextureflag[0]);
		Rect view = GameObject.Find("/GUI2/Main Camera").camera.rect;
		Assert.Equal(0.75f, view.width, 4);
		Assert.Equal(0, view.x);
		Assert.Equal(2f, ResizingViewport.instance.ratio);
	}

	[Fact]
	public void AButtonOpensItsPagesAndBackBringsThePreviousOne()
	{
		Tester.Start();
		Assert.True(Tester.Shows("career"));
		Tester.Click("Shop");
		Assert.True(Tester.Shows("Ball"));
		Assert.False(Tester.Shows("career"));
		Tester.Click("Back");
		Assert.True(Tester.Shows("career"));
		Assert.False(Tester.Shows("Ball"));
		// FreeKickManual stops the camera orbit, and Cancel must bring back both the career page
		// and the orbit.
		Tester.Click("Arcade");
		Tester.Click("FreeKickManual");
		Assert.False(CameraRotation.instance.enabled);
		Tester.Click("Cancel");
		Assert.True(Tester.Shows("career"));
		Assert.True(CameraRotation.instance.enabled);
		Tester.Click("Profile");
		Tester.Click("editCancel");
		Assert.True(Tester.Shows("career"));
		// ContinueGame and MysoccerBack lead home, so Back from the next page does too.
		Tester.Click("Profile");
		Tester.Click("ContinueGame");
		Tester.Click("career");
		Tester.Click("Back");
		Assert.True(Tester.Shows("career"));
		Tester.Click("MySoccerKit");
		Tester.Click("MysoccerBack");
		Tester.Click("Arcade");
		Tester.Click("Back");
		Assert.True(Tester.Shows("career"));
	}

	[Fact]
	public void TheMousePathOfTheWebPageWorksAsTheTouchPathDoes()
	{
		// With web set, the clicks go the mouse way, and settings must still open and close.
		Tester.Start(web: true);
		Tester.Click("Settings");
		Assert.True(Tester.Shows("Volume"));
		Tester.Click("settingCancel");
		Assert.True(Tester.Shows("Settings"));
	}

	[Fact]
	public void AReleaseOffTheButtonDoesNothing()
	{
		// Runs once on the touch path and once on the web path. Each pass presses on Shop,
		// releases 200 pixels below it and then waits, and the menu must not change.
		foreach (bool web in new[] { false, true })
		{
			Tester.Start(web: web);
			Rect shop = Device.Find("Shop").GetScreenRect(Camera.main);
			Device.Drag(new Vector2(shop.x + 10, shop.y + 10), new Vector2(shop.x + 10, shop.y - 200));
			Tester.Wait(0.5f);
			Assert.True(Tester.Shows("Shop"));
			Assert.False(Tester.Shows("Ball"));
			// Nor does a later release on a kit arrow after a press elsewhere.
			Tester.Click("MySoccerKit");
			Rect arrow = Device.Find("rightB").GetScreenRect(Camera.main);
			// The first drag presses on the arrow and releases off it. The second presses off it
			// and releases on it. Neither may change the kit ball.
			Vector2 on = new Vector2(arrow.x + 10, arrow.y + 10), off = new Vector2(arrow.x + 10, 20);
			Device.Drag(on, off);
			Device.Drag(off, on);
			Assert.Equal("kit ball 0", Device.Find("KitBall").texture.name);
		}
	}

	[Fact]
	public void ButtonsSlideInAndWaitForTheFadeOverlay()
	{
		// The screen and platform are set by hand and the scene is loaded without Tester.Start, so
		// the first step can be checked before the fade ends.
		Screen.width = 1024;
		Screen.height = 768;
		Application.platform = RuntimePlatform.IPhonePlayer;
		PlayerPrefs.UseFile(Tester.NewSave());
		MainScene.Load();
		Engine.Step();
		Assert.False(GuiEventManager.instance.fedinFedOut);
		// resting is a 110x40 button rect. The tap lands at its centre moved 256 pixels right: 9 +
		// 55 + 256 = 320 and 720 + 20 = 740.
		Rect resting = new Rect(9, 720, 110, 40);
		Assert.True(GameObject.Find("Shop").transform.position.x < 0.2f);
		Device.Tap(new Vector2(resting.x + 55 + 256, resting.y + 20));
		Tester.Wait(0.3f);
		// The tap comes while fedinFedOut is still false, so it opens nothing.
		Assert.True(Tester.Shows("career"));
		Assert.False(Tester.Shows("Ball"));
		Tester.Wait(0.5f);
		// After 0.8 seconds in all, fedinFedOut is true and the Fade object is gone, and only then
		// does Shop open the shop.
		Assert.True(GuiEventManager.instance.fedinFedOut);
		Assert.False(GameObject.Find("Fade"));
		Tester.Click("Shop");
		Assert.True(Tester.Shows("Ball"));
	}

	[Fact]
	public void TheProfileFiltersAndCapsWhatIsTypedAndSavesIt()
	{
		Tester.Start();
		Tester.Click("Profile");
		// The '#' is dropped and the name is cut to ten characters, so 'Ann1234567' is saved.
		Tester.Type(new Vector2(505, 269), "Ann#12345678901");
		// Age keeps only digits, so '4x2' is saved as '42'; nationality keeps only letters, so
		// 'Fr4nce' becomes 'Frnce'.
		Tester.Type(new Vector2(505, 209), "4x2");
		Tester.Type(new Vector2(505, 149), "Fr4nce");
		Tester.Click("Female");
		Tester.Click("Left");
		// Five RightClick presses stop at avatarIndex 3 and five LeftClick presses stop at 0, so
		// the profile arrows clamp instead of wrapping.
		for (int i = 0; i < 5; i++) Tester.Click("RightClick", 0.1f);
		Assert.Equal(3, GuiEventManager.instance.avatarIndex);
		for (int i = 0; i < 5; i++) Tester.Click("LeftClick", 0.1f);
		Assert.Equal(0, GuiEventManager.instance.avatarIndex);
		Tester.Click("ContinueGame");
		Assert.Equal("Ann1234567", PlayerPrefs.GetString("fullName"));
		Assert.Equal("42", PlayerPrefs.GetString("age"));
		Assert.Equal("Frnce", PlayerPrefs.GetString("nationality"));
		Assert.Equal("Female", PlayerPrefs.GetString("sex"));
		Assert.Equal("Left", PlayerPrefs.GetString("footpreference"));
	}

	[Fact]
	public void AnEmptyNameIsSavedAsPlayer()
	{
		string save = Tester.NewSave();
		Tester.Start(save);
		Tester.Click("Profile");
		Tester.Click("ContinueGame");
		// Player shows at once, and after Statistics, Back and a restart it still shows, so it was
		// saved that way too.
		Assert.Equal("Player", GameObject.Find("MenuText0").guiText.text);
		Tester.Click("Statistics");
		Tester.Click("Back");
		Tester.Start(save);
		Assert.Equal("Player", GameObject.Find("MenuText0").guiText.text);
	}

	[Fact]
	public void VolumeAndLcdTogglesSwitchSoundAndTheMenuCamera()
	{
		Tester.Start();
		Tester.Click("Settings");
		// Volume turns AudioListener.volume to 0. The log is then cleared so that closing settings
		// can be checked for [sound] lines.
		Tester.Click("Volume", 0.1f);
		Assert.Equal(0, AudioListener.volume);
		Tester.log.Clear();
		Tester.Click("settingCancel");
		Assert.DoesNotContain(Tester.log, l => l.StartsWith("[sound]"));
		Tester.Click("Settings");
		// Lcd stops the orbit and shows the still view. Pressing Volume and Lcd again gives back
		// volume 1, the orbit and the live view.
		Tester.Click("Lcd", 0.1f);
		Assert.False(CameraRotation.instance.enabled);
		Assert.Equal("still view", Device.Find("LcdScreen").texture.name);
		Tester.Click("Volume", 0.1f);
		Tester.Click("Lcd", 0.1f);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(CameraRotation.instance.enabled);
		Assert.Equal("live view", Device.Find("LcdScreen").texture.name);
	}

	[Fact]
	public void StatisticsShowTheSavedNumbersAndTheLevelBands()
	{
		string save = Tester.NewSave();
		Tester.Start(save);
		// The values are written between two starts of the same save, so the second start loads
		// them.
		PlayerPrefs.SetString("goalsScored", "17");
		PlayerPrefs.SetString("totalXp;", "90000");
		PlayerPrefs.SetString("xpPercentage", "85");
		PlayerPrefs.SetString("fullName", "Ann");
		Tester.Start(save);
		Assert.Equal("Ann", GameObject.Find("MenuText0").guiText.text);
		// From 90000 XP and 85 percent, the menu shows level 3 going to 4, trophy 3 and badge 4.
		Assert.Equal("menu level 3", Device.Find("LevelImage").texture.name);
		Assert.Equal("trophy 3", Device.Find("Trophy").texture.name);
		Assert.Equal("menu level 3", Device.Find("XPLevel").texture.name);
		Assert.Equal("menu level 4", Device.Find("XPNextLevel").texture.name);
		// Expected bar width: 0.85 × 300 × 2.4 = 612 pixels, matched to two decimals.
		Assert.Equal(0.85f * 300 * 2.4f, Device.Find("XPBar").pixelInset.width, 2);
		Assert.Equal("badge 4", Device.Find("Badge").texture.name);
		Tester.Click("Statistics");
		Assert.Equal("17", GameObject.Find("StatText7").guiText.text);
		Assert.Equal("90000", GameObject.Find("StatText8").guiText.text);
		Assert.Equal("trophy 3", Device.Find("StatTrophy").texture.name);
		Assert.Equal("played 2", Device.Find("Stage4").texture.name);
		// Engine.drawn collects the drawn text, so 17 must also be drawn, and MiscInfo switches to
		// the page that draws PENALTYSCORE:.
		Assert.Contains("17", Engine.drawn);
		Tester.Click("MiscInfo");
		Assert.Contains("PENALTYSCORE:", Engine.drawn);
	}
}
