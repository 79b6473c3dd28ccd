/*
 * Drives one GUITexture bar that works in one of two modes. In loading-bar mode it stops the menu
 * music, starts a loading tune, shows random images, grows the bar over `time` seconds and then
 * pulses a tap-to-play button in and out. In status-bar mode the bar width follows the player's
 * xpPercentage, and level textures are picked from GuiEventManager.Menulevel. Every frame the
 * bar's pixelInset is rescaled by ResizingViewport.instance.ratio, so that component must be
 * initialised before Start runs here.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	public GameObject gameplay;
	public GUITexture myTexture;
	float startTime;
	Rect tempRect;
	public float pi_X;
	public float pi_Y;
	public float pi_Width;
	public float pi_Height;
	int per;
	public GUIStyle mystyl;
	public Rect perRect;
	public Rect perRect1;

		public	GameObject prefab;
	public GameObject deleteprefab;
public bool isLodingBar;
public bool isstatusbar;
public GUITexture level;
public GUITexture statustoreach;
public GUITexture xpto;
public GUIText xptovalue;
public GUIManager guiManager;
public Camera camera1;
public Camera cameragui;
public camera cam;
public GUITexture displayTexture;
public GUITexture displayTexture1;
public Texture2D[] displayimage;
public Texture2D[] displayimage1;
public GUITexture taptoPlay;
private Color color1;
public bool istaptoPlay;
public static LoadingScreen instance;
float time = 2f;
float speed = 0.02f;		
public GameObject loadingtunePref;
public GameObject loadingtuneclone;

void Start () {
	instance = this;
	camera1 = GameObject.Find("Main Camera").GetComponent("Camera") as Camera;
	if(isLodingBar)
	{
		Destroy(GuiEventManager.instance.bgMusicClone);
		loadingtuneclone = Instantiate(loadingtunePref,camera1.transform.position,Quaternion.identity) as GameObject;
		taptoPlay.enabled = false;
		taptoPlay.GetComponent<GUIButton>().enabled = false;
		color1 = taptoPlay.color;
		color1.a = 0;
		taptoPlay.color = color1;
		
		// Random.Range with int arguments excludes the upper bound, so indices 0 to 10 are drawn
		// and both image arrays need at least 11 entries.
		displayTexture.texture = displayimage[Random.Range(0,11)];
		displayTexture1.texture = displayimage1[Random.Range(0,11)];
	}
		myTexture = guiTexture;		
	pi_X = myTexture.pixelInset.x;
	pi_Y = myTexture.pixelInset.y;
	// Only the width is scaled here, once, because Update overwrites tempRect.width from it; x, y
	// and height are kept unscaled and scaled every frame.
	pi_Width = 	myTexture.pixelInset.width*ResizingViewport.instance.ratio;
	pi_Height = myTexture.pixelInset.height;		
	startTime = Time.time;
	gameplay = GameObject.Find("Gameplay");
		
	guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
	cam= GameObject.Find("Main Camera").GetComponent("camera")as camera;
	cameragui = GameObject.Find("/GUI2/Main Camera").GetComponent("Camera") as Camera;
	

}
void Update () {
if(isLodingBar)
	{
		if(istaptoPlay)
			{
				taptoPlay.enabled = true;
				taptoPlay.GetComponent<GUIButton>().enabled = true;
				// At 0.02 per frame the alpha takes 50 frames to go from 0 to 1.
				color1.a = Mathf.MoveTowards(color1.a, 1,speed);
				taptoPlay.color = color1;
			}
		
		// Resetting alpha on exactly 1 restarts the fade on the next frame, so the button pulses
		// for as long as istaptoPlay stays true.
		if(color1.a == 1)
		{
			color1.a = 0;
		}
		// Growth stops once the bar reaches full width, so the percentage and tap-to-play checks
		// stop running too.
		if(tempRect.width < pi_Width)
		{
			// With time = 2, at 1 s the bar is half of pi_Width; Clamp01 caps it at full width
			// after 2 s.
			tempRect.width = pi_Width*Mathf.Clamp01((Time.time - startTime) / time);
			per = (int) (100 * ((Time.time - startTime) / time));
			// Values above 90 snap to 100, for example at 1.82 s per is 91, so tap-to-play is
			// enabled slightly before the bar is visually full.
			if(per>90)
				per= 100;		
			if(per==100)
			{
				istaptoPlay = true;
				
			}
		

		
			}
	}
if(isstatusbar)
		{

		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
		{
			tempRect.width = pi_Width;
		}
				else
				tempRect.width = pi_Width*(GuiEventManager.instance.player.playerCareerStatus.xpPercentage/100);

				
			// Thresholds 100, 60, 32, 12 and 0 map to Menulevel 4 down to 0, and the next-level
			// texture is one index higher. For example, 45 shows level 2 with level 3 next. A
			// negative value leaves both textures unchanged.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
			{
			level.texture = GuiEventManager.instance.Menulevel[4];
			statustoreach.texture = null;
			xpto.texture = null;
			xptovalue.text = null;
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=60)
			{
				level.texture = GuiEventManager.instance.Menulevel[3];
				statustoreach.texture = GuiEventManager.instance.Menulevel[4];
				}
				else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=32)
				{
				level.texture = GuiEventManager.instance.Menulevel[2];
				statustoreach.texture = GuiEventManager.instance.Menulevel[3];
				}
				else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=12)
				{
				level.texture = GuiEventManager.instance.Menulevel[1];
				statustoreach.texture = GuiEventManager.instance.Menulevel[2];
				}
				else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
				{
				level.texture = GuiEventManager.instance.Menulevel[0];
				statustoreach.texture = GuiEventManager.instance.Menulevel[1];
				}
		}
	// The inset is only assigned when it differs, which avoids touching the GUITexture every frame
	// once the bar is stable.
	tempRect.y = pi_Y*ResizingViewport.instance.ratio;
	tempRect.x = pi_X*ResizingViewport.instance.ratio;
	tempRect.height = pi_Height*ResizingViewport.instance.ratio;
	if (myTexture.pixelInset != tempRect) {				
	myTexture.pixelInset = tempRect;			
	}
	}
void OnGUI()
{
}
}
