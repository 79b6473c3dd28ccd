/*
 * Detects a click on this GUITexture: the press must begin and end over it. On release it calls
 * MySoccerKit.ChangeTexture with this GameObject's name. On iPhone only single-touch input is
 * handled; elsewhere the left mouse button is used.
 */
using UnityEngine;

public class Tap : MonoBehaviour {
public bool tapOnce;	
bool isBeingPressed;
public GUIButtonAnimation guiButtonAnimation;
private bool beginPressed;
Vector3 mouseUpdate;
void Start()
{
	guiButtonAnimation = 	GetComponent("GUIButtonAnimation") as GUIButtonAnimation;
}

	void Update()
	{
			if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if(Input.touchCount == 1) 
				{					
					for(int i=0; i< Input.touchCount;++i)
					{
						Touch touch = Input.GetTouch(i);
						if(touch.phase == TouchPhase.Began)
						{
							// The viewport's horizontal offset is converted to pixels and
							// subtracted before HitTest. For example, x 0.126 on a 1280-pixel
							// screen shifts the point by about 161 pixels.
							mouseUpdate =  new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x*Screen.width ,touch.position.y,0);
							if(guiTexture.HitTest(mouseUpdate,Camera.main))
							{
								beginPressed = true;
							}
						}
						else if(touch.phase == TouchPhase.Ended)
						{
							mouseUpdate =  new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x*Screen.width ,touch.position.y,0);
							if(guiTexture.HitTest(mouseUpdate,Camera.main) && beginPressed)
							{
								isBeingPressed = true;
								MySoccerKit.instance.ChangeTexture(this.name);
							}							
							// Every release clears beginPressed, so a later release without a new
							// press over the button does nothing.
							beginPressed = false;
						}											
					}
				}
			}
				else if(Input.GetMouseButtonDown(0))
				{
					mouseUpdate = new Vector3(Input.mousePosition.x  - ResizingViewport.instance.tempRect.x*Screen.width,Input.mousePosition.y,0);
					if(guiTexture.HitTest(mouseUpdate,Camera.main))
					{
							beginPressed = true;
					}
				
				}
				else if(Input.GetMouseButtonUp(0))
				{
				
					mouseUpdate = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x*Screen.width ,Input.mousePosition.y,0);
					if(guiTexture.HitTest(mouseUpdate,Camera.main) && beginPressed)
					{
					isBeingPressed =true;
					MySoccerKit.instance.ChangeTexture(this.name);
					}
					beginPressed = false;
				}
	}
	/// <summary>
	/// Set to true on each completed click and never cleared in this class; only the setter resets
	/// it.
	/// </summary>
	public bool IsBeingPressed
	{
	set{
		isBeingPressed = value;
		}
	get
	{
		return isBeingPressed;
	}
	
	}
}
