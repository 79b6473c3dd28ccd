/*
 * Backs a customisation screen whose arrow buttons (see Tap) call ChangeTexture with their
 * GameObject name. Each arrow pair steps a counter through a texture array with wrap-around, shows
 * the result in the first GUITexture of its group, and calls ChkTextureLocker to show or hide a
 * lock overlay on that texture's first child. ItemSelector then writes the chosen index into
 * GuiEventManager, FlickHandler or Goalkeeper. itemIndex is shared state: it is preset before
 * ChkTextureLocker and read by ItemSelector, so that order must be kept. Start shows the
 * selections already stored in GuiEventManager.
 */
using UnityEngine;

public class MySoccerKit : MonoBehaviour 
{
	public GameObject itemdetails;
	public GameObject cantbuy;
	public Texture2D[] balls;
	public Texture2D[] localBalls;
	public Texture2D[] localStadium;
	public Texture2D[] localwall;
	public Texture2D[] localAvatar;
	public Texture2D[] localOpponent;

	public Texture2D[] wallpapers;
	public Texture2D[] stadiums;
	public Texture2D[] opponents;
	public Texture2D[] avatars;

	public GUITexture[] ball;
	public GUITexture[] wall;
	public GUITexture[] stadium;
	public GUITexture[] opponent;
	public GUITexture[] avatar;

	public static MySoccerKit instance;
	public bool ismysoccerKit = true;
	
	public int ballCount = 0;
	public int wallpapersCount = 0;
	public int stadiumCount = 0;
	public int opponentCount = 0;
	public int avatarCount = 0;

	public int priceIndex;
	Texture2D temp;
	public int itemIndex;
	

	////////////////////////////////////////////////////////
	void Start () 
	{
		instance = this;
		
		if(ismysoccerKit)
		{
		// The wallpaper group is driven by avatarIndex and lockAvatarTextureflag, matching
		// ChangeTexture's "LeftW"/"rightW" handling.
		ChkTextureLocker(GuiEventManager.instance.ballindex,ball[0],GuiEventManager.instance.lockBallTextureflag);
		ChkTextureLocker(GuiEventManager.instance.avatarIndex,wall[0],GuiEventManager.instance.lockAvatarTextureflag);
		ChkTextureLocker(GuiEventManager.instance.stadiumIndex,stadium[0],GuiEventManager.instance.lockStadiumTextureflag);
		ChkTextureLocker(GuiEventManager.instance.oppIndex,opponent[0],GuiEventManager.instance.lockOpponentTextureflag);
		ball[0].texture = balls[GuiEventManager.instance.ballindex];
		stadium[0].texture = stadiums[GuiEventManager.instance.stadiumIndex];
		wall[0].texture	= wallpapers[GuiEventManager.instance.avatarIndex];
		opponent[0].texture = opponents[GuiEventManager.instance.oppIndex];
		}
		
	}
	void Update () 
	{
	}

