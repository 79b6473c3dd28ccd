/*
 * Draws one IMGUI text field tied to a player profile value and keeps the two in step. Start picks
 * the font, registers the static instance and seeds the text from the player record. Each OnGUI
 * pass then filters the text, draws the scaled field, shows a faded placeholder while the field is
 * empty and writes the result back to the player record.
 */
using UnityEngine;
using System.Text;
public class TextField:MonoBehaviour
{
	public GUISkin myskin;
	public string textFieldValue=string.Empty;
	public bool numberOnly;
	public bool stringOnly;
	public bool numberorStringOnly;
	/// <summary>
	/// Rebuilt at every OnGUI call, so it only holds the filtered copy of textFieldValue for that
	/// pass.
	/// </summary>
	public	StringBuilder textFieldTemp;
	public Rect Pos;
	
	public int maxLetter;// maximum number of letters that can be entered into textfield
	public bool isFullname;
	public bool isName;
	public bool isAge;
	public bool isNation;

	public bool isStart;
	public static TextField instance;
	public Font ipadFont;
	public Font ipodFont;
	public Font ipad3Font;
	/// <summary>
	/// Picks the text field font by screen height. Heights below 480 and 1001 to 1200 keep the
	/// skin's current font, and only the largest band also changes the label font.
	/// </summary>
	public void Start()
	{

	if(Screen.height==320)
		{
			
		}
		else if(Screen.height>=480&&Screen.height<=600)
		{
		
		myskin.textField.font=ipodFont;
		}
		else if(Screen.height>600&&Screen.height<=720)
		{
		
			myskin.textField.font=ipodFont;
		}
		else if(Screen.height>720&&Screen.height<=1000)
		{
		
			myskin.textField.font=ipadFont;
		}
		else if(Screen.height>1000&&Screen.height<=1200)
		{
		
		}
		else if(Screen.height>1200)
		{
		
		myskin.textField.font=ipad3Font;
		myskin.label.font=ipad3Font;
		}
		// instance is assigned after the font choice and before any player field is read, whatever
		// the screen height.
		instance=this;
		if(isFullname)
		{
			// DataFromDevice(true) runs before FullName is copied, so the field starts with
			// whatever FullName holds after that call.
			DataHandler.instance.DataFromDevice(true);
			textFieldValue=GuiEventManager.instance.player.FullName;
		}
		if(isAge)
		{
			textFieldValue=GuiEventManager.instance.player.Age;
		}
		if(isNation)
		{
			textFieldValue=GuiEventManager.instance.player.nationality;
		}
	}
	void  OnGUI()
	{
		GUI.skin=myskin;
		// Each of the three flags checks and appends characters on its own, so the result depends
		// on which flags are set. With stringOnly, "ab12" becomes "ab".
		textFieldTemp=new StringBuilder();
		foreach (char letter in textFieldValue)
		{
			if(numberOnly)
			{
				if(char.IsDigit(letter))
				{
					textFieldTemp.Append(letter);
				}
			}
			if (stringOnly)
			{
				if(char.IsLetter(letter))
				{
					textFieldTemp.Append(letter);
				}
			}
			if (numberorStringOnly)
			{
				if(char.IsLetterOrDigit(letter))
				{
					textFieldTemp.Append(letter);
				}
			}

		}

		// Only x is divided by tempRect.width before the ratio is applied, while y, width and
		// height are only multiplied. With Pos (100, 50, 200, 40), width 2 and ratio 1.5, the
		// field sits at (75, 75) and measures 300 by 60.
		textFieldValue=GUI.TextField(new Rect(Pos.x/ResizingViewport.instance.tempRect.width*ResizingViewport.instance.ratio,
		                                      Pos.y*ResizingViewport.instance.ratio,                            	       
		                                      Pos.width*ResizingViewport.instance.ratio,Pos.height*ResizingViewport.instance.ratio)
		                             ,textFieldTemp.ToString(),maxLetter);
		// While the field is empty, the same rect gets a "Player" label at half alpha. Alpha is
		// then set to 1 so later controls draw opaque.
		if(textFieldValue.Length==0)
		{
			Color alphaC=GUI.color;
			alphaC.a=0.5f;
			GUI.color=alphaC;
			GUI.Label(new Rect(Pos.x/ResizingViewport.instance.tempRect.width*ResizingViewport.instance.ratio,
			                 Pos.y*ResizingViewport.instance.ratio,                            	       
			                 Pos.width*ResizingViewport.instance.ratio,Pos.height*ResizingViewport.instance.ratio)
			         ,"Player");
			alphaC.a=1f;
			GUI.color=alphaC;
		}
		// The value is written back on every OnGUI call. Writing the name uses isName, but Start
		// seeds the text from FullName only under isFullname.
		if(isName)
		{
			GuiEventManager.instance.player.FullName=textFieldValue;
		}
		if(isAge)
		{
			GuiEventManager.instance.player.Age=textFieldValue;
		}
		if(isNation)
		{
			GuiEventManager.instance.player.nationality=textFieldValue;
		}
	}

}
