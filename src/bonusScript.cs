/*
 * Draws a bonus value with a shadow label; both rise up the screen and fade out.
 */
using UnityEngine;

public class bonusScript : MonoBehaviour 
{
	public float Point1;
	float GetHitEffect;
	float targY;
	public Vector3 PointPosition;
	public GUISkin PointSkin;	
	public GUISkin PointSkinShadow;
	public Camera camerachild;
		
	void Start()
	{
		targY = Screen.height/2+50;
		PointPosition = transform.position;	
	}
	
	void OnGUI () 
	{
		camerachild = GameObject.FindGameObjectWithTag("Camera").camera;
		GUI.color = new Color(1,1,1,1-GetHitEffect); //set alpha
		GUI.skin = PointSkinShadow;
		GUI.Label(new Rect(0,targY-2,80, 70),Point1+""); //Draw score info
		GUI.skin = PointSkin;
		GUI.Label(new Rect(0,targY,220,120), Point1+"Bonus");
	}
	
	void Update () 
	{
		// GUI y grows downward, so subtracting 200 px per second moves the text up. Alpha falls
		// 0.3 per second and reaches zero after about 3.3 s.
		targY-=Time.deltaTime*200f;
		GetHitEffect += Time.deltaTime*0.3f;
		print (Screen.height+" "+Screen.width);
		print (targY);
	}
}
