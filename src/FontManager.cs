using UnityEngine;

/// <summary>
/// Picks a font set by screen height. Each font array must be at least as long as guitext in the
/// bands that use it.
/// </summary>
public class FontManager : MonoBehaviour {

	public Font[] bigFont;
	public Font[] smallFont;
	public Font[] ipad3;
	public GUIText[] guitext;
	public static FontManager instance;
	// Use this for initialization
	void Start () 
	{	
		for(int i = 0 ; i < guitext.Length ; i++)
		{
			// Heights below 480 and from 1001 to 1200 keep the editor font.
			if(Screen.height == 320)
			{
			}
			else if(Screen.height >= 480 && Screen.height <= 600)//iphone 4
			{
				guitext[i].font = smallFont[i];
			}
			else if(Screen.height > 600 && Screen.height <= 720)//iphone 5
			{
				guitext[i].font = smallFont[i];
			}
			else if(Screen.height > 720 && Screen.height <= 1000)
			{
				guitext[i].font = bigFont[i];
			}
			else if(Screen.height > 1000 && Screen.height <= 1200)
			{
			}
			else if(Screen.height > 1200)
			{
				guitext[i].font = ipad3[i];
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
