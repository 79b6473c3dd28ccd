using UnityEngine;

/// <summary>
/// The safe-mode scene, written as code: the pitch and the managers the demo loop needs, a ball at
/// rest in front of the kicker's camera, and the debug helpers.
/// </summary>
public static class SafeModeScene
{
	public static void Load()
	{
		Engine.Start(Build);
	}

	static void Build()
	{
		MainScene.World world = MainScene.BuildWorld();
		// The demo ball waits without gravity until the loop launches it.
		GameObject prefab = MainScene.Ball("Football");
		prefab.rigidbody.isKinematic = true;
		prefab.rigidbody.useGravity = false;
		Engine.Prefab(prefab);
		GameManager gameManager = world.gameController.AddComponent<GameManager>();
		gameManager.ballsTexture = MainScene.Ts("ball ", 4);
		gameManager.FootballPrefabs = new GameObject[] { prefab };
		gameManager.generationPoint = world.generationPoint.transform;
		gameManager.AIFirst = world.aiFirst;
		gameManager.AISecond = world.aiSecond;
		gameManager.MainCamera = world.mainCamera;
		world.gameController.AddComponent<EventManager>();
		LevelManager levelManager = world.gameController.AddComponent<LevelManager>();
		levelManager.GoalKeeper = world.keeper.transform;
		levelManager.goalKeeperPos = world.goalKeeperPos;
		world.gameController.AddComponent<GUIManager>().enabled = false;
		world.mainCamera.AddComponent<FlickHandler>().tutorial = GameObject.Find("Tutorial");
		// No menus here: the flick reads the kicker's camera script through the GUI manager,
		// and that script stays off, so nobody can kick.
		GuiEventManager events = new GameObject("GUI Manager").AddComponent<GuiEventManager>();
		events.enabled = false;
		events.cam = world.mainCamera.GetComponent<camera>();

		GameObject safeMode = new GameObject("SafeMode");
		SafeMode loop = safeMode.AddComponent<SafeMode>();
		loop.footballsafeMode = (GameObject)Object.Instantiate(prefab, world.generationPoint.transform.position, Quaternion.identity);
		loop.goalPost = world.net.transform;
		loop.angleAlpha = 10;

		GameObject debug = new GameObject("Debug");
		debug.AddComponent<GameStates>();
		debug.AddComponent<test>();
		debug.AddComponent<scrollview>();
		debug.AddComponent<FpsCounter>();
	}
}
