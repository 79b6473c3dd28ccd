/*
 * Computes the UI scale ratio from the screen size against the reference resolution, and each
 * frame sets this camera's normalised viewport rect, centring a reference-width area for plain
 * screens.
 */
using UnityEngine;

public class ResizingViewport : MonoBehaviour
{
	public static ResizingViewport instance;
	public Rect tempRect;
	public float ratio;
	public  bool isTooWide= false;
	public bool isMenu;
	public bool isGameplay;
	
	float width;
	float height;	
	void Awake ()
	{
		instance = this;
		width = Screen.width;
		height = Screen.height;
		// The ratio is the smaller of the width and height scales. For example, 1280 x 720 gives
		// 3.0 and 2.25, so 2.25 is used and isTooWide is set.
		ratio = width / ResizingDefaultSizes.Instance.DefaultResolutionWidth;
		if(ratio > (height/ResizingDefaultSizes.Instance.DefaultResolutionHeight))
		{
			ratio = height/ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			isTooWide = true;
		}
	}

	void Update ()
	{
		width = Screen.width;
		height = Screen.height;
		// Update recomputes the ratio from height alone, replacing the Awake value.
		ratio = height/ResizingDefaultSizes.Instance.DefaultResolutionHeight;
		// Viewport width fraction: at 1280 x 720, 426 × 2.25 / 1280 ≈ 0.749, and the non-menu
		// branch then centres it with x ≈ 0.126.
		tempRect.width = ((ResizingDefaultSizes.Instance.DefaultResolutionWidth)*ratio/width);
		if(isMenu)
		{
			tempRect.height = 1;
	 		tempRect.x = 0;	
	 		tempRect.y = 0;
		}
			else if(isGameplay)
		{
		tempRect.height = 1;
		tempRect.x = 0;	
		tempRect.y = 0;
		tempRect.width = 1;
		// Gameplay uses the full screen; the component disables itself after this single frame,
		// and the rect is still assigned below.
		enabled = false;
		}
		else
		{	
	 		tempRect.height = 1;
	 		tempRect.x = ((1-tempRect.width)/2);	
	 		tempRect.y = 0.0f;	   
		}
		if (camera.rect != tempRect) {
		camera.rect = tempRect;			
		}
		
	}
}
