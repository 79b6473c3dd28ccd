/*
 * Links the game to the Kongregate browser API. On Start, the first instance asks the page's
 * JavaScript to start the API and to call OnKongregateAPILoaded on this GameObject. That callback
 * fills the static user fields and sets isKongregate. Until it runs, SubmitStatistic sends
 * nothing. OnGUI can show those fields when debug is on.
 */
using System;
using UnityEngine;

public class Kongregate : MonoBehaviour
{
	private static Kongregate instance;

	private bool isSingletonCreated;

	public static bool isKongregate;

	public static int userId;

	public static string username = "Alex";

	public static string gameAuthToken = string.Empty;

	private bool debug;

	private void Awake()
	{
		if (!this.isSingletonCreated)
		{
			UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
			this.isSingletonCreated = true;
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void Start()
	{
		if (Kongregate.instance == null)
		{
			// The guard makes this a no-op outside a page that defines kongregateUnitySupport; the
			// GameObject's name is passed so the reply reaches this object.
			Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){kongregateUnitySupport.initAPI('" + base.gameObject.name + "', 'OnKongregateAPILoaded');};");
			Kongregate.instance = this;
		}
	}

	/// <summary>
	/// Expects "id|name|token", so "42|player|abc" gives userId 42, username "player" and token
	/// "abc"; a non-numeric id makes int.Parse throw before username or token are set.
	/// </summary>
	private void OnKongregateAPILoaded(string userInfoString)
	{
		Kongregate.isKongregate = true;
		string[] userInfo = userInfoString.Split('|');
		Kongregate.userId = int.Parse(userInfo[0]);
		Kongregate.username = userInfo[1];
		Kongregate.gameAuthToken = userInfo[2];
	}

	/// <summary>
	/// Draws a 256-pixel-wide box ending at the horizontal centre of the screen.
	/// </summary>
	private void OnGUI()
	{
		if (this.debug)
		{
			GUILayout.BeginArea(new Rect(Screen.width / 2 - 256, 0f, 256f, 256f));
			GUILayout.Label(Kongregate.isKongregate.ToString(), new GUILayoutOption[0]);
			GUILayout.Label(Kongregate.userId.ToString(), new GUILayoutOption[0]);
			GUILayout.Label(Kongregate.username, new GUILayoutOption[0]);
			GUILayout.Label(Kongregate.gameAuthToken, new GUILayoutOption[0]);
			GUILayout.EndArea();
		}
	}

	/// <summary>
	/// Calls are dropped until the API callback has set isKongregate.
	/// </summary>
	public static void SubmitStatistic(string stat, float val)
	{
		if (Kongregate.isKongregate)
		{
			Application.ExternalCall("kongregate.stats.submit", new object[]
			{
				stat,
				val
			});
		}
	}
}
