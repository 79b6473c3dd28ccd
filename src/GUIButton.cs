/*
 * Treats a tap on this GUITexture as a press only when it starts and ends inside it, and exposes
 * that through IsBeingPressed. Input is ignored until GuiEventManager.fedinFedOut is set. iPhone
 * reads touches and other platforms read the mouse, both shifted by the viewport offset before hit
 * testing.
 */
using UnityEngine;

public class GUIButton : MonoBehaviour
{
	public string name;
	public GameObject[] prefabCreate;
	public GameObject[] prefabDelete;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	public bool tapOnce;
	
	private bool isBeingPressed;
	private bool beginPressed;

	public GUIButtonAnimation guiButtonAnimation;
	/// <summary>
	/// Holds the last GUIButton whose Awake ran.
	/// </summary>
	public static GUIButton instance;
	Vector3 updatedMousePos ;

	void Awake(){
		guiButtonAnimation = GetComponent("GUIButtonAnimation") as GUIButtonAnimation;
	instance = this;
		}

	void Update ()
	{
			
		if(GuiEventManager.instance.fedinFedOut)
			{

			if(Application.platform == RuntimePlatform.IPhonePlayer){

			// Only frames with exactly one touch are read, so the loop body runs once.
			if(Input.touchCount == 1)
			{
				int i =0 ;
				for (i = 0; i < Input.touchCount; i++) 
				{

					Touch touch = Input.GetTouch (i);

					if(touch.phase == TouchPhase.Began)
					{
						// The shift is tempRect.x times the screen width: an offset of 0.1 on a
						// 1000-pixel screen subtracts 100.
						if (guiTexture.HitTest (new Vector3 (touch.position.x - ResizingViewport.instance.tempRect.x*Screen.width, touch.position.y, 0), Camera.main)) 
					{
					updatedMousePos = new Vector3 (touch.position.x- ResizingViewport.instance.tempRect.x*Screen.width, touch.position.y, 0);

					beginPressed=true;
					guiTexture.texture = pressedTexture;
					}
					}
						else if(touch.phase == TouchPhase.Ended)
					{

				updatedMousePos = new Vector3 (touch.position.x- ResizingViewport.instance.tempRect.x*Screen.width, touch.position.y, 0);
			// A release counts only if the press began here. Releasing elsewhere cancels the press
			// and restores the normal texture.
			if(guiTexture.HitTest(updatedMousePos, Camera.main)&&beginPressed)
					{

					guiTexture.texture = pressedTexture;
					isBeingPressed=true;
					beginPressed =false;

					}
			else
			{
				if(beginPressed){
				beginPressed =false;

					isBeingPressed=false;

					guiTexture.texture = normalTexture;

					}

			}
					}
			}
			}

		}else{
			
		if(Input.GetMouseButtonDown(0))

		{

				if(guiTexture.HitTest(new Vector3(Input.mousePosition.x- ResizingViewport.instance.tempRect.x*Screen.width, Input.mousePosition.y, 0), Camera.main)){
				
					updatedMousePos = new Vector3 (Input.mousePosition.x- ResizingViewport.instance.tempRect.x*Screen.width, Input.mousePosition.y, 0);
					beginPressed=true;
					guiTexture.texture = pressedTexture;

				}
		}
		else if(Input.GetMouseButtonUp(0))

		{
				updatedMousePos = new Vector3 (Input.mousePosition.x- ResizingViewport.instance.tempRect.x*Screen.width, Input.mousePosition.y, 0);
				if(guiTexture.HitTest(updatedMousePos, Camera.main)&&beginPressed)
				{
			isBeingPressed=true;
				
			guiTexture.texture = pressedTexture;
					
					beginPressed =false;

			}
			else
			{
				if(beginPressed){
				beginPressed =false;
					
					isBeingPressed=false;
			
				guiTexture.texture = normalTexture;
			
					// Only the mouse path resets clickedLayer on a cancelled press.
					GuiEventManager.instance.clickedLayer = 0;
				

				}

			}
		}
			}

		}

	}

	public bool IsBeingPressed
	{
		get { return isBeingPressed; }
		set { isBeingPressed = value; }
	}
}
