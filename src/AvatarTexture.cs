/*
 * Flags the viewport as a menu, then each frame shows the selected avatar texture and the player's
 * full name from GuiEventManager.
 */
using UnityEngine;

public class AvatarTexture : MonoBehaviour {

	public GameObject mainmenu;
	public GUIText playerName;
	void Start () {
		ResizingViewport.instance.isMenu = true;
	}
	
	// Update is called once per frame
	void Update () {
		guiTexture.texture = GuiEventManager.instance.Avatar[GuiEventManager.instance.avatarIndex];

		playerName.text = GuiEventManager.instance.player.FullName;
	}
}
