/*
 * Drives tutorial hint motion chosen by GameManager.instance.tutorialCounter. Start fades the
 * texture in fully and centres an arc above the ball's screen position. In OnGUI, step 1 floats
 * the GUITexture upward while fading it, then resets it. Steps 2 and 3 hide it and walk an angle
 * around one or two circular arcs to compute a point in GUI coordinates. OnGUI can run several
 * times per frame, and each call advances the motion by Time.deltaTime.
 */
using UnityEngine;

public class TextureScrpt : MonoBehaviour {
	
	public Texture2D mytexture;
	
	public GUITexture tex;
	
	private  float deltaX; 
	
	private  float deltaY; 
	
	private Transform target;
	
	private Rect rect;
	
	private Vector3 initialPos;
	private Vector3 center;
	
	private float startTime;
	
	private Vector2 center1;
	
	private int radius1;
	
	private int radius2;
	private Vector2 center2;
	
	bool isArc2Activated;
	
	private float angle =  270.0f;
	
	public static TextureScrpt instance = null;
	
	
	// Use this for initializationS
	void Start () {
		
		instance = this;
		initialPos = transform.position;
	
		Color color = tex.color;

		color.a = 1.0f;

		//gui texture color that texture will be drawn.
		tex.color = color;
		
		//deltaX is a level sprite location
	    deltaX = 210* Screen.width/1024f;
		
		//deltaY is a level sprite location
		deltaY = 110* Screen.height/768f;
		
		
		//the ball's world position converted to screen coordinates
		Vector3 screenPos = Camera.main.WorldToScreenPoint(EventManager.instance.footBall.transform.position);
		angle = 270.0f;
		radius1 = 150;
		center1.x = screenPos.x;
		// WorldToScreenPoint measures y up from the bottom while GUI y runs down from the top,
		// hence Screen.height - y; the centre then sits radius1, scaled to the screen height,
		// above the ball. On a 768-high screen, angle 270 gives center1 + 150·(cos(-270°),
		// sin(-270°)) = center1 + (0, 150), which is the ball itself.
		center1.y = Screen.height - screenPos.y - radius1 * Screen.height/768f;
	}
	
	void OnGUI()
	{
		
		Vector2 temp;
		Vector2 hand ;
		switch(GameManager.instance.tutorialCounter)
		{
		case 1:
			//enabled
			GetComponent<GUITexture>().enabled = true;
			
			//assigining initial position 
			Vector3 position = transform.position;
			// GUITexture positions are in viewport units, so 0.1 per second rises a tenth of the
			// screen height each second. Passing 0.5 restarts both the rise and the alpha.
			position.y = position.y + 0.1f * Time.deltaTime;
			transform.position = position;
			
			//assigining texture color
			Color color = tex.color;
			color.a = color.a - 0.3f*Time.deltaTime;
			tex.color = color;
			
			if(transform.position.y > 0.5f)
			{
				transform.position = initialPos;
				color.a =1.0f;
				tex.color = color;
			}
			
			break;
			
		case 2:
			GetComponent<GUITexture>().enabled = false;
			angle = angle-60.0f*Time.deltaTime;
			temp = new Vector2(radius1* Mathf.Cos(-angle *Mathf.Deg2Rad), radius1*Mathf.Sin(-angle*Mathf.Deg2Rad));
			// Normalizing cancels the radius1 factor, so the next line alone sets the distance
			// from center1.
			temp = temp.normalized;
			temp = center1 + radius1*temp;
			// The sweep runs from 270 down to 70 degrees, which is 200 degrees at 60 per second,
			// about 3.3 seconds, and then restarts.
			if(angle <70.0f)
			{
				angle = 270.0f;
			}
			break;
		case 3:
			GetComponent<GUITexture>().enabled = false;
			hand = new Vector2(radius1* Mathf.Cos(-angle * Mathf.Deg2Rad), radius1*Mathf.Sin(-angle* Mathf.Deg2Rad));
			hand = hand.normalized;
			temp = center1 + radius1 * hand;
			
			
			
			
			if(!isArc2Activated && angle < 70.0f)
			{
				isArc2Activated = true;
				
				hand = new Vector2(radius1* Mathf.Cos(-angle * Mathf.Deg2Rad), radius1*Mathf.Sin(-angle* Mathf.Deg2Rad));
				hand = hand.normalized;
				temp = center1 + radius1 * hand;
				
				//calculating Center2
				radius2 = 100;
				// Vector2.up lowers GUI y, so on a 768-high screen this aim point lies 200 pixels
				// above center1.
				center2 = center1 - 2*radius2*Screen.height/768f*Vector2.up;
			
				// Moving center2 to exactly radius2 from the current point makes the second arc
				// begin where the first one stopped.
				center2 = temp + radius2 *  (center2 - temp).normalized;
				
				angle = Vector2.Angle(Vector2.right , temp - center2);
				// Vector2.Angle gives 0 to 180 degrees. The 360-minus form matches the
				// cos(-angle), sin(-angle) pattern when the point lies below center2 in GUI terms,
				// so the hand continues without a jump.
				angle = 360 - angle;
				
			}
			//assigining temperory vector
			else if(!isArc2Activated)
			{
				angle = angle - 60.0f*Time.deltaTime;
				hand = new Vector2(radius1* Mathf.Cos(-angle * Mathf.Deg2Rad), radius1*Mathf.Sin(-angle* Mathf.Deg2Rad));
				hand = hand.normalized;
				temp = center1 + radius1 * hand;
			}
			
			else
			{
				angle = angle + 60.0f*Time.deltaTime;
				hand = new Vector2(radius2* Mathf.Cos(-angle * Mathf.Deg2Rad), radius2*Mathf.Sin(-angle* Mathf.Deg2Rad));
				hand = hand.normalized;
				temp = center2 + radius2 * hand;
				
				GUI.color = Color.white;
				// The angle now climbs, so the second arc ends once it passes 500 degrees and the
				// whole two-arc path restarts from 270.
				if(angle > 500.0f)
				{
					angle = 270.0f;
					isArc2Activated = false;
				}
				
			}
			
			break;
			
		
		}
		
	}
	void Update1()
	{
		
	}
}
