/*
 * Runs a two-state image button that flips between normalTexture and pressedTexture on each tap or
 * click. Each press fires the action chosen by its name string. Start sets the first image from
 * GuiEventManager's volume or LCD flag. Update hit-tests input while no PageAnimation transition
 * is running, and Event performs the ball, volume or LCD switch. Event runs before the image
 * flips, so it sees the image from before the press.
 */
using UnityEngine;

public class Toggle : MonoBehaviour {
public GUITexture lcdContent;
	public static Toggle instance;
	public RenderTexture renderTexture;
	public Texture2D lcdTexture;
	public string name;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	public bool tapOnce;

	void Awake()
	{
		instance=this;
		// Looked up by type name string, so the result is null when no component of that name is
		// attached.
		guiButtonAnimation=(GUIButtonAnimation)GetComponent("GUIButtonAnimation");
	}
	private bool isBeingPressed=false;
	public GUIButtonAnimation guiButtonAnimation;
	private Vector3 mouseUpdate;
	void Start () {
		// When volume is off the button shows pressedTexture, so the image tracks the stored mute
		// state.
		if(name=="Volume")
		{
			if(!GuiEventManager.instance.isvolume)
			{
				guiTexture.texture=pressedTexture;
			}
			else
			{
				guiTexture.texture=normalTexture;
			}
		}
		if(name=="Lcd")
		{
			if(GuiEventManager.instance!=null)
			{
			if(GuiEventManager.instance.isLcdOn)
			{
				guiTexture.texture=normalTexture;
				
				lcdContent.guiTexture.texture=renderTexture;
			}
			else
			{
				guiTexture.texture=pressedTexture;
				lcdContent.guiTexture.texture=lcdTexture;
			}
			}
		}
	}
	public bool IsBeingPressed
	{
		get{return isBeingPressed;}
		set{isBeingPressed=value;}
	}
	void Update () {
	if(Application.platform==RuntimePlatform.IPhonePlayer)
	{
	// Only a single touch is handled; with two or more fingers down, nothing happens that frame.
	if(Input.touchCount==1)
	{
	
	for(int i=0;i<Input.touchCount;i++)
	{
	
	Touch touch=Input.GetTouch(i);
	
	if(touch.phase==TouchPhase.Began)
	{
		PageAnimation pageAnimation=gameObject.GetComponent<PageAnimation>();

	
		if (pageAnimation != null) // if PageAnimation component is there
		{
			if (pageAnimation.incoming || pageAnimation.outgoing)  // if any effect is running
						return; 
		
		}
		// Touch x is shifted left by tempRect.x as a fraction of screen width before the hit test.
		// With tempRect.x 0.1 on a 1024-pixel screen, 102.4 pixels are subtracted.
		if(guiTexture.HitTest(new Vector3(touch.position.x-ResizingViewport.instance.tempRect.x*Screen.width,touch.position.y,0),Camera.main))
		{
			
			if(guiTexture.texture==normalTexture)
			{
				
			Event(name);
			guiTexture.texture=pressedTexture;
			
			}
			else
			{
				Event(name);
				guiTexture.texture=normalTexture;
				
				}
	
		}
	}
	}
	
	
	
	}}
	else if(Input.GetMouseButtonDown(0))
	{
			// This mouse path runs only off iPhone, because the else belongs to the platform
			// check. It repeats the touch logic with the same offset.
			mouseUpdate=new Vector3(Input.mousePosition.x-ResizingViewport.instance.tempRect.x*Screen.width,Input.mousePosition.y,0);
			PageAnimation pageAnimation=gameObject.GetComponent<PageAnimation>();
			
			
			if (pageAnimation != null) // if PageAnimation component is there
			{
				if (pageAnimation.incoming || pageAnimation.outgoing)  // if any effect is running
					return; 
				
			}
			if(guiTexture.HitTest(mouseUpdate,Camera.main))
			{
				if(guiTexture.texture==normalTexture)
				{
					Event(name);
					guiTexture.texture=pressedTexture;
					
				}
				else
				{
					Event(name);
					guiTexture.texture=normalTexture;
					
				}
				
				}
			else if(name=="ChangeBall")
			{
			if(guiTexture.texture==pressedTexture)
				{
				}

			}
	}
	}
	public void Event(string name)
	{
		if(name=="ChangeBall")
		{
			BallSelection ballselect=GameObject.Find("Football").GetComponent<BallSelection>();
			if(ballselect==null)
			{
				Debug.Log("Toggle Button ball Selection null reference");
				return;
			}
			// Reads the image from before the flip. Normal grows the ball from 0 to maxRadius and
			// enables BallSelection; pressed shrinks it back. Either animation is skipped while
			// isButtonAnimActive is already true.
			if(guiTexture.texture==normalTexture)
			{
				if(!ballselect.isButtonAnimActive)
				{
					
					ballselect.isButtonAnimActive=true;
					ballselect.enabled=true;
					StartCoroutine(ballselect.ObjectAnimation(0,ballselect.maxRadius,true));//Ball scale animation from initial scale to max scale 
				}
			}
			else if(guiTexture.texture==pressedTexture)
			{
				if(!ballselect.isButtonAnimActive)
				{
					{
						ballselect.isButtonAnimActive=true;
						StartCoroutine(ballselect.ObjectAnimation(ballselect.maxRadius,0,false));//Ball scale animation from max scale to initial scale 
				}
				}

			}
		}
		if(name=="Volume")
		{
			// Volume and LCD keep their state in GuiEventManager, not in the image. Each call
			// inverts the stored flag and applies it: listener volume 0 or 1, or CameraRotation
			// enabled with the live render texture instead of lcdTexture.
			if(GuiEventManager.instance.isvolume)
			{
				GuiEventManager.instance.isvolume=false;
				AudioListener.volume=0.0f;
			}
			else
			{
				AudioListener.volume=1.0f;
				GuiEventManager.instance.isvolume=true;
			}
		}
		if(name=="Lcd")
		{
			if(GuiEventManager.instance.isLcdOn)
			{
				GuiEventManager.instance.isLcdOn=false;
				CameraRotation.instance.enabled=false;
				lcdContent.guiTexture.texture=lcdTexture;
				
			}
			else
			{
				GuiEventManager.instance.isLcdOn=true;
				CameraRotation.instance.enabled=true;
				lcdContent.guiTexture.texture=renderTexture;
			}
		}
	}
}
