/*
 * Draws a ring of ball choices around this object's screen position and puts the chosen texture on
 * it. Awake fixes a width-scaled maximum radius and Start caches the screen point. OnGUI lays out
 * the entries, overlays locks from GuiEventManager flags and reads clicks. Only ObjectAnimation
 * changes radius and alpha, and a closing run disables the component.
 */
using UnityEngine;
using System.Collections;

public class BallSelection : MonoBehaviour 
{
	public Transform target ;
	public float maxRadius ;
	public Texture2D[] Balls ;
	public Texture2D[] ballsTexture ;
	public Texture2D[] textImage ;
	public Vector2[] texturePos ;
	public Texture2D lockTexture;
	public bool isButtonActive = true;
	public bool isButtonAnimActive ;

	Vector2 screenPos ;
	private float radius ;
	Color uiColor ;
	float currentWidth ;
	float currentHeight ;
	
	void Awake()
	{
		currentWidth = Screen.width ;
		currentHeight = Screen.height ;
		// The ring scales against a 1024-pixel width: width 768 gives 112.5, and wider screens
		// stay at 150.
		maxRadius = 150 * currentWidth/ 1024 ;
		if(Screen.width > 1024)
		{
		maxRadius =150 ;
		}
	}
	void Start () 
	{
		target = transform ;

		uiColor = GUI.color ;
		screenPos = Camera.main.WorldToScreenPoint(target.position);
	}

	void OnGUI()
	{
		GUI.color = uiColor ;

		for(int i = 0 ;i<texturePos.Length;i++)
		{
			// Entry i sits at i*50+15 degrees, so entry 0 is at 15° and entry 1 at 65°. Positions
			// are in bottom-up screen space.
			texturePos[i].x = screenPos.x + (currentWidth/1024)*(radius * Mathf.Cos(Mathf.Deg2Rad * (i*50 +15))) ;
			texturePos[i].y = screenPos.y + (currentWidth/1024)*(radius * Mathf.Sin(Mathf.Deg2Rad * (i*50 +15))) ;
			// GUI rects have a top-left origin, so y is flipped with currentHeight.
			Rect rect = new Rect(texturePos[i].x - Balls[i].width *currentWidth/1024/ 2, currentHeight -texturePos[i].y -Balls[i].width *currentWidth /1024/2 ,Balls[i].width *currentWidth/1024,Balls[i].width *currentWidth/1024) ;
			GUI.DrawTexture(rect,Balls[i],ScaleMode.StretchToFill,true,10f) ;
			if(i >0)
			{
				// Entry i reads flag i-1, so entry 0 is never locked.
				if(!GuiEventManager.instance.lockBallTextureflag[i-1])
				{
				GUI.DrawTexture(rect,lockTexture,ScaleMode.StretchToFill,true,10f) ;
				}
			}
			rect = new Rect(texturePos[i].x - textImage[i].width*(currentWidth/1024)/2, currentHeight - texturePos[i].y + Balls[i].width * (currentWidth/1024)/2  , textImage[i].width *(currentWidth/1024), textImage[i].height*currentWidth /1024) ;

		
		GUI.DrawTexture(rect,textImage[i],ScaleMode.StretchToFill,true,10f) ;
		}
		if(isButtonActive && Input.GetMouseButtonDown(0))
		{
			int index=-1;
			for(int i = 0 ;i<texturePos.Length;i++)
			{
			// Hits use a centred square half the drawn size, in the same bottom-up space as
			// mousePosition.
			Rect rect = new Rect(texturePos[i].x - Balls[i].width *(currentWidth/1024)/ 4, texturePos[i].y - Balls[i].width *(currentWidth/1024)/ 4,Balls[i].width *(currentWidth/1024)/2,Balls[i].width *(currentWidth/1024)/2) ;
				if(rect.Contains(Input.mousePosition))
				{
					index = i;
					break;
				}
			}
			// A click on neither an entry nor the Toggle closes the ring. A click on the Toggle
			// alone falls into else and changes nothing.
			if(index == -1 && !Toggle.instance.guiTexture.HitTest(Input.mousePosition,Camera.main))
			{
				StartCoroutine(ObjectAnimation(maxRadius,0,false));
				Toggle.instance.guiTexture.texture = Toggle.instance.normalTexture;
			}
			else 
			{
					if(index >= 1 && GuiEventManager.instance.lockBallTextureflag[index-1])
					{
						target.renderer.material.SetTexture("_MainTex", ballsTexture[index]);
						FlickHandler.instance.ballIndex = index;
						StartCoroutine(ObjectAnimation(maxRadius,0,false));
						Toggle.instance.guiTexture.texture = Toggle.instance.normalTexture;
					}
					if(index == 0)
					{
						target.renderer.material.SetTexture("_MainTex", ballsTexture[index]);
						FlickHandler.instance.ballIndex = index;
						StartCoroutine(ObjectAnimation(maxRadius,0,false));
						Toggle.instance.guiTexture.texture = Toggle.instance.normalTexture;
					}
					
			}
		}
	}
	
	public IEnumerator ObjectAnimation(float startRadius ,  float targetRadius , bool isInComing)
	{
		radius = startRadius ;
		uiColor.a = startRadius /100 ;
			startRadius = Mathf.MoveTowards(startRadius , targetRadius , 10) ;
			// Each call shows startRadius, then restarts one frame later 10 closer, so 150 to 0
			// runs for 16 frames.
			if(radius.Equals(targetRadius))
			{

				if(!isInComing)
				{
					this.enabled = false ;
					isButtonActive = false ;
				}
				else
				{
					isButtonActive = true ;
				}
				isButtonAnimActive = false ;
				radius = targetRadius ;
			}
			else
			{
				yield return new WaitForEndOfFrame() ;
				StartCoroutine(ObjectAnimation(startRadius,targetRadius , isInComing)) ;
			}
	}
}
