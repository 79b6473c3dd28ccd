/*
 * Builds the whole scene in code: Load hands Build to Engine.Start, and the game scripts take over
 * from there. Build works in a fixed order. It calls BuildWorld for the pitch colliders, cameras
 * and keeper, then makes the popup, sound, points and ball prefabs. Next it creates every page and
 * wires each button to the pages it opens and to whether it closes its own page. Only after that
 * does it run Done on the pages, so each manager sees all its buttons; the managers on
 * GameController and the GUI Manager object are then pointed at those prefabs. The helpers share
 * only the slots table.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The main scene, written as code: it makes every object the scripts find by name, path or tag,
/// sets the inspector values they read and keeps the pages and popups as prefabs. Art and sound
/// are blank named placeholders. The goal mouth is centred on the world origin, the camera and the
/// ball stand behind it on negative z.
/// </summary>
public static class MainScene
{
	/// <summary>
	/// Height of the turf: the base collider's top face, the shadow and the bottom of the accuracy
	/// planes are all placed from it.
	/// </summary>
	const float Ground = -0.7f;
	/// <summary>
	/// Button name to grid index, handed out in order of first request and shared across every
	/// page; Build clears it first, so each build lays out the same way.
	/// </summary>
	static readonly Dictionary<string, int> slots = new Dictionary<string, int>();

	public static void Load()
	{
		// Build is handed to Engine.Start rather than called here.
		Engine.Start(Build);
	}

	#region placeholders and small builders
	internal static Texture2D T(string name)
	{
		return new Texture2D(name);
	}

	/// <summary>
	/// Names get the index appended from 0: Ts("ball ", 4) gives "ball 0" to "ball 3".
	/// </summary>
	internal static Texture2D[] Ts(string name, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
		{
			textures[i] = T(name + i);
		}
		return textures;
	}

	/// <summary>
	/// Position is set after the parent and in world space, so the given point is where the object
	/// lands wherever its parent stands.
	/// </summary>
	internal static GameObject Obj(string name, Transform parent, Vector3 position)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent;
		}
		go.transform.position = position;
		return go;
	}

	// A box collider on its own child object, tagged as the scripts test it.
	internal static BoxCollider Box(string tag, Transform parent, Vector3 center, Vector3 size, bool trigger)
	{
		// The child is named after its tag; center is a world position, passed on to Obj.
		GameObject go = Obj(tag, parent, center);
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// x and y are fractions of the screen; with zero scale only the pixel inset sizes the texture,
	/// and the inset is centred on the point: 110 by 40 gives Rect(-55, -20, 110, 40).
	/// </summary>
	static GUITexture Gui(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject go = Obj(name, parent, new Vector3(x, y, 0));
		go.transform.localScale = Vector3.zero;
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.texture = T(name);
		texture.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return texture;
	}

	static GUIText Label(string name, Transform parent)
	{
		return Obj(name, parent, Vector3.zero).AddComponent<GUIText>();
	}

	/// <summary>
	/// Labels are named with their index appended from 0.
	/// </summary>
	static GUIText[] Labels(string name, Transform parent, int count)
	{
		GUIText[] texts = new GUIText[count];
		for (int i = 0; i < count; i++)
		{
			texts[i] = Label(name + i, parent);
		}
		return texts;
	}

	// Each button name keeps one place on an 8 by 8 grid above the pitch, so no two buttons that
	// can be on screen together overlap, and the ball's spot stays free for the flick.
	static Vector2 Slot(string name)
	{
		int slot;
		if (!slots.TryGetValue(name, out slot))
		{
			// The next free index is the count so far, so the same name always returns the same
			// place: "Back" on every page shares one.
			slot = slots.Count;
			slots[name] = slot;
		}
		// Columns are 128 pixels apart from 64 on a 1024-wide screen, rows 57 pixels down from 740
		// of 768. Slot 9 is column 1, row 1: (192/1024, 683/768), about (0.19, 0.89).
		return new Vector2((64 + 128 * (slot % 8)) / 1024f, (740 - 57 * (slot / 8)) / 768f);
	}

	// A button's texture in its grid place, sliding in from the left.
	static GUITexture Place(string name, Transform parent)
	{
		Vector2 at = Slot(name);
		// Buttons are 110 by 40 pixels.
		GUITexture texture = Gui(name, parent, at.x, at.y, 110, 40);
		GUIButtonAnimation slide = texture.gameObject.AddComponent<GUIButtonAnimation>();
		slide.animationType = GUIButtonAnimation.AnimationType.left;
		slide.speedofAnimation = 0.1f;
		return texture;
	}

	static GameObject Page(string name)
	{
		// Each page root carries a GUIButtonManager that Done fills in later.
		GameObject page = new GameObject(name);
		page.AddComponent<GUIButtonManager>();
		return page;
	}

	static GUIButton Button(GameObject page, string name, GameObject[] create, bool closesPage)
	{
		GUITexture texture = Place(name, page.transform);
		GUIButton button = texture.gameObject.AddComponent<GUIButton>();
		button.name = name;
		button.normalTexture = (Texture2D)texture.texture;
		// Pressed art is named after the button with " pressed" appended.
		button.pressedTexture = T(name + " pressed");
		button.prefabCreate = create;
		// With closesPage the button lists its own page for deletion, otherwise an empty list,
		// never null; prefabCreate holds the pages it opens.
		button.prefabDelete = closesPage ? new GameObject[] { page } : new GameObject[0];
		return button;
	}

	static GameObject[] To(params GameObject[] pages)
	{
		// To() gives an empty array, for buttons that open nothing.
		return pages;
	}

	static GameObject Done(GameObject page)
	{
		// Snapshots the page's GUIButton children, so it must run after every button of the page
		// is added; a button added afterwards is not in the manager's list.
		page.GetComponent<GUIButtonManager>().buttons = page.GetComponentsInChildren<GUIButton>();
		return Engine.Prefab(page);
	}

	static GameObject Sound(string name)
	{
		// The AudioSource is left without a clip.
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return Engine.Prefab(go);
	}

	// A popup whose texture object carries the name the scripts look it up by.
	static GameObject Popup(string name, string inner)
	{
		GameObject root = new GameObject(name);
		// The inner texture is the root's child 0, 300 by 120 pixels a little above screen centre;
		// Build reaches it that way for LevelUp.
		Gui(inner, root.transform, 0.5f, 0.55f, 300, 120);
		return Engine.Prefab(root);
	}

	static GameObject Points(string name, float value)
	{
		GameObject go = new GameObject(name);
		// Point1 carries the score shown, e.g. 30 for "Point30".
		bonusScript points = go.AddComponent<bonusScript>();
		points.Point1 = value;
		points.PointSkin = new GUISkin();
		points.PointSkinShadow = new GUISkin();
		return Engine.Prefab(go);
	}

	static T Enabled<T>(T on, bool value) where T : Behaviour
	{
		// Returns the same component, so its setup can follow in one expression.
		on.enabled = value;
		return on;
	}
	#endregion

	#region the pitch, the cameras and the managers the scripts share
	internal class World
	{
		/// <summary>
		/// What BuildWorld makes and Build later wires into the managers.
		/// </summary>
		public GameObject gameController, keeper, mainCamera, generationPoint, goalKeeperPos, net, aiFirst, aiSecond;
	}

	internal static World BuildWorld()
	{
		World world = new World();
		// One physics step per frame at 60 frames per second.
		Time.fixedDeltaTime = 1 / 60f;

		// GameController and the keeper hang under one "Prefabs" root.
		GameObject prefabs = new GameObject("Prefabs");
		world.gameController = Obj("GameController", prefabs.transform, Vector3.zero);

		// The keeper stands on the goal line; its collider is the child the shot code tests.
		world.keeper = Obj("Football character", prefabs.transform, new Vector3(0, 0.15f, -0.6f));
		world.keeper.tag = "goalkeeper";
		world.keeper.AddComponent<Renderer>();
		world.keeper.AddComponent<Animation>();
		Goalkeeper goalkeeper = world.keeper.AddComponent<Goalkeeper>();
		goalkeeper.countryTextures = Ts("keeper ", 4);
		// The collider child sits at the keeper's own world position: solid, 0.8 wide, 1.7 tall
		// and 0.5 deep.
		Box("goaliCollider", world.keeper.transform, world.keeper.transform.position, new Vector3(0.8f, 1.7f, 0.5f), false);

		// Every collider of the pitch hangs under one root without a renderer.
		GameObject pitch = new GameObject("Pitch");
		// Centre half a unit below Ground with height 1, so the top face lies exactly at Ground,
		// -0.7.
		Box("base", pitch.transform, new Vector3(0, Ground - 0.5f, 0), new Vector3(400, 1, 400), false);
		PhysicMaterial post = new PhysicMaterial();
		// Bounciness 1 for the posts.
		post.bounciness = 1;
		// Posts stand at x ±3.6, 1.5 tall around y 0.05, so each runs from Ground up to 0.8.
		Box("Pole", pitch.transform, new Vector3(-3.6f, 0.05f, 0), new Vector3(0.2f, 1.5f, 0.2f), false).material = post;
		Box("Pole", pitch.transform, new Vector3(3.6f, 0.05f, 0), new Vector3(0.2f, 1.5f, 0.2f), false).material = post;
		// The crossbar is a trigger, not a solid bar, 7.4 wide at y 0.7.
		Box("TopPole", pitch.transform, new Vector3(0, 0.7f, 0), new Vector3(7.4f, 0.2f, 0.2f), true);
		// Accuracy planes behind the line: the further from the middle, the more points; the top
		// row is worth ten more than the bottom one.
		float[] edges = { 0, 0.9f, 1.8f, 2.7f, 3.5f };
		for (int column = 0; column < 4; column++)
		{
			for (int row = 0; row < 2; row++)
			{
				// The tag comes from column and row: column 0, row 0 gives Plane30; column 3, row
				// 1 gives Plane100. Each tag is used twice, mirrored at ±x.
				string tag = "Plane" + (30 + column * 20 + row * 10);
				// Column 3 spans 2.7 to 3.5, so its plane is centred at x 3.1 and is 0.8 wide.
				float x = (edges[column] + edges[column + 1]) / 2, width = edges[column + 1] - edges[column];
				Vector3 size = new Vector3(width, 0.65f, 0.2f);
				// Rows are 0.65 tall from Ground, so the two cover Ground to 0.6, 0.4 behind the
				// line.
				Box(tag, pitch.transform, new Vector3(-x, Ground + 0.325f + row * 0.65f, 0.4f), size, true);
				Box(tag, pitch.transform, new Vector3(x, Ground + 0.325f + row * 0.65f, 0.4f), size, true);
			}
		}
		// Side planes centred at ±53.7 and 100 wide have inner edges at ±3.7, just outside the
		// mouth.
		Box("MissedPlane", pitch.transform, new Vector3(-53.7f, 10, 0.4f), new Vector3(100, 40, 0.2f), true);
		Box("MissedPlane", pitch.transform, new Vector3(53.7f, 10, 0.4f), new Vector3(100, 40, 0.2f), true);
		// Centred at 15.4 and 29.2 tall, the top plane starts at 0.8, the top of the posts.
		Box("MissedPlane", pitch.transform, new Vector3(0, 15.4f, 0.4f), new Vector3(7.4f, 29.2f, 0.2f), true);
		// A trigger 2.5 behind the line, 7 wide.
		Box("GoalPost", pitch.transform, new Vector3(0, -0.05f, 2.5f), new Vector3(7, 1.3f, 0.6f), true);
		// The keeper's dive zones, seen by the ball's look-ahead ray.
		Box("leftcollider", pitch.transform, new Vector3(-2.3f, 0.15f, -5), new Vector3(2.4f, 1.7f, 0.2f), true);
		// Zones at z -5 meet without gaps: left spans -3.5 to -1.1, middle -1.1 to 1.1, right 1.1
		// to 3.5.
		Box("middleCollider", pitch.transform, new Vector3(0, 0.15f, -5), new Vector3(2.2f, 1.7f, 0.2f), true);
		Box("rightcollider", pitch.transform, new Vector3(2.3f, 0.15f, -5), new Vector3(2.4f, 1.7f, 0.2f), true);

		// The net is a solid box 3 behind the line, tagged for the scripts to find.
		world.net = Obj("Net", null, new Vector3(0, 0.05f, 3));
		world.net.tag = "footballNet";
		world.net.AddComponent<Animation>();
		world.net.AddComponent<BoxCollider>().size = new Vector3(7.4f, 1.5f, 0.2f);
		Obj("football shadow", null, new Vector3(0, Ground, 0));

		// The kicker's camera; the ball is made in front of it, so it moves with the camera.
		world.mainCamera = Obj("Main Camera", null, new Vector3(0, 0.5f, -30));
		world.mainCamera.tag = "MainCamera";
		world.mainCamera.AddComponent<Camera>();
		// The camera script is added switched off.
		Enabled(world.mainCamera.AddComponent<camera>(), false);
		// Parented to the camera but placed in world space: 5 in front of it and 0.95 below.
		world.generationPoint = Obj("GenerationPoint", world.mainCamera.transform, new Vector3(0, -0.45f, -25));
		// A second camera child at the kicker camera's position, tagged Camera and switched off;
		// its CameraScript follows the 7-wide net.
		GameObject follow = Obj("Camera", world.mainCamera.transform, world.mainCamera.transform.position);
		follow.tag = "Camera";
		Enabled(follow.AddComponent<Camera>(), false);
		CameraScript cameraScript = follow.AddComponent<CameraScript>();
		cameraScript.target = world.net.transform;
		cameraScript.Net = world.net;
		cameraScript.netLength = 7;

		// One shared keeper position, handed to Goalkeeper here and to LevelManager in Build.
		world.goalKeeperPos = Obj("GoalkeeperPos", null, new Vector3(0, 0.5f, 0));
		goalkeeper.goalKeeperPos = world.goalKeeperPos;

		// Hidden at start; FlickHandler finds it by the name "Tutorial" in Build, so it must exist
		// before then.
		GUITexture hint = Gui("Tutorial", null, 0.5f, 0.2f, 200, 60);
		hint.enabled = false;
		Enabled(hint.gameObject.AddComponent<TextureScrpt>(), false).tex = hint;

		// The two defenders wait far to the side until a tier places them.
		world.aiFirst = Defender("AIF", -40);
		world.aiSecond = Defender("AIS", 40);

		// Aimer's zooming script is off and holds the ring target as its prefab.
		GameObject aimer = Obj("Aimer", null, Vector3.zero);
		Enabled(aimer.AddComponent<ZoomingObject>(), false).objectprefab = AimTarget();
		return world;
	}

	static GameObject Defender(string tag, float x)
	{
		// Tag and name are the same, "AIF" or "AIS"; the box is 1 wide, 3 tall and 0.5 deep.
		GameObject defender = Obj(tag, null, new Vector3(x, -1.03f, -10));
		defender.tag = tag;
		defender.AddComponent<Animation>();
		defender.AddComponent<BoxCollider>().size = new Vector3(1, 3, 0.5f);
		defender.AddComponent<DefenderScript>();
		return defender;
	}

	// The penalty target: centre, inner and outer rings, in three thin layers so the ball's short
	// forward ray meets one of them whatever its speed.
	static GameObject AimTarget()
	{
		GameObject target = new GameObject("Target");
		for (int layer = 0; layer < 3; layer++)
		{
			// Layers at z 0, 0.25 and 0.5; the three rings share a centre and overlap, so near the
			// middle a point lies inside all of them.
			Box("center", target.transform, new Vector3(0, 0, layer * 0.25f), new Vector3(0.3f, 0.3f, 0.05f), true);
			Box("inner", target.transform, new Vector3(0, 0, layer * 0.25f), new Vector3(0.7f, 0.7f, 0.05f), true);
			Box("outer", target.transform, new Vector3(0, 0, layer * 0.25f), new Vector3(1.2f, 1.2f, 0.05f), true);
		}
		return Engine.Prefab(target);
	}

	internal static GameObject Ball(string name)
	{
		// Shared body for both balls: mass 0.9, radius 0.2, bounciness 0.6; the caller adds the
		// script.
		GameObject ball = new GameObject(name);
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.mass = 0.9f;
		PhysicMaterial bounce = new PhysicMaterial();
		bounce.bounciness = 0.6f;
		SphereCollider sphere = ball.AddComponent<SphereCollider>();
		sphere.radius = 0.2f;
		sphere.material = bounce;
		ball.AddComponent<Renderer>();
		return ball;
	}
	#endregion

	static void Build()
	{
		slots.Clear();
		World world = BuildWorld();
		GameObject controller = world.gameController;

		#region effects, popups and sounds
		// One blank prefab serves as explosion, dust and bar effect.
		GameObject effect = Engine.Prefab(new GameObject("Effect"));
		GameObject[] points = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Value 30 + 10i: points[0] is "Point30" worth 30 and points[7] is "Point100" worth
			// 100, the same figures as the accuracy plane tags.
			points[i] = Points("Point" + (30 + i * 10), 30 + i * 10);
		}
		// Built by hand, not with Popup, because it needs a PopUps script holding the texture and
		// its four images.
		GameObject goalPopup = new GameObject("Goal");
		PopUps popUps = goalPopup.AddComponent<PopUps>();
		popUps.popUps = Gui("GoalImage", goalPopup.transform, 0.5f, 0.55f, 300, 120);
		popUps.image = Ts("goal ", 4);
		Engine.Prefab(goalPopup);
		GameObject levelUp = Popup("LevelUp", "level");
		// Child 0 is the "level" texture, which gets the touchtoGo script.
		levelUp.transform.GetChild(0).gameObject.AddComponent<touchtoGo>();
		#endregion

		#region the balls
		GameObject careerBall = Ball("Ball");
		Football football = careerBall.AddComponent<Football>();
		// One chained assignment gives all three fields the same effect prefab.
		football.ExplosionPrefab = football.dustPrefab = football.bartexturePref = effect;
		football.bonoushitPref = Popup("BonusHit", "BonusHitImage");
		football.extraBallPref = Popup("ExtraBall", "ExtraBallImage");
		football.BonuspointPrefab = Points("Bonus200", 200);
		football.BonuspointPrefab50 = Points("Bonus50", 50);
		football.BonuspointPrefab100 = Points("Bonus100", 100);
		football.pointprefab30 = points[0]; football.pointprefab40 = points[1];
		football.pointprefab50 = points[2]; football.pointprefab60 = points[3];
		football.pointprefab70 = points[4]; football.pointprefab80 = points[5];
		football.pointprefab90 = points[6]; football.pointprefab100 = points[7];
		// The practice ball gets only the eight points prefabs, with no bonus or popup prefabs.
		GameObject practiceBall = Ball("PracticeBall");
		FootballPractice practice = practiceBall.AddComponent<FootballPractice>();
		practice.pointprefab30 = points[0]; practice.pointprefab40 = points[1];
		practice.pointprefab50 = points[2]; practice.pointprefab60 = points[3];
		practice.pointprefab70 = points[4]; practice.pointprefab80 = points[5];
		practice.pointprefab90 = points[6]; practice.pointprefab100 = points[7];
		Texture2D[] ballTextures = Ts("ball ", 4);
		foreach (GameObject ball in new GameObject[] { careerBall, practiceBall })
		{
			// The curve divisor; ball 2 sets its own.
			ball.AddComponent<FlickItemHandler>().swingIndex = 2;
			// Ball selection starts switched off; its four positions are left at zero.
			BallSelection selection = Enabled(ball.AddComponent<BallSelection>(), false);
			selection.Balls = Ts("ball icon ", 4);
			selection.ballsTexture = ballTextures;
			selection.textImage = Ts("ball label ", 4);
			selection.texturePos = new Vector2[4];
			selection.lockTexture = T("lock");
			// Each ball becomes a prefab only after both scripts are on it.
			Engine.Prefab(ball);
		}
		#endregion

		#region pages
		// The main menu's name ends in a space, and the copy made at the end keeps it.
		GameObject mainMenu = Page("Main Menu ");
		GameObject career = Page("Career");
		GameObject arcade = Page("Arcade");
		GameObject regions = Page("RegionSelection");
		GameObject loading = Page("Loading");
		GameObject careerPlay = Page("CareerGamePlay");
		GameObject penaltyPlay = Page("ArcadePenaltyGamePlay");
		GameObject freeKickPlay = Page("ArcadeFreeKickGamePlay");
		GameObject practicePlay = Page("PracticeGamePlay");
		GameObject pause = Page("GamePause");
		GameObject careerOver = Page("GameOverCareer");
		GameObject penaltyOver = Page("GameOverPenalty");
		GameObject freeKickOver = Page("GameOverFreeKick");
		GameObject shop = Page("Shop");
		GameObject kit = Page("MySoccerKit");
		GameObject profile = Page("Profile");
		GameObject settings = Page("Settings");
		GameObject statistics = Page("Statistics");
		GameObject misc = Page("MiscStatistics");

		// Main menu: the way to every other page, the player's badge, XP bar and name.
		Button(mainMenu, "career", To(career), true);
		Button(mainMenu, "Arcade", To(arcade), true);
		Button(mainMenu, "Shop", To(shop), true);
		Button(mainMenu, "MySoccerKit", To(kit), true);
		Button(mainMenu, "Statistics", To(statistics), true);
		Button(mainMenu, "Settings", To(settings), true);
		Button(mainMenu, "Profile", To(profile), true);
		guiTextManager menuTexts = mainMenu.AddComponent<guiTextManager>();
		menuTexts.isMainmenu = true;
		menuTexts.isLcdInfo = true;
		// Seven labels; label 0 also resizes and is handed to the avatar as playerName.
		menuTexts.guiText = Labels("MenuText", mainMenu.transform, 7);
		menuTexts.level = Gui("Badge", mainMenu.transform, 0.1f, 0.3f, 60, 60);
		menuTexts.guiText[0].gameObject.AddComponent<ResizingGUIText>();
		TextureManager menuTextures = mainMenu.AddComponent<TextureManager>();
		menuTextures.isMenu = true;
		menuTextures.texture = new GUITexture[] { Gui("LevelImage", mainMenu.transform, 0.1f, 0.15f, 60, 60), Gui("Trophy", mainMenu.transform, 0.9f, 0.15f, 60, 60) };
		LoadingScreen xpBar = Gui("XPBar", mainMenu.transform, 0.5f, 0.05f, 300, 20).gameObject.AddComponent<LoadingScreen>();
		xpBar.isstatusbar = true;
		xpBar.level = Gui("XPLevel", mainMenu.transform, 0.25f, 0.05f, 40, 40);
		xpBar.statustoreach = Gui("XPNextLevel", mainMenu.transform, 0.75f, 0.05f, 40, 40);
		xpBar.xpto = Gui("XPTo", mainMenu.transform, 0.85f, 0.05f, 40, 40);
		xpBar.xptovalue = Label("XPToValue", mainMenu.transform);
		AvatarTexture avatar = Gui("PlayerAvatar", mainMenu.transform, 0.9f, 0.3f, 60, 60).gameObject.AddComponent<AvatarTexture>();
		avatar.playerName = menuTexts.guiText[0];
		FontManager fonts = mainMenu.AddComponent<FontManager>();
		fonts.guitext = menuTexts.guiText;
		// Seven identical fonts, one per label; the same array serves the small and iPad 3 sizes.
		fonts.bigFont = new Font[] { new Font("big"), new Font("big"), new Font("big"), new Font("big"), new Font("big"), new Font("big"), new Font("big") };
		fonts.smallFont = fonts.bigFont;
		fonts.ipad3 = fonts.bigFont;

		// Career modes go straight to loading; manual practice goes through region selection
		// first.
		Button(career, "careerPlay", To(loading), true);
		Button(career, "careerAuto", To(loading), true);
		Button(career, "PracticeManual", To(regions), true);
		// Back opens nothing and closes its page.
		Button(career, "Back", To(), true);

		Button(arcade, "Penalty", To(loading), true);
		Button(arcade, "FreeKickAuto", To(loading), true);
		Button(arcade, "FreeKickManual", To(regions), true);
		Button(arcade, "Back", To(), true);

		// Region tiles lie just in front of the kicker's camera: first digit the depth band,
		// second the strip across the pitch.
		RegionSelection regionSelection = regions.AddComponent<RegionSelection>();
		regionSelection.lockedTexture = T("region locked");
		regionSelection.SelectedRegionTexture = T("region selected");
		// The Camera component added in BuildWorld.
		Camera kicker = world.mainCamera.camera;
		for (int band = 0; band < 5; band++)
		{
			for (int strip = 3; strip <= 5; strip++)
			{
				// Band 0, strip 3 sits at screen (312, 40) and band 4, strip 5 at (712, 260), all
				// 1.5 in front of the camera.
				Vector3 at = kicker.ScreenToWorldPoint(new Vector3(312 + (strip - 3) * 200, 40 + band * 55, 1.5f));
				Vector3 corner = kicker.ScreenToWorldPoint(new Vector3(312 + (strip - 3) * 200 + 75, 40 + band * 55 + 20, 1.5f));
				// Names run from "03" to "45": band, then strip.
				GameObject tile = Obj(band + "" + strip, regions.transform, at);
				tile.tag = "Region";
				tile.AddComponent<Renderer>();
				GameObject hit = Obj("Hit", tile.transform, at);
				// The corner lies 75 pixels right and 20 up; doubled, each hit box spans 150 by 40
				// screen pixels around the tile and is 0.01 deep.
				hit.AddComponent<BoxCollider>().size = new Vector3((corner.x - at.x) * 2, (corner.y - at.y) * 2, 0.01f);
			}
		}
		Button(regions, "ManualPlay", To(loading), true);
		Button(regions, "Cancel", To(), true);

		LoadingScreen bar = Gui("LoadingBar", loading.transform, 0.5f, 0.1f, 400, 20).gameObject.AddComponent<LoadingScreen>();
		bar.isLodingBar = true;
		// The tap-to-play button closes the loading page; the bar keeps its texture.
		bar.taptoPlay = Button(loading, "TaptoPlay", To(), true).guiTexture;
		bar.displayTexture = Gui("LoadingPicture", loading.transform, 0.3f, 0.3f, 200, 120);
		bar.displayTexture1 = Gui("LoadingTip", loading.transform, 0.7f, 0.3f, 200, 120);
		bar.displayimage = Ts("loading picture ", 11);
		bar.displayimage1 = Ts("loading tip ", 11);
		bar.loadingtunePref = Sound("LoadingTune");
		// The bar is given its own page as the prefab to delete.
		bar.deleteprefab = loading;

		// The four gameplay pages: pause, the two animated bars, the ball changer, the lives and
		// the mode's own figures.
		GameObject[] gameplay = { careerPlay, penaltyPlay, freeKickPlay, practicePlay };
		for (int i = 0; i < gameplay.Length; i++)
		{
			GameObject page = gameplay[i];
			Button(page, "Pause", To(pause), false);
			foreach (string name in new string[] { "up", "down" })
			{
				// Full-width 1024 by 40 bars at top and bottom, starting just off screen at 1.1
				// and -0.1 and sliding in.
				GUITexture barTexture = Gui(name, page.transform, 0.5f, name == "up" ? 0.97f : 0.03f, 1024, 40);
				PageAnimation slide = barTexture.gameObject.AddComponent<PageAnimation>();
				slide.StartPosition = new Vector3(0.5f, name == "up" ? 1.1f : -0.1f, 0);
				slide.speedofAnimation = 0.02f;
			}
			// ChangeBall carries a Toggle, not a GUIButton, so it is placed by hand; all four
			// pages reuse the one slot the first call reserves.
			Vector2 slot = Slot("ChangeBall");
			GUITexture changeBall = Gui("ChangeBall", page.transform, slot.x, slot.y, 110, 40);
			Toggle toggle = changeBall.gameObject.AddComponent<Toggle>();
			toggle.name = "ChangeBall";
			toggle.normalTexture = (Texture2D)changeBall.texture;
			toggle.pressedTexture = T("ChangeBall pressed");
			PageAnimation changeBallSlide = changeBall.gameObject.AddComponent<PageAnimation>();
			// It starts at x -0.1 on its own row and slides in.
			changeBallSlide.StartPosition = new Vector3(-0.1f, changeBall.transform.position.y, 0);
			changeBallSlide.speedofAnimation = 0.05f;
			guiTextManager texts = page.AddComponent<guiTextManager>();
			// Exactly one mode flag is true per page, by index: 0 career, 1 penalty, 2 free kick,
			// 3 practice.
			texts.iscareerGamplay = i == 0;
			texts.ispenaltyGamePlay = i == 1;
			texts.isFreekickGamePlay = i == 2;
			texts.isPractice = i == 3;
			texts.guiText = Labels("PlayText", page.transform, 3);
			TextureManager lives = page.AddComponent<TextureManager>();
			lives.isball = true;
			lives.noOfLife = 5;
			lives.orignalBall = T("life");
			lives.replaceBall = T("life lost");
			lives.texture = new GUITexture[5];
			for (int life = 0; life < 5; life++)
			{
				// Five 24-pixel icons from x 0.03 to 0.19 in steps of 0.04, at height 0.9.
				lives.texture[life] = Gui("Life" + life, page.transform, 0.03f + life * 0.04f, 0.9f, 24, 24);
			}
		}

		// Resume only closes the pause page; Home also opens the main menu.
		Button(pause, "Resume", To(), true);
		Button(pause, "Home", To(mainMenu), true);

		GameObject[] overs = { careerOver, penaltyOver, freeKickOver };
		string[] goOn = { "Continue", "PenaltyContinue", "FreeKickContinue" };
		for (int i = 0; i < overs.Length; i++)
		{
			Button(overs[i], goOn[i], To(), true);
			// Only the penalty and free-kick game over pages get Retry.
			if (i > 0)
			{
				Button(overs[i], "Retry", To(), true);
			}
			Button(overs[i], "Home", To(mainMenu), true);
			guiTextManager texts = overs[i].AddComponent<guiTextManager>();
			texts.isCareerPlayGameOver = i == 0;
			texts.isArcadePenaltyGameOver = i == 1;
			texts.isFreeKickGameOver = i == 2;
			// The career game over page has 8 labels, the others 6.
			texts.guiText = Labels("OverText", overs[i].transform, i == 0 ? 8 : 6);
		}

		#endregion

		#region shop
		// Item counts 3, 2, 6, 6 and 3 match the cost and lock arrays given to GuiEventManager in
		// the same order; the ball carousel is kept because that manager holds it too.
		GameObject ballItems = Items("BallItems", 3, false);
		// Category buttons leave the shop open under their carousel.
		Button(shop, "Ball", To(ballItems), false);
		Button(shop, "Stadium", To(Items("StadiumItems", 2, false)), false);
		Button(shop, "Wall", To(Items("WallItems", 6, false)), false);
		Button(shop, "Avatar", To(Items("AvatarItems", 6, false)), false);
		Button(shop, "Opponents", To(Items("OpponentItems", 3, false)), false);
		Button(shop, "MoreCoin", To(), false);
		Button(shop, "MysoccerKit", To(kit), true);
		Button(shop, "Back", To(), true);
		shop.AddComponent<BallGEnerator>();

		GameObject buy = Page("ItemDetails");
		Button(buy, "Buy", To(), false);
		guiTextManager buyTexts = buy.AddComponent<guiTextManager>();
		buyTexts.isitemDetail = true;
		buyTexts.coinneeded = Label("CoinsNeeded", buy.transform);
		buyTexts.totalcoins = Label("TotalCoins", buy.transform);
		GameObject owned = Page("Equipped");
		GameObject cantAfford = Page("CantBuy");
		guiTextManager shortfall = cantAfford.AddComponent<guiTextManager>();
		shortfall.iscantBuy = true;
		shortfall.guiText = Labels("ShortText", cantAfford.transform, 2);
		GameObject saveWallpaper = Page("WallpaperSaving");
		Button(saveWallpaper, "SaveWallPapers", To(), true);
		// The coin carousel with four items and its BuyCoin button; GuiEventManager holds it.
		GameObject coins = Items("ByCoin", 4, true);
		#endregion

		#region kit, profile, settings and statistics
		MySoccerKit soccerKit = kit.AddComponent<MySoccerKit>();
		soccerKit.balls = Ts("kit ball ", 4);
		soccerKit.wallpapers = Ts("wallpaper ", 4);
		soccerKit.stadiums = Ts("stadium ", 3);
		soccerKit.opponents = Ts("opponent ", 4);
		// Four kit slots at x 0.15, 0.38, 0.62 and 0.85, each with its lock overlay.
		soccerKit.ball = new GUITexture[] { Locked("KitBall", kit.transform, 0.15f) };
		soccerKit.wall = new GUITexture[] { Locked("KitWall", kit.transform, 0.38f) };
		soccerKit.stadium = new GUITexture[] { Locked("KitStadium", kit.transform, 0.62f) };
		soccerKit.opponent = new GUITexture[] { Locked("KitOpponent", kit.transform, 0.85f) };
		foreach (string name in new string[] { "LeftB", "rightB", "LeftS", "rightS", "LeftW", "rightW", "LeftO", "RightO", "RandomisePos", "Facebook", "twiter", "GameCenter", "Achievement" })
		{
			// These take grid places and slide in like buttons but carry a Tap script, not a
			// GUIButton.
			Place(name, kit.transform).gameObject.AddComponent<Tap>();
		}
		Button(kit, "MysoccerBack", To(mainMenu), true);

		// The name field is made last, so it is TextField.instance.
		GUITexture avatarChoice = Gui("avatar", profile.transform, 0.15f, 0.25f, 80, 80);
		ChangeTexture changeTexture = avatarChoice.gameObject.AddComponent<ChangeTexture>();
		changeTexture.avatar = avatarChoice;
		changeTexture.avatar1 = Ts("avatar ", 4);
		changeTexture.textField = new Rect(300, 280, 100, 16);
		// Age takes two digits, nation 12 letters, name 10 letters or digits.
		TextField age = Field(profile, "AgeField", new Rect(150, 225, 120, 16), 2);
		age.numberOnly = true;
		age.isAge = true;
		TextField nation = Field(profile, "NationField", new Rect(150, 250, 120, 16), 12);
		nation.stringOnly = true;
		nation.isNation = true;
		TextField fullName = Field(profile, "NameField", new Rect(150, 200, 120, 16), 10);
		fullName.numberorStringOnly = true;
		fullName.isName = true;
		fullName.isFullname = true;
		foreach (string name in new string[] { "LeftClick", "RightClick", "Ok", "Male", "Female", "Left", "Right" })
		{
			Button(profile, name, To(), false);
		}
		Button(profile, "ContinueGame", To(mainMenu), true);
		Button(profile, "editCancel", To(), true);

		// One screen shared by both toggles; each gets its own live RenderTexture and still image,
		// and its pressed art is named with " off".
		GUITexture screen = Gui("LcdScreen", settings.transform, 0.5f, 0.2f, 240, 160);
		foreach (string name in new string[] { "Volume", "Lcd" })
		{
			GUITexture texture = Place(name, settings.transform);
			Toggle toggle = texture.gameObject.AddComponent<Toggle>();
			toggle.name = name;
			toggle.normalTexture = (Texture2D)texture.texture;
			toggle.pressedTexture = T(name + " off");
			toggle.lcdContent = screen;
			toggle.renderTexture = new RenderTexture();
			toggle.renderTexture.name = "live view";
			toggle.lcdTexture = T("still view");
		}
		Button(settings, "settingCancel", To(), true);
		Button(settings, "RateApplication", To(), false);
		Button(settings, "MoreGamesOnline", To(), false);

		guiTextManager statTexts = statistics.AddComponent<guiTextManager>();
		statTexts.isStatics = true;
		// Thirteen labels; twelve stage icons follow from x 0.05 to 0.93 in steps of 0.08.
		statTexts.guiText = Labels("StatText", statistics.transform, 13);
		TextureManager statTextures = statistics.AddComponent<TextureManager>();
		statTextures.isstas = statTextures.isMenu = statTextures.isCareerInfo = statTextures.istrophy = true;
		statTextures.level = Gui("StatLevel", statistics.transform, 0.1f, 0.3f, 60, 60);
		statTextures.trophy = Gui("StatTrophy", statistics.transform, 0.9f, 0.3f, 60, 60);
		statTextures.texture = new GUITexture[12];
		for (int i = 0; i < 12; i++)
		{
			statTextures.texture[i] = Gui("Stage" + i, statistics.transform, 0.05f + i * 0.08f, 0.1f, 30, 30);
		}
		// Five textures per stage state and three stage marks.
		statTextures.playedLevelTexture = Ts("played ", 5);
		statTextures.currentlyPlayedTexure = Ts("playing ", 5);
		statTextures.notPlayedTexture = Ts("not played ", 5);
		statTextures.isActiveTexture = Ts("stage mark ", 3);
		// Each statistics page gets a 220 by 160 window at (100, 60) with its own flag.
		Window(statistics).isCareerState = true;
		Button(statistics, "MiscInfo", To(misc), true);
		Button(statistics, "Back", To(), true);
		Window(misc).isMiscState = true;
		Button(misc, "Back", To(), true);
		#endregion

		// Done runs for every page only now, after all buttons exist; the carousels were finished
		// inside Items and are not listed.
		foreach (GameObject page in new GameObject[] { mainMenu, career, arcade, regions, loading, careerPlay, penaltyPlay, freeKickPlay, practicePlay, pause, careerOver, penaltyOver, freeKickOver, shop, buy, owned, cantAfford, saveWallpaper, kit, profile, settings, statistics, misc })
		{
			Done(page);
		}

		#region the managers
		GameManager gameManager = controller.AddComponent<GameManager>();
		gameManager.ballsTexture = ballTextures;
		// One career ball in the list; the practice ball stands alone.
		gameManager.FootballPrefabs = new GameObject[] { careerBall };
		gameManager.FootballPrefabs2 = practiceBall;
		gameManager.generationPoint = world.generationPoint.transform;
		gameManager.careerGamePlaypref = careerPlay;
		gameManager.Arcadepenaltyprefab = penaltyPlay;
		gameManager.ArcadefreeGamePlaypref = freeKickPlay;
		gameManager.PracticeGamePlaypref = practicePlay;
		gameManager.AIFirst = world.aiFirst;
		gameManager.AISecond = world.aiSecond;
		gameManager.MainCamera = world.mainCamera;
		controller.AddComponent<EventManager>();
		LevelManager levelManager = controller.AddComponent<LevelManager>();
		levelManager.GoalKeeper = world.keeper.transform;
		levelManager.goalKeeperPos = world.goalKeeperPos;
		// GUIManager starts switched off.
		GUIManager guiManager = Enabled(controller.AddComponent<GUIManager>(), false);
		guiManager.MainCamera = world.mainCamera;
		guiManager.goalpref = goalPopup;
		guiManager.missedpref = Popup("Missed", "MissedImage");
		guiManager.tapprefab = Popup("TapPref", "TapImage");
		guiManager.levelUpPref = levelUp;
		guiManager.leveupTexture = Ts("level up ", 4);
		guiManager.hitPref = Popup("Hit", "level");
		guiManager.hitPopUps = Ts("combo hit ", 5);
		guiManager.highscorepref = Popup("HighScore", "HighScoreImage");
		guiManager.gameovertunePref = Sound("GameOverTune");
		guiManager.gameOvercareerPrefab = careerOver;
		guiManager.gameOverPenaltyPrefb = penaltyOver;
		guiManager.gameOverfreekikPrefb = freeKickOver;
		Achievements achievements = controller.AddComponent<Achievements>();
		achievements.XPachievmnts = Ts("xp award ", 5);
		achievements.xpachiemntPref = Popup("XPAward", "XP");
		achievements.scoreAchiemnt = Ts("score award ", 4);
		achievements.scoreAchievmtPref = Popup("ScoreAward", "score");
		achievements.combohitAchivmnt = Ts("combo award ", 4);
		achievements.combohitPref = Popup("ComboAward", "combo");
		achievements.penltyFrkikAchiemnt = Ts("penalty free kick award ", 4);
		achievements.penFrkikPref = Popup("PenaltyFreeKickAward", "pf");
		SoundManager sounds = controller.AddComponent<SoundManager>();
		sounds.mainBackgroundmusic = new AudioClip("main background music");
		sounds.loadingTune = new AudioClip("loading tune");
		sounds.gameOverTune = new AudioClip("game over tune");
		sounds.ballkickingTune = new AudioClip("ball kick");
		sounds.crowdambienceBGtune = new AudioClip("crowd ambience");
		sounds.crowdgoalCheers = new AudioClip("crowd goal cheers");
		sounds.crowdmissedCheers = new AudioClip("crowd missed");
		sounds.goalPostBallDeflection = new AudioClip("post deflection");
		sounds.popUpsTune = new AudioClip("popup");
		sounds.buttonClick = new AudioClip("button click");
		sounds.achievmntTune = new AudioClip("achievement");
		sounds.ballhitOpponent = new AudioClip("ball hit opponent");
		sounds.crowdAmbienceInsideTV = new AudioClip("crowd inside tv");

		GameObject guiManagerObject = new GameObject("GUI Manager");
		GuiEventManager events = guiManagerObject.AddComponent<GuiEventManager>();
		guiManagerObject.AddComponent<QualityManager>();
		events.walls = Ts("wallpaper ", 4);
		events.level = Ts("badge ", 5);
		events.Menulevel = Ts("menu level ", 5);
		events.levelTrophy = Ts("trophy ", 5);
		events.Avatar = Ts("avatar ", 4);
		events.itemdetails = buy;
		events.equiped = cantAfford;
		events.cantBuy = owned;
		events.wallPaperSaving = saveWallpaper;
		events.BuyCoin = coins;
		events.ball = ballItems;
		events.gamePuse = pause;
		// Cost arrays are as long as their carousels: 3 balls, 2 stadiums, 6 walls, 6 avatars, 3
		// opponents and 4 coin packs.
		events.costofBalls = new int[] { 500, 1000, 2000 };
		events.costOfStadium = new int[] { 800, 1600 };
		events.costofWalls = new int[] { 100, 200, 300, 400, 500, 600 };
		events.costofAvatar = new int[] { 150, 250, 350, 450, 550, 650 };
		events.costofOpponent = new int[] { 700, 1400, 2100 };
		events.CoinsValue = new int[] { 1000, 3000, 5000, 10000 };
		// Lock flags start all false.
		events.lockBallTextureflag = new bool[3];
		events.lockStadiumTextureflag = new bool[2];
		events.lockWallTextureflag = new bool[6];
		events.lockAvatarTextureflag = new bool[6];
		events.lockOpponentTextureflag = new bool[3];
		events.lockCoinTextureFlag = new bool[4];
		events.isvolume = true;
		events.bGMusicPref = Sound("BGMusic");
		events.crowdMusicPref = Sound("CrowdMusic");
		// The page history starts with the main menu.
		events.previousPage.Add(mainMenu);
		// A full-screen 1024 by 768 wallpaper showing the first wall texture.
		events.mainWallpaper = Gui("Wallpaper", null, 0.5f, 0.5f, 1024, 768).gameObject;
		events.mainWallpaper.guiTexture.texture = events.walls[0];

		DataHandler data = controller.AddComponent<DataHandler>();
		data.guiManager = guiManager;
		data.guiEventManager = events;
		// Depth bands 0 and 1 are open from the start.
		data.regionSelection.regionStatus = new bool[] { true, true, false, false, false };
		#endregion

		#region cameras, the kicker's tools and the web page's helpers
		// Flick input lives on the kicker camera, with a comfort zone of 40 and a detection range
		// of 100.
		FlickHandler flick = world.mainCamera.AddComponent<FlickHandler>();
		flick._resHelper = world.mainCamera.AddComponent<ResolutionHelper>();
		flick._eFlickType = eFLICK_TYPE.Throw;
		flick._bFlickEnable = true;
		flick._iComfortZone = 40;
		flick.detectionRange = 100;
		// Found by name, so it relies on BuildWorld having made "Tutorial".
		flick.tutorial = GameObject.Find("Tutorial");

		GameObject gui2 = new GameObject("GUI2");
		gui2.AddComponent<ResizingDefaultSizes>();
		// This second "Main Camera" is not tagged MainCamera; only the kicker's camera carries
		// that tag.
		GameObject guiCamera = Obj("Main Camera", gui2.transform, Vector3.zero);
		guiCamera.AddComponent<Camera>();
		guiCamera.AddComponent<ResizingViewport>();

		// A separate rotating camera at (10, 1, -12).
		GameObject rotation = Obj("CameraRotation", null, new Vector3(10, 1, -12));
		rotation.AddComponent<Camera>();
		rotation.AddComponent<CameraRotation>();

		// Holds the Kongregate, Receiver and FPS scripts.
		GameObject portal = new GameObject("Kongregate");
		portal.AddComponent<Kongregate>();
		portal.AddComponent<Receiver>();
		portal.AddComponent<FPS>();
		#endregion

		// The only page instantiated here; the copy is given the menu's exact name, trailing space
		// included.
		GameObject menu = (GameObject)Object.Instantiate(mainMenu);
		menu.name = "Main Menu ";
		// A full-screen fade on top, at speed 0.02.
		Gui("Fade", null, 0.5f, 0.5f, 1024, 768).gameObject.AddComponent<FedInFedOut>().speed = 0.02f;
	}

	// A shop carousel: evenly spaced items, the centre slot at x 0.575, between scrollTouch's
	// guards (first item left of 0.55, last item right of 0.6), each item with its lock overlay
	// as child 0.
	static GameObject Items(string name, int count, bool isCoin)
	{
		GameObject panel = Page(name);
		scrollTouch scroll = panel.AddComponent<scrollTouch>();
		scroll.isCoin = isCoin;
		scroll.guiTexture = new GUITexture[count];
		scroll.elimentXpos = new float[count];
		// ScalPos sits at the centre slot, x 0.575.
		scroll.ScalPos = new Vector3(0.575f, 0.2f, 0);
		for (int i = 0; i < count; i++)
		{
			// Item i sits at 0.575 + 0.25i: the ball carousel's three sit at 0.575, 0.825 and
			// 1.075, the last off screen to the right.
			scroll.guiTexture[i] = Locked(name + " item " + i, panel.transform, 0.575f + 0.25f * i);
		}
		// A full-width touch strip, 200 pixels tall, at the carousel's height.
		scroll.touchArea = Gui(name + " touch area", panel.transform, 0.5f, 0.2f, 1024, 200);
		scroll.itemdesCription = Gui(name + " description", panel.transform, 0.5f, 0.38f, 300, 30);
		// One description image per item.
		scroll.descriptionImage = Ts(name + " description ", count);
		if (isCoin)
		{
			Button(panel, "BuyCoin", To(), true);
		}
		// Done runs here, so the carousel's own BuyCoin button is counted.
		return Done(panel);
	}

	// A picture sized by its scale, with its lock overlay as its only child.
	static GUITexture Locked(string name, Transform parent, float x)
	{
		GUITexture picture = Gui(name, parent, x, 0.2f, 0, 0);
		// With a zero pixel inset, the scale sets the size: 0.06 by 0.08 of the screen.
		picture.transform.localScale = new Vector3(0.06f, 0.08f, 0);
		// The lock overlay is child 0, at the picture's place.
		GUITexture overlay = Gui("lock", picture.transform, x, 0.2f, 0, 0);
		overlay.transform.localScale = Vector3.one;
		return picture;
	}

	static TextField Field(GameObject page, string name, Rect at, int maxLetter)
	{
		TextField field = Obj(name, page.transform, Vector3.zero).AddComponent<TextField>();
		field.myskin = new GUISkin();
		field.Pos = at;
		field.maxLetter = maxLetter;
		// One font serves all three device sizes.
		field.ipadFont = field.ipodFont = field.ipad3Font = new Font("field font");
		return field;
	}

	static GUICompnent Window(GameObject page)
	{
		GUICompnent window = page.AddComponent<GUICompnent>();
		window.myskin = new GUISkin();
		window.windowStart = new Rect(100, 60, 220, 160);
		return window;
	}
}
