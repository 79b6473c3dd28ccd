// Stand-in for the iOS native plugin ScreenShot_CS, which saves a picture to the photo album.
using UnityEngine;

public static class ScreenShot_CS
{
	public static void Capture(Texture2D texture, string name) { Debug.Log("[ScreenShot_CS] Capture " + name); }
}