		/// <summary>
		/// For each of the first three slots, compares temp[i + 1] with every entry of original
		/// and, on a match, shows the slot's lock overlay when flag[j] is false. The middle slot's
		/// matching index is stored in GuiEventManager.flagIndex. temp needs at least four entries
		/// and flag at least as many as original.
		/// </summary>
		public void UpdateLockTexture(Texture2D[] original,Texture2D[] temp,GUITexture[] texture,bool[]flag)
		{
		for(int i= 0; i<3;++i)
		{
		for(int j=0; j<original.Length;++j)
		{
		print(temp.Length);
		if(temp[i+1] == original[j])					
		{
		
		if(i==1)
		{	
		GuiEventManager.instance.flagIndex =j;
		}
		if(flag[j])
		texture[i].transform.GetChild(0).guiTexture.enabled= false;
		else
		texture[i].transform.GetChild(0).guiTexture.enabled= true;
		}
		}
		}					
	}
	/// <summary>
	/// Button names are compared case-sensitively and inconsistently cased ("LeftB" but "rightB",
	/// "RightO"), so GameObject names must match exactly. Example wrap: with 5 balls and ballCount
	/// 0, "LeftB" moves to 4.
	/// </summary>
	public void ChangeTexture(string name)
	{
		
		if(name == "LeftArrow")
		{
			if(avatarCount >0)
			{
				avatarCount--;
				avatar[0].texture = avatars[avatarCount];
			}
			else
			{
				avatarCount = avatars.Length-1;
				avatar[0].texture = avatars[avatarCount];	
			}		
		}
		if(name == "RightArrow")
		{
			if(avatarCount < avatars.Length-1)
			{
				avatarCount++;
				avatar[0].texture = avatars[avatarCount];
			}
			else
			{
				avatarCount = 0;
				avatar[0].texture = avatars[avatarCount];
			}	
		}
			
		if(name == "LeftB")
		{
			Debug.Log("ballselection");
			if(ballCount >0)
			{
				ballCount--;
				ball[0].texture = balls[ballCount];
			}
			else
			{
				ballCount = balls.Length-1;
				ball[0].texture = balls[ballCount];	
			}
			// itemIndex is preset to the current ball and ChkTextureLocker replaces it only when
			// the new ball is unlocked, so choosing a locked ball keeps the old one selected.
			itemIndex = FlickHandler.instance.ballIndex;
			ChkTextureLocker(ballCount,ball[0],GuiEventManager.instance.lockBallTextureflag);
			ItemSelector(name);
		}
		
		if(name == "rightB")
		{
			Debug.Log("ballselection");
			if(ballCount < balls.Length-1)
			{
				ballCount++;
				ball[0].texture = balls[ballCount];
			}
			else
			{
				ballCount = 0;
				ball[0].texture = balls[ballCount];
			}	
			itemIndex = FlickHandler.instance.ballIndex;
			ChkTextureLocker(ballCount,ball[0],GuiEventManager.instance.lockBallTextureflag);
			ItemSelector(name);

			
		}
		
		if(name == "LeftS")
		{
			if(stadiumCount >0)
			{
				stadiumCount--;
				stadium[0].texture = stadiums[stadiumCount];
			}
			else
			{
				stadiumCount = stadiums.Length-1;
				stadium[0].texture = stadiums[stadiumCount];	
			}
			ChkTextureLocker(stadiumCount,stadium[0],GuiEventManager.instance.lockStadiumTextureflag);
			// Unlike the other groups, the stadium index is stored directly without ItemSelector,
			// whatever the lock overlay shows.
			GuiEventManager.instance.stadiumIndex = stadiumCount;
		}
		if(name == "rightS")
		{
			if(stadiumCount < stadiums.Length-1)
			{
				stadiumCount++;
				stadium[0].texture = stadiums[stadiumCount];
			}
			else
			{
				stadiumCount = 0;
				stadium[0].texture = stadiums[stadiumCount];
			}
			ChkTextureLocker(stadiumCount,stadium[0],GuiEventManager.instance.lockStadiumTextureflag);
			GuiEventManager.instance.stadiumIndex = stadiumCount;
		}
			
		if(name == "LeftW")
		{
			if(wallpapersCount >0)
			{
				wallpapersCount--;
				wall[0].texture = wallpapers[wallpapersCount];
			}
			else
			{
				wallpapersCount = wallpapers.Length-1;
				wall[0].texture = wallpapers[wallpapersCount];	
			}
			itemIndex = GuiEventManager.instance.avatarIndex;
			ChkTextureLocker(wallpapersCount,wall[0],GuiEventManager.instance.lockAvatarTextureflag);
			ItemSelector(name);
		}
		if(name == "rightW")
		{
			if(wallpapersCount < wallpapers.Length-1)
			{
				wallpapersCount++;
				wall[0].texture = wallpapers[wallpapersCount];
			}
			else
			{
				wallpapersCount=0;
				wall[0].texture = wallpapers[wallpapersCount];
				print(wallpapersCount);
			}
		
			itemIndex = GuiEventManager.instance.avatarIndex;
			ChkTextureLocker(wallpapersCount,wall[0],GuiEventManager.instance.lockAvatarTextureflag);
			ItemSelector(name);
		}
		
		if(name == "LeftO")
		{
			if(opponentCount >0)
			{
				opponentCount--;
				opponent[0].texture = opponents[opponentCount];
			}
			else
			{
				opponentCount = opponents.Length-1;
				opponent[0].texture = opponents[opponentCount];	
			}
			// A locked keeper leaves itemIndex at -1, which keeps the current keeper.
			itemIndex = -1;
			ChkTextureLocker(opponentCount,opponent[0],GuiEventManager.instance.lockOpponentTextureflag);
					ItemSelector(name);
		}
		if(name == "RightO")
		{
			if(opponentCount < opponents.Length-1)
			{
				opponentCount++;
				opponent[0].texture = opponents[opponentCount];
			}
			else
			{
				opponentCount = 0;
				opponent[0].texture = opponents[opponentCount];
			}
			itemIndex = -1;
			ChkTextureLocker(opponentCount,opponent[0],GuiEventManager.instance.lockOpponentTextureflag);
		ItemSelector(name);
		}
		
		// The order matters: the camera yaw and keeper rotation are reset and the old football
		// destroyed before GameManager creates a new one.
		if(name == "RandomisePos")
		{
		print("RandomisePos");
		Vector3 euler ;
		euler = GUIManager.instance.MainCamera.transform.eulerAngles;
		euler.y = 0;
		GUIManager.instance.MainCamera.transform.eulerAngles = euler;
		Destroy(EventManager.instance.footBall.gameObject);
		Goalkeeper.instance.transform.eulerAngles = Goalkeeper.instance.goalkeeperInitialRotation;
		GameManager.instance.GenerateFootball();
		}
		// Each social or service button passes its own fixed integer to Bonjour.showExternalCall.
		if(name == "Facebook")
		{
				Bonjour.showExternalCall(0);
		}
		if(name == "GameCenter")
		{
				Bonjour.showExternalCall(3);
		}
		if(name == "twiter")
		{
				Bonjour.showExternalCall(1);
		} if(name == "Achievement")
		{
				Bonjour.showExternalCall(4);
		}
		
	}
	/// <summary>
	/// Index 0 is always treated as unlocked; any other index reads its unlock flag one slot lower.
	/// For example, count 3 checks flag[2]. When unlocked, the overlay is hidden and itemIndex
	/// becomes count; when locked, the overlay is shown and itemIndex is left as preset.
	/// </summary>
	void ChkTextureLocker(int count,GUITexture texture,bool[]flag)
	{
		if(count == 0)
		{
			texture.transform.GetChild(0).guiTexture.enabled= false;
			itemIndex = count;
		}
		else if(flag[count-1])
		{
		texture.transform.GetChild(0).guiTexture.enabled= false;
		itemIndex = count;
		}
		else
		texture.transform.GetChild(0).guiTexture.enabled= true;
	}
	/// <summary>
	/// Keeper indices 0 to 3 map to four countries. Any other value, including the -1 preset for
	/// locked keepers, leaves the country unchanged, but the keeper texture is still refreshed.
	/// </summary>
	void ItemSelector(string name)
	{	print(itemIndex);			
		if(name == "LeftW" || name == "rightW")
		{
		GuiEventManager.instance.avatarIndex = itemIndex;	
		}
		if(name == "LeftB" || name == "rightB")
		{
				FlickHandler.instance.ballIndex =itemIndex;
		}
		if(name =="LeftO"  || name == "RightO")
		{
		if(itemIndex == 0)
		{
		Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.germany;
		}
		if(itemIndex == 1)
		{
		Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.italy;
		}
		if(itemIndex == 2)
		{
		Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.argentina;
		}
		if(itemIndex == 3)
		{
		Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.brazil;
		}		
		Goalkeeper.instance.changegoalKeeperTexure();	
		}
		
	}
	
}
