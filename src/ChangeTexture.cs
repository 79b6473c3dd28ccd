/*
 * Edits a string in a scaled text field and steps an avatar GUITexture through four images,
 * keeping GuiEventManager.avatarIndex matched to the shown image.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour 
{
	public GUIStyle mystyl;
	public GUITexture avatar;
	public Texture2D[] avatar1;
	public GUITexture player;
	public static int count;

	public string stringToEdit = " ";
	public Rect textField ;

	void Start()
	{

	}

	void Update () 
	{

	}
	
	void OnGUI()
	{
		// The rect is scaled by ResizingViewport.ratio, and input stops at 25 characters.
		stringToEdit = GUI.TextField(new Rect(textField.x * ResizingViewport.instance.ratio,textField.y * ResizingViewport.instance.ratio, 
		                                      textField.width* ResizingViewport.instance.ratio, textField.height* ResizingViewport.instance.ratio), stringToEdit, 25,mystyl);
	}

	public void SetTexture(string name)
	{
		if(name == "RightClick")
		{
			// The index stays within 0..3. From 2, a right click shows image 3 and stores 3; at 3
			// it reshows image 3 without moving.
			if(GuiEventManager.instance.avatarIndex<=2)
			{
				avatar.guiTexture.texture=avatar1[GuiEventManager.instance.avatarIndex+1];
				GuiEventManager.instance.avatarIndex++;
			}
			else
			{
				avatar.guiTexture.texture=avatar1[3];
			}
		}
		
		if(name == "LeftClick")
		{
			if(GuiEventManager.instance.avatarIndex>=1)
			{
				avatar.guiTexture.texture=avatar1[GuiEventManager.instance.avatarIndex-1];
				GuiEventManager.instance.avatarIndex--;
			}
			else
			{
				avatar.guiTexture.texture=avatar1[0];
			}
		}
	}
}

[System.Serializable]
public class CustomTextField {
	public string name;
	public int maxLetter;
	public Rect pos;
	public string stringToEdit = " ";
	void OnGUI()
	{
	}
}
