using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the game the way the host does: a new start of MainScene on a 1024 x 768 device, then
/// taps, swipes, keys and waits. What the game logs is kept for the checks.
/// </summary>
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Tester
{
	public static readonly List<string> log = new List<string>();

	public static string NewSave()
	{
		string file = Path.Combine(Path.GetTempPath(), "freekick-" + System.Guid.NewGuid() + ".prefs");
		return file;
	}

	public static void Start(string save = null, bool web = false, int seed = 1, int width = 1024, int height = 768)
	{
		Screen.width = width;
		Screen.height = height;
		Application.platform = web ? RuntimePlatform.WindowsWebPlayer : RuntimePlatform.IPhonePlayer;
		Input.touchSupported = !web;
		Engine.frameLength = 1 / 60f;
		AudioListener.volume = 1;
		Random.InitState(seed);
		Bonjour.paid = false;
		log.Clear();
		Debug.output = log.Add;
		PlayerPrefs.UseFile(save ?? NewSave());
		MainScene.Load();
		Wait(1);
	}

	public static void Wait(float seconds) { Engine.Run(seconds); }

	// A tap on a text field, then the keys one a frame.
	public static void Type(Vector2 field, string text)
	{
		Device.Tap(field);
		GUI.Type(text);
		while (GUI.keysWaiting > 0) Engine.Step();
		Engine.Step();
	}

	public static void Click(string name, float settle = 0.5f)
	{
		Device.Tap(name);
		Wait(settle);
	}

	public static bool Shows(string name) { return Device.Find(name) != null; }

	public static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	public static GameObject Ball { get { return GameObject.Find("Football"); } }

	// The ball's spot on screen, as the kicker sees it.
	public static Vector2 BallOnScreen { get { return Camera.main.WorldToScreenPoint(Ball.transform.position); } }

	/// <summary>An upward swipe from the ball to a point beside it, then the shot plays out.</summary>
	public static void Shoot(float sideways, float up = 210, float settle = 0)
	{
		Vector2 from = BallOnScreen;
		Device.Drag(from, from + new Vector2(sideways, up));
		Wait(settle);
	}

	/// <summary>Swipes so the ball heads for a point on the pitch, by the flick's own aiming rule.</summary>
	public static void ShootAt(Vector3 world, float up = 210, float settle = 0)
	{
		Transform view = Camera.main.transform;
		Vector3 target = view.InverseTransformPoint(world), ball = view.InverseTransformPoint(Ball.transform.position);
		Vector3 flat = view.position;
		flat.y = 0;
		float nx = (target.x - ball.x) / (target.z - ball.z) * (99.7f + flat.magnitude) / 76.75f;
		Shoot(Screen.width / 2 * (1 + nx) - BallOnScreen.x, up, settle);
	}

	public static bool Ended { get { return Shows("Home"); } }

	/// <summary>A shot at a point, a tap to skip the camera's follow, then the next ball (or the end).</summary>
	public static void Play(Vector3 at, float up = 210)
	{
		GameObject ball = Ball;
		ShootAt(at, up);
		Wait(1.7f);
		NextBall(ball);
	}

	public static void NextBall(GameObject shot)
	{
		Device.Tap(new Vector2(700, 120));
		for (int i = 0; i < 300 && (Ball == shot || !Camera.main) && !Ended; i++) Wait(0.1f);
		Wait(0.2f);
	}

	// Where the posts stand, and a spot inside each corner of the goal.
	public static readonly Vector3 LeftCorner = new Vector3(-2.2f, 0, 0), RightCorner = new Vector3(2.2f, 0, 0);
	public static readonly Vector3 Wide = new Vector3(8, 0, 0), Post = new Vector3(3.6f, 0, 0), Keeper = new Vector3(0, 0, 0);

	/// <summary>Saved data as a finished earlier run would have left it.</summary>
	public static string SavedProfile(params string[] keysAndValues)
	{
		string save = NewSave();
		Start(save);
		for (int i = 0; i + 1 < keysAndValues.Length; i += 2) PlayerPrefs.SetString(keysAndValues[i], keysAndValues[i + 1]);
		return save;
	}

	public static void StartMatch(string menu, string mode)
	{
		Click(menu);
		Click(mode, 2.5f);
		Click("TaptoPlay", 1);
	}
}
