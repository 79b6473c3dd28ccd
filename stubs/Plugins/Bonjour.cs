// Stand-in for the iOS native plugin Bonjour (Game Center, in-app purchase, app rating, more games,
// social links). Each call is logged. A purchase answers unpaid, as the native side does when no
// payment goes through; only a test's own call may set paid.
using UnityEngine;

public static class Bonjour
{
	// Whether a purchase answers paid. Only tests set it.
	public static bool paid;

	public static void AddCoins(int index, string action, string title)
	{
		Debug.Log("[Bonjour] AddCoins " + index + " " + action + " " + title);
		GameObject.Find("GUI Manager").SendMessage("Receiver", paid ? "true" : "false");
	}
	public static void rateApp() { Debug.Log("[Bonjour] rateApp"); }
	public static void moreGames() { Debug.Log("[Bonjour] moreGames"); }
	public static void submitScore(int board, int score) { Debug.Log("[Bonjour] submitScore " + board + " " + score); }
	public static void updateAchievement(string id) { Debug.Log("[Bonjour] updateAchievement " + id); }
	public static void showExternalCall(int link) { Debug.Log("[Bonjour] showExternalCall " + link); }
}
