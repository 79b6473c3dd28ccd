using System.Linq;
using UnityEngine;
using Xunit;

// J1 to J5: start-up and the saved profile, the menus, the profile page, settings and statistics.
public class MenuTests
{
	[Fact]
	public void FirstStartWritesDefaultsAndTheNextStartRestoresWhatWasSaved()
	{
		string save = Player.NewSave();
		Player.Start(save);
		Assert.Equal("Done", PlayerPrefs.GetString("FirstTime"));
		Assert.Equal("1 1 0 0 0", string.Join(" ", Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetString("Region" + i))));
		Assert.Equal(2, QualitySettings.level);
		Transform orbit = GameObject.Find("CameraRotation").transform;
		Vector3 before = orbit.position;
		Player.Wait(1);
		Assert.NotEqual(before, orbit.position);
		Assert.True(Vector3.Angle(orbit.forward, Goalkeeper.instance.transform.position - orbit.position) < 1);

		Player.Click("Profile");
		Player.Type(new Vector2(505, 269), "Ann");
		Player.Click("ContinueGame");
		Bonjour.paid = true;
		Player.Click("Shop");
		Player.Click("MoreCoin");
		Player.Click("BuyCoin");
		Player.Click("Ball");
		Player.Click("Buy");

		Player.Start(save, width: 1136, height: 640);
		Assert.Equal("Ann", GuiEventManager.instance.player.FullName);
		Assert.Equal(500, GUIManager.instance == null ? Player.Get<GUIManager>("GameController").NumberofCoins : GUIManager.instance.NumberofCoins);
		Assert.True(GuiEventManager.instance.lockBallTextureflag[0]);
		Rect view = GameObject.Find("/GUI2/Main Camera").camera.rect;
		Assert.Equal(0.75f, view.width, 4);
		Assert.Equal(0, view.x);
		Assert.Equal(2f, ResizingViewport.instance.ratio);
	}

	[Fact]
	public void AButtonOpensItsPagesAndBackBringsThePreviousOne()
	{
		Player.Start();
		Assert.True(Player.Shows("career"));
		Player.Click("Shop");
		Assert.True(Player.Shows("Ball"));
		Assert.False(Player.Shows("career"));
		Player.Click("Back");
		Assert.True(Player.Shows("career"));
		Assert.False(Player.Shows("Ball"));
		Player.Click("Arcade");
		Player.Click("FreeKickManual");
		Assert.False(CameraRotation.instance.enabled);
		Player.Click("Cancel");
		Assert.True(Player.Shows("career"));
		Assert.True(CameraRotation.instance.enabled);
		Player.Click("Profile");
		Player.Click("editCancel");
		Assert.True(Player.Shows("career"));
	}

	[Fact]
	public void TheMousePathOfTheWebPageWorksAsTheTouchPathDoes()
	{
		Player.Start(web: true);
		Player.Click("Settings");
		Assert.True(Player.Shows("Volume"));
		Player.Click("settingCancel");
		Assert.True(Player.Shows("Settings"));
	}

	[Fact]
	public void AReleaseOffTheButtonDoesNothing()
	{
		foreach (bool web in new[] { false, true })
		{
			Player.Start(web: web);
			Rect shop = Device.Find("Shop").GetScreenRect(Camera.main);
			Device.Drag(new Vector2(shop.x + 10, shop.y + 10), new Vector2(shop.x + 10, shop.y - 200));
			Player.Wait(0.5f);
			Assert.True(Player.Shows("Shop"));
			Assert.False(Player.Shows("Ball"));
		}
	}

	[Fact]
	public void ButtonsSlideInAndWaitForTheFadeOverlay()
	{
		Screen.width = 1024;
		Screen.height = 768;
		Application.platform = RuntimePlatform.IPhonePlayer;
		PlayerPrefs.UseFile(Player.NewSave());
		MainScene.Load();
		Engine.Step();
		Assert.False(GuiEventManager.instance.fedinFedOut);
		Rect resting = new Rect(9, 720, 110, 40);
		Assert.True(GameObject.Find("Shop").transform.position.x < 0.2f);
		Device.Tap(new Vector2(resting.x + 55 + 256, resting.y + 20));
		Player.Wait(0.3f);
		Assert.True(Player.Shows("career"));
		Assert.False(Player.Shows("Ball"));
		Player.Wait(0.5f);
		Assert.True(GuiEventManager.instance.fedinFedOut);
		Assert.False(GameObject.Find("Fade"));
		Player.Click("Shop");
		Assert.True(Player.Shows("Ball"));
	}

	[Fact]
	public void TheProfileFiltersAndCapsWhatIsTypedAndSavesIt()
	{
		Player.Start();
		Player.Click("Profile");
		Player.Type(new Vector2(505, 269), "Ann#12345678901");
		Player.Type(new Vector2(505, 209), "4x2");
		Player.Type(new Vector2(505, 149), "Fr4nce");
		Player.Click("Female");
		Player.Click("Left");
		for (int i = 0; i < 5; i++) Player.Click("RightClick", 0.1f);
		Assert.Equal(3, GuiEventManager.instance.avatarIndex);
		for (int i = 0; i < 5; i++) Player.Click("LeftClick", 0.1f);
		Assert.Equal(0, GuiEventManager.instance.avatarIndex);
		Player.Click("ContinueGame");
		Assert.Equal("Ann1234567", PlayerPrefs.GetString("fullName"));
		Assert.Equal("42", PlayerPrefs.GetString("age"));
		Assert.Equal("Frnce", PlayerPrefs.GetString("nationality"));
		Assert.Equal("Female", PlayerPrefs.GetString("sex"));
		Assert.Equal("Left", PlayerPrefs.GetString("footpreference"));
	}

	[Fact]
	public void AnEmptyNameIsSavedAsPlayer()
	{
		Player.Start();
		Player.Click("Profile");
		Player.Click("ContinueGame");
		Assert.Equal("Player", PlayerPrefs.GetString("fullName"));
	}

	[Fact]
	public void VolumeAndLcdTogglesSwitchSoundAndTheMenuCamera()
	{
		Player.Start();
		Player.Click("Settings");
		Player.Click("Volume", 0.1f);
		Assert.Equal(0, AudioListener.volume);
		Player.log.Clear();
		Player.Click("settingCancel");
		Assert.DoesNotContain(Player.log, l => l.StartsWith("[sound]"));
		Player.Click("Settings");
		Player.Click("Lcd", 0.1f);
		Assert.False(CameraRotation.instance.enabled);
		Assert.Equal("still view", Device.Find("LcdScreen").texture.name);
		Player.Click("Volume", 0.1f);
		Player.Click("Lcd", 0.1f);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(CameraRotation.instance.enabled);
		Assert.Equal("live view", Device.Find("LcdScreen").texture.name);
	}

	[Fact]
	public void StatisticsShowTheSavedNumbersAndTheLevelBands()
	{
		string save = Player.NewSave();
		Player.Start(save);
		PlayerPrefs.SetString("goalsScored", "17");
		PlayerPrefs.SetString("totalXp;", "90000");
		PlayerPrefs.SetString("xpPercentage", "36");
		PlayerPrefs.SetString("fullName", "Ann");
		Player.Start(save);
		Assert.Equal("Ann", GameObject.Find("MenuText0").guiText.text);
		Assert.Equal("menu level 2", Device.Find("LevelImage").texture.name);
		Assert.Equal("menu level 2", Device.Find("XPLevel").texture.name);
		Assert.Equal("menu level 3", Device.Find("XPNextLevel").texture.name);
		Assert.Equal(0.36f * 300 * 2.4f, Device.Find("XPBar").pixelInset.width, 2);
		Assert.Equal("badge 1", Device.Find("Badge").texture.name);
		Player.Click("Statistics");
		Assert.Equal("17", GameObject.Find("StatText7").guiText.text);
		Assert.Equal("90000", GameObject.Find("StatText8").guiText.text);
		Assert.Equal("trophy 2", Device.Find("StatTrophy").texture.name);
		Assert.Equal("playing 2", Device.Find("Stage4").texture.name);
		Assert.Contains("17", Engine.drawn);
		Player.Click("MiscInfo");
		Assert.Contains("PENALTYSCORE:", Engine.drawn);
	}
}
