/*
 * Routes menu button presses to one handler, EventHandler. It swaps GUI prefabs, keeps a
 * back-navigation list and switches cameras between menu and gameplay. It also picks the game mode
 * and runs shop and coin-pack purchases. Awake publishes the instance so button scripts and the
 * purchase callback can reach it; Start then looks up scene objects by name or tag and caches
 * their components. EventHandler destroys the previous screen before creating the next, and
 * records pages so Back can rebuild an earlier one. Update adds keyboard pause and restart, while
 * Shop and Receiver change coins through GUIManager and copy the total into the player's career
 * status.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

public class GuiEventManager : MonoBehaviour
{
	
	
	public List<Texture2D> currentballList = new List<Texture2D>();
	
	public Texture2D[] walls;
	public Texture2D[]level;
	public Texture2D[]Menulevel;
	public Texture2D[]levelTrophy;
	public Texture2D[]nextLevelTrophy;
	public Texture2D[]Avatar;
	public GUIText coinsneedText;
	public GameObject oldPrefab;
	public static GameObject clone1;
	public GameObject oldPrefab1;
	public GameObject itemdetails;
	public GameObject itemdetails1;
	public GameObject equiped;
	public GameObject cantBuy;
	public GameObject oldCantBy;
	public GameObject oldItemDetails;
	
	public Texture2D avatar;
	public int avatarIndex;
	
	
	public GameObject mainWallpaper;
	
	/// <summary>
	/// Set in Awake to the most recently awakened instance; the Back branch and other scripts reach
	/// shared shop popups through it.
	/// </summary>
	public static GuiEventManager instance;
	
	ChangeTexture changeTexture;
	public float clickedLayer;
	/// <summary>
	/// While false, EventHandler still updates the menu alignment and plays the click sound but
	/// skips every other step, including navigation and purchases.
	/// </summary>
	public bool fedinFedOut = true;
	
	public GameObject CancelPrefab;
	
	#region for changing levels
	
	
	public GameObject ball;
	
	public bool isCareer;
	
	public bool isArcade;
	
	public GameObject backPrefab;
	
	#endregion
	
	#region for Changing Texture and Lock Status
	/// <summary>
	/// Per-item prices for each shop category, indexed like the matching lock arrays; a category
	/// button copies one of these array references into costofItem.
	/// </summary>
	public int[] costofBalls;
	public int[] costofWalls;
	public int[] costOfStadium;
	public int[] costofAvatar;
	public int[] costofOpponent;
	/// <summary>
	/// Coins credited per pack, indexed by costindex; the BuyCoin branch titles packs 0 to 3.
	/// </summary>
	public int[] CoinsValue;
	
	
	public Texture2D[] mysoccerKitBall;
	
	
	/// <summary>
	/// After a category button (Ball, Stadium, Wall, Avatar, Opponents) is handled, exactly one of
	/// these is true; each branch clears the other four.
	/// </summary>
	public bool isball;
	public bool isStadium;
	public bool isAvatar;
	public bool isOpponent;
	public bool isWall;
	
	#endregion
	
	#region for Shop
	public int coins;
	public int life;
	public Player player;
	
	/// <summary>
	/// Handles to transient shop popups; oldequiped is destroyed by every event that gets past the
	/// fade check.
	/// </summary>
	public GameObject oldequiped;
	public GameObject oldcantbuy;
	public GameObject olditemdetails;
	
	#endregion
	
	public Camera camera1;
	
	public camera cam;
	public Camera cameragui;
	
	/// <summary>
	/// Lock state per item in each category. curentLockTextureFlag is assigned one of these
	/// references, so writes through it change the category array itself.
	/// </summary>
	public bool[] lockBallTextureflag;
	public bool[] lockStadiumTextureflag;
	public bool[] lockWallTextureflag;
	public bool[] lockAvatarTextureflag;
	public bool[] lockOpponentTextureflag;
	public bool[] lockCoinTextureFlag;
	public int flagIndex;
	
	
	public bool isvolume;
	
	
	/// <summary>
	/// Each of Start, Home and ContinueGame creates a new music instance from the prefab into
	/// bgMusicClone.
	/// </summary>
	public GameObject bGMusicPref, bgMusicClone;
	
	public GameObject crowdMusicPref,crowdMusicClone;
	
	#region for In-App purchase
	/// <summary>
	/// Static pack index read by both the BuyCoin branch and Receiver, so its value at callback
	/// time decides which CoinsValue entry is credited.
	/// </summary>
	public static int costindex;
	public static int cost;
	public int[] costofItem;
	public bool[] curentLockTextureFlag;				
	public GameObject BuyCoin;
	public static GameObject oldBuyCoin;
	#endregion
	
	
	
	TextureScrpt textureScript;
	public bool istutorial;
	GUIManager guiManager;
	ZoomingObject zoomingObject;
	Goalkeeper goalkeeper;
	
	public int ballindex,oppIndex,stadiumIndex,wallIndex,gameStart;
	
	/// <summary>
	/// Only the Wall branch sets this to a non-null value ("Wall"); other categories clear it, and
	/// Shop checks it to choose the wallpaper-saving popup over the equipped one.
	/// </summary>
	public string ButtonName;
	public GameObject wallPaperSaving, oldwallPaperSaving;
	
	/// <summary>
	/// Each entry is read by ManualPlay as two one-digit numbers, e.g. "12" gives selectedArray {1,
	/// 2}.
	/// </summary>
	public List<string> Region = new List<string>();
	
	/// <summary>
	/// Awake runs before any Start, so instance is set before other scripts' Start methods or
	/// button handlers use it.
	/// </summary>
	void Awake()
	{
		instance = this;
	}
	void Start()
	{
		// Each lookup assumes the named or tagged object exists and carries the component; a
		// missing object makes GetComponent throw here and the rest of Start is skipped.
		goalkeeper = (Goalkeeper)GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper");
		zoomingObject = (ZoomingObject)GameObject.Find("Aimer").GetComponent("ZoomingObject");
		guiManager = (GUIManager)GameObject.Find("/Prefabs/GameController").	GetComponent("GUIManager");
		textureScript = (TextureScrpt)GameObject.Find("Tutorial").GetComponent("TextureScrpt");
		
		oldPrefab = null;
		Application.targetFrameRate = 400;
		cam = (camera)GameObject.Find("Main Camera").GetComponent("camera");
		camera1 = (Camera)GameObject.Find("Main Camera").GetComponent("Camera");
		cameragui = (Camera)GameObject.Find("/GUI2/Main Camera").GetComponent("Camera");
		// The career coin total is copied from GUIManager between the call with true and the call
		// with false; keep that order when editing.
		DataHandler.instance.DataFromDevice(true);
		player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
		gameStart ++;
		GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
		GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
		DataHandler.instance.DataFromDevice(false);
		bgMusicClone = Instantiate(bGMusicPref,camera1.transform.position,Quaternion.identity)as GameObject;
		
		
	}
	/// <summary>
	/// Polls two keys each frame: Escape pauses an arcade match, Space restarts from the pause
	/// screen. Both repeat work from the Pause and Resume branches of EventHandler, but without its
	/// fade check or navigation list.
	/// </summary>
	void Update()
	{
		
		if(Input.GetKeyDown(KeyCode.Escape) )
		{
			if(GameObject.Find("ArcadeFreeKickGamePlay(Clone)"))
			{
				print("OBject");	
			}
			print(KeyCode.Escape);
			// Escape acts only while an arcade penalty or free-kick gameplay clone exists and
			// isPause is set; otherwise it only logs.
			if((GameObject.Find("ArcadeFreeKickGamePlay(Clone)")!=null)||(GameObject.Find("ArcadePenaltyGamePlay(Clone)")!=null))
			{
				if(isPause)
				{
                    Debug.Log("GamePause");
					// The pause screen is instantiated only when Achievements.instance exists,
					// after its popup clones are cleared.
					if(Achievements.instance!=null){
						
						if(Achievements.instance.xpClone!=null)
						{
							Destroy(Achievements.instance.xpClone); 
						}
						
						if(Achievements.instance.scoreClone!=null)
						{
							Destroy(Achievements.instance.scoreClone); 
						}
						if(Achievements.instance.comboClone!=null)
						{
							Destroy(Achievements.instance.comboClone); 
						}
						if(Achievements.instance.penfkikClone!=null)
						{
							Destroy(Achievements.instance.penfkikClone); 
						}
						Pauseclone = Instantiate(gamePuse) as GameObject;
					}
					
					if(guiManager.levelUPClone!= null)
					{
						Destroy(guiManager.levelUPClone); 	
					}
					GameManager.instance.tutorialCounter = 0;  
					// Destroying the gameplay object ends the match; the GUI camera takes over
					// from both gameplay cameras and the rotating menu camera is switched back on.
					Destroy(GameManager.instance.gameplayobj);      
					cameragui.enabled = true;
					cam.enabled = false;   
					camera1.enabled = false;
					ResizingViewport.instance.isGameplay = false;
					ResizingViewport.instance.enabled = true;
					GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
					GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
					
					BallSelection ballSelection = GameObject.Find("Football").GetComponent<BallSelection>();
					if (ballSelection != null)
					{
						// The coroutine runs on this component, so it stops if this object is
						// disabled or destroyed.
						StartCoroutine(ballSelection.ObjectAnimation(150.0f, 0.0f, false));
					}
				}
				else
				{
					Debug.Log("keynot");
				}
			}
			else
			{
				Debug.Log("keynot");
			}
		}
		// Space restarts only while the pause clone exists; the gameplay prefab is chosen from
		// GUIManager's mode flags.
		if(GameObject.Find("GamePause(Clone)")!=null)
			if(Input.GetKeyDown(KeyCode.Space)) 
		{
			Debug.Log("GameRestart");
			GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
			GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
			if(GameObject.Find("GamePause(Clone)")!=null)
			{				
				Destroy(GameObject.Find("GamePause(Clone)"));
			}				
			ResizingViewport.instance.isGameplay = true;
			// The mode flags are checked independently in the order career, penalty, freekick,
			// practice; if several are set each instantiates, and gameplayobj keeps the last.
			if(GUIManager.instance.career)
			{
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref,GameManager.instance.careerGamePlaypref.transform.position,Quaternion.identity)as GameObject;				
			}
			if(GUIManager.instance.penalty)
			{
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab,GameManager.instance.Arcadepenaltyprefab.transform.position,Quaternion.identity)as GameObject;				
			}
			if(GUIManager.instance.freekick)
			{
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref,GameManager.instance.ArcadefreeGamePlaypref.transform.position,Quaternion.identity)as GameObject;				
			}
			if(GUIManager.instance.practice)
			{
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.PracticeGamePlaypref,GameManager.instance.PracticeGamePlaypref.transform.position,Quaternion.identity)as GameObject;				
			}
			
			cam.enabled = true;
			camera1.enabled = true;
			
        }
	}
	
	#region EventReciever
	public GameObject gamePuse,Pauseclone;
	/// <summary>
	/// Navigation list of page prefabs, not live clones; Back re-instantiates the entry before the
	/// last. Only names outside the exclusion list below add to it.
	/// </summary>
	public List<GameObject> previousPage = new List<GameObject>();
	public bool isPause;
	/// <summary>
	/// Single entry point for GUI buttons. prefabCreate entries are instantiated, prefabDeleate
	/// live objects are destroyed, name selects extra behaviour, and index is read only by
	/// dropDown. Steps run in a fixed order: purchase guard, menu alignment, click sound,
	/// navigation, teardown, creation, then per-name branches. Because of that order, branches see
	/// the new clones already in place.
	/// </summary>
	public void EventHandler(GameObject[] prefabCreate,GameObject[] prefabDeleate,string name,int index)
	{
		// Ignores every button while a device purchase is pending; Receiver clears the flag.
		if (isInAppProcessRunning) {
			return;
		}
		// Only the first prefab's tag sets the viewport's menu layout; an empty array leaves it
		// unchanged.
		if(prefabCreate.Length > 0)
		{
			if(prefabCreate[0].tag == "leftAlign")
			{
				cameragui.GetComponent<ResizingViewport>().isMenu = true;
			}
			else
			{
				cameragui.GetComponent<ResizingViewport>().isMenu = false;
			}
		}
		SoundManager.instance.Buttonclick();
		if(fedinFedOut)
		{
			// Records the last prefab of the set as a page to return to, except for names that
			// open overlays, start modes or navigate by themselves.
			if(prefabCreate.Length >= 1)
				if(name !="FreeKick" && name !="Practice" && name !="dropDown" && name !="PracticeManual" && name !="FreeKickManual"
				   && name !="Ball" && name !="Stadium" && name !="Wall" && name !="Opponents" && name !="Avatar" && name != "Back"
				   && name != "settingCancel" && name != "editCancel" && name != "Cancel" && name != "MoreCoin" && name != "Arcade"
				   && name != "career" && name != "Pause" && name != "ManualPlay" && name != "Penalty"
				   && name != "careerPlay" && name != "FreeKickManual" && name != "PracticeManual" && name != "Home"
				   && name != "ContinueGame" && name != "MysoccerBack" )
					
			{
				previousPage.Add(prefabCreate[prefabCreate.Length-1]);
				
			}
			// Example: list [MainMenu, Settings] re-creates MainMenu and shrinks to [MainMenu].
			// With one entry, that entry is re-created and kept; with none, nothing is created.
			// List.Remove drops the first entry equal to the last one, so a prefab listed twice
			// loses its earlier copy.
			if(name == "Back" || name == "settingCancel" || name == "editCancel" || name == "Cancel" )
			{
				if(previousPage.Count >=2)
				{
					backPrefab = Instantiate(previousPage[previousPage.Count-2],previousPage[previousPage.Count-2].transform.position,Quaternion.identity)as GameObject;
					previousPage.Remove(previousPage[previousPage.Count-1]);
				}
				else if(previousPage.Count == 1)
				{
					backPrefab = Instantiate(previousPage[previousPage.Count-1],previousPage[previousPage.Count-1].transform.position,Quaternion.identity)as GameObject;
				}
			}
			if(name == "Back" || name == "settingCancel" || name == "editCancel" || name == "Cancel" )
			{
				DataHandler.instance.DataFromDevice(false);
			}
			// Buy, BuyCoin and SaveWallPapers open popups over the current screen, so the screens
			// in oldPrefab and oldPrefab1 stay alive; Challenges also keeps oldPrefab1.
			if(name!="Buy" && name!="BuyCoin" && name!="SaveWallPapers")
			{
				if(oldPrefab != null)
				{
					Destroy(oldPrefab);
				}
				if(oldPrefab1!=null && name!="Challenges")
				{
					Destroy(oldPrefab1);
				}
			}
			GameObject clone = null;
			// Only the last clone is remembered: with several prefabs, oldPrefab or oldPrefab1
			// ends up pointing at the final one.
			for(int i = 0;i < prefabCreate.Length; i++)
			{
				clone = Instantiate(prefabCreate[i],prefabCreate[i].transform.position,Quaternion.identity)as GameObject;
				if(name == "FreeKick"||name == "Penalty"||name == "dropDown"||name == "Practice" || name == "Ball" || name == "Stadium" || name == "Wall"|| name == "Avatar" || name == "Opponents"|| name == "Challenges" || name == "shop" || name == "MoreCoin")
				{
					oldPrefab = clone;
				}
				if( name == "career"|| name == "Arcade")
				{
					oldPrefab1 = clone;
					// Keeps the source prefab, not the clone.
					CancelPrefab = prefabCreate[i];
				}
			}
			if(name == "Cancel")
			{
				ResizingViewport.instance.enabled  =true;
				ResizingViewport.instance.isGameplay =false;
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
			}
			// Starting a match removes whatever page Back last rebuilt.
			if(name == "careerPlay" || name == "PracticeManual" || name == "FreeKickManual" || name == "FreeKickAuto" || name == "careerAuto")
			{
				if(backPrefab != null)
				{
					Destroy(backPrefab);
				}
			}
			// Leaving for gameplay, Back or the kit screen also removes the career or arcade
			// screen.
			if(name == "careerPlay" || name == "PracticeManual" || name == "FreeKickManual" || name == "FreeKickAuto" || name == "careerAuto" || name == "Back" || name == "MySoccerKit")
			{
				Destroy(oldPrefab1);			
			}
			
			
			if(name == "MysoccerBack")
			{
				// The index comes from MySoccerKit and must lie within walls.
				mainWallpaper.guiTexture.texture = walls[MySoccerKit.instance.wallpapersCount];
			}
			
			// Shop's success popup lives here, so it survives only until the next event that
			// passes the fade check.
			if(oldequiped != null)
			{
				Destroy(oldequiped);
			}
			
			for(int i=0;i < prefabDeleate.Length;i++)
			{
				if(prefabDeleate[i] != null)
				{
					Destroy(prefabDeleate[i]);
				}
			}
			// Avatar arrows and Ok are forwarded to the ChangeTexture on the object named avatar,
			// which receives the button name.
			if(name == "RightClick" || name == "LeftClick" || name =="Ok")
			{
				changeTexture = (ChangeTexture)GameObject.Find("avatar").GetComponent("ChangeTexture");
				changeTexture.SetTexture(name);
				
				if(name == "Ok")
				{
				}
			}
			
			#region for Changing State
			if(name == "dropDown")
			{
				// Index 2 or 3 picks one of two layouts for buttons 2 and 3; any other index
				// leaves them where they are. buttons must hold at least four entries.
				if(index == 2)
				{
					GUIButtonManager.instance.buttons[2].guiButtonAnimation.targetPosition = new Vector3(0.39f,0.41f,-3);
					GUIButtonManager.instance.buttons[3].guiButtonAnimation.targetPosition = new Vector3(0.39f,-0.05f,-3);
				}
				if(index == 3)
				{
					GUIButtonManager.instance.buttons[2].guiButtonAnimation.targetPosition = new Vector3(0.39f,0.41f,-3);
					GUIButtonManager.instance.buttons[3].guiButtonAnimation.targetPosition = new Vector3(0.39f,0.31f,-3);
				}
				
			}
			if(name == "Tweet")
			{
				GUIButtonManager.instance.buttons[2].guiButtonAnimation.targetPosition = new Vector3(0.35f,0.37f,-3);
				GUIButtonManager.instance.buttons[3].guiButtonAnimation.targetPosition = new Vector3(0.35f,0.20f,-3);
			}
			if(name == "fb")
			{
				
			}
			if(name == "editCancel")
			{
				
				DataHandler.instance.DataFromDevice(false);				
			}
			
			if(name == "Replaymatch")
			{
				
			}
			if(name == "continue")
			{
				
				
			}
			
			
			// Each category branch sets its flag, points costofItem and curentLockTextureFlag at
			// that category's arrays, and removes coin and wallpaper-saving popups left from the
			// previous category.
			if(name == "Ball")
			{
				ButtonName = null;
				isball = true;
				isStadium = false;
				isAvatar = false;
				isOpponent = false;
				isWall = false;
				costofItem = costofBalls;
				curentLockTextureFlag = lockBallTextureflag;
				if(GameObject.Find("Coins(Clone)")!=null)
				{
					Destroy(GameObject.Find("Coins(Clone)"));
				}
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				
			}
			if(name == "Stadium")
			{
				ButtonName = null;
				isball = false;
				isStadium = true;
				isAvatar = false;
				isOpponent = false;
				isWall = false;
				costofItem = costOfStadium;
				curentLockTextureFlag = lockStadiumTextureflag;
				
				
				if(GameObject.Find("Coins(Clone)")!=null)
				{
					Destroy(GameObject.Find("Coins(Clone)"));
				}
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				
				
				
			}
			if(name == "Wall")
			{
				
				isball = false;
				isStadium = false;
				isAvatar = false;
				isOpponent = false;
				isWall = true;
				costofItem = costofWalls;
				curentLockTextureFlag = lockWallTextureflag;								
				
				if(GameObject.Find("Coins(Clone)")!=null)
				{
					Destroy(GameObject.Find("Coins(Clone)"));
				}
				
				// Wall is the only category that sets ButtonName, which Shop reads after a
				// purchase; it also clears the detail, cant-buy and equipped popups.
				ButtonName = name;
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				
				
				if(oldItemDetails)
				{
					Destroy(oldItemDetails);
				}
				if(oldCantBy!=null)
				{
					Destroy(oldCantBy);
				}
				
				if(oldequiped!= null)
				{
					Destroy(oldequiped);
				}
				
				
			}
			if(name == "Avatar")
			{
				ButtonName = null;
				isball = false;
				isStadium = false;
				isAvatar = true;
				isOpponent = false;
				isWall = false;
				costofItem = costofAvatar;
				curentLockTextureFlag = lockAvatarTextureflag;	
				
				if(GameObject.Find("Coins(Clone)")!=null)
				{
					Destroy(GameObject.Find("Coins(Clone)"));
				}
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				
			}
			if(name == "Opponents")
			{
				ButtonName = null;
				isball = false;
				isStadium = false;
				isAvatar = false;
				isOpponent = true;
				isWall = false;
				costofItem = costofOpponent;
				curentLockTextureFlag = lockOpponentTextureflag;
				
				if(GameObject.Find("Coins(Clone)")!=null)
				{
					Destroy(GameObject.Find("Coins(Clone)"));
				}
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				
			}
			// Opens the coin-pack screen over the shop and switches the lock flags to the coin
			// list.
			if(name == "MoreCoin")
			{
				ButtonName = null;
				if(oldItemDetails != null)
				{
					Destroy(oldItemDetails);
				}
				oldBuyCoin = Instantiate(BuyCoin,BuyCoin.transform.position,Quaternion.identity)as GameObject;
				curentLockTextureFlag = lockCoinTextureFlag;
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
			}
			if(name == "Back")
			{
				if(olditemdetails!= null)
				{
					Destroy(olditemdetails);
				}
				// With a single instance this is the same field as above, so the second check
				// finds it already destroyed.
				if(instance.olditemdetails != null)
				{
					Destroy(instance.olditemdetails);
				}
				if(oldItemDetails != null)
				{
					Destroy(oldItemDetails);
				}
				if(oldCantBy != null)
				{
					Destroy(oldCantBy);
				}	
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				if(GameObject.Find("Coins(Clone)")!=null)
				{
					Destroy(GameObject.Find("Coins(Clone)"));
				}
				if(GameObject.Find("ByCoin(Clone)")!=null)
				{
					Destroy(GameObject.Find("ByCoin(Clone)"));
				}
				
				
				
				
				
			}
			#endregion
			
			
			#region for Shopping Coins
			if(name == "Buy")
			{
				// The price is taken from the on-screen coins-needed text; Shop parses it.
				Shop(player.playerCareerStatus.totalcoin,guiTextManager.instance.coinneeded.text);
			}
			
			
			if(name == "BuyCoin")
			{
				
				
				#region for Bonjour
				
				string title = null;
				// Pack titles for costindex 0 to 3; any other index leaves title null.
				switch(costindex)
				{
				case 0:
					title = "1000 Coins";
					break;
				case 1:
					title = "3000 Coins";
					break;
				case 2:
					title = "5000 Coins";
					break;
				case 3:
					title = "10,000 Coins";
					break;
				}
				// On iPhone the purchase goes to Bonjour.AddCoins and input stays locked until
				// Receiver runs. In the Windows editor coins are credited at once. On other
				// platforms nothing happens and no lock is set.
				if(Application.platform == RuntimePlatform.IPhonePlayer)
				{
					isInAppProcessRunning = true;
					Bonjour.AddCoins(costindex,"Buy",title);
				}
				else if(Application.platform == RuntimePlatform.WindowsEditor)
				{
					guiManager.extraCoins += CoinsValue[costindex];
					guiManager.UpdateNumberOfcoins();
					player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
					oldBuyCoin = Instantiate(BuyCoin,BuyCoin.transform.position,Quaternion.identity)as GameObject;
			
					isInAppProcessRunning = false;
				}
				#endregion	
				// Returns so no later branch runs for this event.
				return;
			}
			#endregion
			
			
			#region for Game Play
			if(name == "careerPlay")
			{
				Destroy(GameObject.Find("Main Menu "));
				GameManager.instance.selectedGame.gameMode =GameManager.SelectedGame.GameMode.CareerAuto;
				
				
				Destroy(GameObject.Find("Main Menu (Clone)"));
				
				
				
			}
			if(name == "PracticeManual")
			{
				if(GameObject.Find("Main Menu (Clone)"))
				{
					Destroy(GameObject.Find("Main Menu (Clone)"));
				}
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerPracticeManual;
				
				ResizingViewport.instance.isGameplay = true;
				
			}
			if(name == "ManualPlay")
			{
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
				
				
				ResizingViewport.instance.enabled  =true;
				ResizingViewport.instance.isGameplay =false;
				GameManager.instance.selectedRegionDetailList.Clear();
				// The list was just cleared, so regions are rebuilt from scratch: the first two
				// characters of each Region string are single digits, e.g. "31" gives {3, 1}. A
				// shorter string makes Substring throw and a non-digit makes int.Parse throw,
				// leaving the list partly filled.
				for (int i = 0; i < Region.Count; i++)
                {
					GameManager.SelectedRegionDetail selectedRegionDetail = new GameManager.SelectedRegionDetail();
					selectedRegionDetail.selectedArray[0] = int.Parse(Region[i].Substring(0,1));
					selectedRegionDetail.selectedArray[1] = int.Parse(Region[i].Substring(1,1));
					GameManager.instance.selectedRegionDetailList.Add(selectedRegionDetail);
				}
				
			}
			if(name == "Penalty")
			{
				if(GameObject.Find("Main Menu "))
				{
					Destroy(GameObject.Find("Main Menu "));
				}
				GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadePenalty;
				Destroy(GameObject.Find("Main Menu (Clone)"));
				
				
				
				
			}
			if(name == "FreeKickAuto")
			{
				if(GameObject.Find("Main Menu "))
				{
					Destroy(GameObject.Find("Main Menu "));
				}
				GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadeFreeKickAuto;
				Destroy(GameObject.Find("Main Menu (Clone)"));
				
				
				
				
			}
			if(name == "FreeKickManual")
			{
				if(GameObject.Find("Main Menu "))
				{
					Destroy(GameObject.Find("Main Menu "));
				}
				
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				
				GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadeFreeKickManual;
				Destroy(GameObject.Find("Main Menu (Clone)"));
				ResizingViewport.instance.isGameplay = true;
				
				
			}
			if(name == "careerAuto")
			{
				if(GameObject.Find("Main Menu "))
				{
					Destroy(GameObject.Find("Main Menu "));
				}
				GameManager.instance.selectedGame.gameMode =GameManager.SelectedGame.GameMode.CareerPracticeAuto;
				Destroy(GameObject.Find("Main Menu (Clone)"));
				
				
			}
			// Unlike Escape in Update, no pause screen is created here; the button's own
			// prefabCreate supplies it.
			if(name == "Pause")
			{
				print("Pause");
				if(Achievements.instance!=null){
					
					if(Achievements.instance.xpClone!=null)
					{
						Destroy(Achievements.instance.xpClone); 
					}
					
					if(Achievements.instance.scoreClone!=null)
					{
						Destroy(Achievements.instance.scoreClone); 
					}
					if(Achievements.instance.comboClone!=null)
					{
						Destroy(Achievements.instance.comboClone); 
					}
					if(Achievements.instance.penfkikClone!=null)
					{
						Destroy(Achievements.instance.penfkikClone); 
					}
				}
				if(guiManager.levelUPClone!= null)
				{
					Destroy(guiManager.levelUPClone); 	
				}
				GameManager.instance.tutorialCounter = 0;  
				Destroy(GameManager.instance.gameplayobj);      
				cameragui.enabled = true;
				cam.enabled = false;   
				camera1.enabled = false;
				ResizingViewport.instance.isGameplay = false;
				ResizingViewport.instance.enabled = true;
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
				
				
			}
			// Rebuilds the gameplay prefab for the current mode and hands the view back from the
			// menu camera to the gameplay cameras.
			if(name == "Resume")
			{
				
				
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				ResizingViewport.instance.isGameplay = true;
				
				if(GUIManager.instance.career)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref,GameManager.instance.careerGamePlaypref.transform.position,Quaternion.identity)as GameObject;				
				}
				if(GUIManager.instance.penalty)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab,GameManager.instance.Arcadepenaltyprefab.transform.position,Quaternion.identity)as GameObject;				
				}
				if(GUIManager.instance.freekick)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref,GameManager.instance.ArcadefreeGamePlaypref.transform.position,Quaternion.identity)as GameObject;				
				}
				if(GUIManager.instance.practice)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.PracticeGamePlaypref,GameManager.instance.PracticeGamePlaypref.transform.position,Quaternion.identity)as GameObject;				
				}
				
				
				cam.enabled = true;
				camera1.enabled = true;
				
			}
			// Besides rebuilding the mode's prefab, practice resets its shot and goal counters
			// instead of setting isContinue, and every mode regenerates the football.
			if(name == "Retry")
			{
				ResizingViewport.instance.isGameplay = true;
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				if(GUIManager.instance.career)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref,GameManager.instance.careerGamePlaypref.transform.position,Quaternion.identity)as GameObject;
					GUIManager.instance.isContinue = true;
					
				}
				if(GUIManager.instance.penalty)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab,GameManager.instance.Arcadepenaltyprefab.transform.position,Quaternion.identity)as GameObject;
					GUIManager.instance.isContinue = true;
				}
				if(GUIManager.instance.freekick)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref,GameManager.instance.ArcadefreeGamePlaypref.transform.position,Quaternion.identity)as GameObject;
					GUIManager.instance.isContinue = true;
				}
				if(GUIManager.instance.practice)
				{
					GameManager.instance.gameplayobj = Instantiate(GameManager.instance.PracticeGamePlaypref,GameManager.instance.PracticeGamePlaypref.transform.position,Quaternion.identity)as GameObject;
					guiManager.practiceShot =0;
					guiManager.practiceGoal =0;
				}
				GameManager.instance.homereturn = true;
				GameManager.instance.GenerateFootball();
				cam.enabled = true;
				camera1.enabled = true;
				
				
			}
			// Expects at least one navigation entry, since Count-1 indexes the list; it forces
			// career mode on.
			if(name == "Continue")
			{
				ResizingViewport.instance.isGameplay = true;
				
				camera1.enabled = true;
				
				previousPage.Remove(previousPage[previousPage.Count-1]);
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.careerGamePlaypref,GameManager.instance.careerGamePlaypref.transform.position,Quaternion.identity)as GameObject;
				GUIManager.instance.isContinue = true;
				GUIManager.instance.career = true;
				GameManager.instance.homereturn = true;
				GameManager.instance.GenerateFootball();
			}
			
			// Same flow as Continue for the penalty mode, and it also clears the high-score popup.
			if(name == "PenaltyContinue")
			{
				ResizingViewport.instance.isGameplay = true;
				camera1.enabled = true;
				
				Destroy(guiManager.highscoreclone);
				previousPage.Remove(previousPage[previousPage.Count-1]);
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.Arcadepenaltyprefab,GameManager.instance.Arcadepenaltyprefab.transform.position,Quaternion.identity)as GameObject;
				GUIManager.instance.isContinue = true;
				GUIManager.instance.penalty = true;
				GameManager.instance.homereturn = true;
				GameManager.instance.GenerateFootball();
				
			}
			if(name == "FreeKickContinue")
			{
				ResizingViewport.instance.isGameplay = true;
				camera1.enabled = true;
				
				Destroy(guiManager.highscoreclone);
				previousPage.Remove(previousPage[previousPage.Count-1]);
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				GameManager.instance.gameplayobj = Instantiate(GameManager.instance.ArcadefreeGamePlaypref,GameManager.instance.ArcadefreeGamePlaypref.transform.position,Quaternion.identity)as GameObject;
				GUIManager.instance.isContinue = true;
				GUIManager.instance.freekick = true;
				GameManager.instance.homereturn = true;
				GameManager.instance.GenerateFootball();
				
			}
			// Returns from gameplay to the menu: stops aiming, swaps crowd music for background
			// music, resets GUIManager and gives the view back to the GUI and rotating cameras.
			if(name == "Home")
			{
				goalkeeper.ReadyState = false;
				zoomingObject.enabled = false;	
				if(zoomingObject.generatedObject != null)
				{
					Destroy(zoomingObject.generatedObject);
				}
				Destroy(GUIManager.instance.gameOverTuneClone);
				Destroy(crowdMusicClone);
				bgMusicClone = Instantiate(bGMusicPref,camera1.transform.position,Quaternion.identity)as GameObject;
				GUIManager.instance.GameReset();
				cameragui.enabled = true;
				cam.enabled = false;
				camera1.enabled = false;
				GameManager.instance.homereturn = true;
				
				// Keeps at least one page, so a later Back still has something to rebuild.
				if(previousPage.Count>1)
				{
					previousPage.Remove(previousPage[previousPage.Count-1]);
				}
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
				if(guiManager.highscoreclone != null)
				{
					Destroy(guiManager.highscoreclone);
				}
				
			}
			#endregion
			
			if(name == "settingCancel")
			{
				
			}
			// Opens the shop on the ball category and refreshes the player's coin total before any
			// price is compared.
			if(name == "Shop")
			{
				ButtonName = null;
				oldPrefab = Instantiate(ball,ball.transform.position,Quaternion.identity)as GameObject;
				player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
				costofItem = costofBalls;
				curentLockTextureFlag = lockBallTextureflag;
				if(guiManager.highscoreclone != null)
				{
					Destroy(guiManager.highscoreclone);
				}
			}
			
			// Leaves the loading screen: swaps its tune for crowd music, re-enables the components
			// the loading screen held, and starts the game through GameManager.
			if(name == "TaptoPlay")
			{
				ResizingViewport.instance.isGameplay = true;
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
				textureScript.enabled = true;
				
				GameManager.instance.tutorialCounter = 0;
				
				Destroy(LoadingScreen.instance.loadingtuneclone);
				crowdMusicClone = Instantiate(crowdMusicPref,camera1.transform.position,Quaternion.identity)as GameObject;
				Destroy(LoadingScreen.instance.deleteprefab);
				LoadingScreen.instance.guiManager.enabled = true;
				LoadingScreen.instance.cam.enabled = true;
				LoadingScreen.instance.camera1.enabled = true;
				GameManager.instance.StartGame();
				
			}
			
			if(name == "ContinueGame")
			{
				
				GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
				GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
				bgMusicClone = Instantiate(bGMusicPref,camera1.transform.position,Quaternion.identity)as GameObject;
				// An empty name field defaults the player name to "Player" before data is saved.
				if(TextField.instance.textFieldValue.Length == 0)
				{
					player.FullName ="Player";
				}
				DataHandler.instance.DataFromDevice(false);
			}
			// Clears every shop popup and the shop screen before the kit screen opens.
			if(name == "MysoccerKit")
			{
				if(oldCantBy != null)
				{
					Destroy(oldCantBy);
				}	
				if(oldItemDetails != null)
				{
					Destroy(oldItemDetails);
				}	
				if(oldequiped != null)
				{
					Destroy(oldequiped);
				}	
				if(oldBuyCoin != null)
				{
					Destroy(oldBuyCoin);
				}
				
				
				if(oldwallPaperSaving!=null)
				{
					Destroy(oldwallPaperSaving);
				}
				if(GameObject.Find("Shop(Clone)")!= null)
				{
					Destroy(GameObject.Find("Shop(Clone)"));
				}
				
				Destroy(GameObject.Find("Shop(Clone)"));
				if(guiManager.highscoreclone != null)
				{
					Destroy(guiManager.highscoreclone);
				}
			}
			
			// These four buttons only set plain strings on player.
			if(name == "Male")
			{
				player.sex = "Male";
			}
			if(name == "Female")
			{
				player.sex = "Female";
			}
			if(name == "Left")
			{
				player.footpreference = "Left";
			}
			if(name == "Right")
			{
				player.footpreference = "Right";
			}
			
			
			if(name == "SaveWallPapers")
			{
				Destroy(oldwallPaperSaving);
				Texture2D tex1 =null;
				if(tex1 != null)
				{
					ScreenShot_CS.Capture(tex1,"WallPapers"+costindex);
				}
				
			}
			
			// Rating and more-games requests go straight to Bonjour.
			if(name == "RateApplication")
            {
				Bonjour.rateApp();
			}
			
			if (name == "MoreGamesOnline")  {
				Bonjour.moreGames();
			}
			
		}
	}
	#endregion
	

	/// <summary>
	/// Buys the item priced at coinsNeed with totalCoin. On success it updates lock textures
	/// through scrollTouch and takes the price off GUIManager.extraCoins. It then recomputes the
	/// displayed total, copies it to the player and swaps the details popup for a result popup. On
	/// failure it shows cantBuy without keeping a handle and stores the shortfall: need 500, have
	/// 320 gives moreCoin 180. Text that isn't a number makes int.Parse throw before anything
	/// changes.
	/// </summary>
	public void Shop(int totalCoin, string coinsNeed)
	{
		if(totalCoin >= int.Parse(coinsNeed))
		{
			scrollTouch.instance.UpdateLockTexture();
			guiManager.extraCoins -= int.Parse(coinsNeed);
			guiManager.UpdateNumberOfcoins();
			player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
			Destroy(oldItemDetails);
			// Wall purchases open the wallpaper-saving popup; other categories keep their popup in
			// oldequiped, which the next event destroys.
			if(ButtonName == "Wall")
			{
				
				oldwallPaperSaving = Instantiate(wallPaperSaving,wallPaperSaving.transform.position,Quaternion.identity)as GameObject;
				
			}
			else
			{
				oldequiped = Instantiate(cantBuy,cantBuy.transform.position,Quaternion.identity)as GameObject;
			}
		}
		else
		{
			Instantiate(cantBuy,cantBuy.transform.position,Quaternion.identity);
			player.playerCareerStatus.moreCoin = int.Parse(coinsNeed) - totalCoin; 
			
		}
		
	}
	
	public bool isLcdOn = true;
	
	#region ReceiveActions

	
	/// <summary>
	/// Purchase callback: only the exact string "true" credits CoinsValue[costindex] and syncs the
	/// totals; any other value just reshows the coin screen. Both paths clear
	/// isInAppProcessRunning, which unlocks EventHandler.
	/// </summary>
	public void Receiver(string status)
	{
		
		if(status == "true")
		{
			
			guiManager.extraCoins += CoinsValue[costindex];
			guiManager.UpdateNumberOfcoins();
			player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
			oldBuyCoin = Instantiate(BuyCoin,BuyCoin.transform.position,Quaternion.identity)as GameObject;
			isInAppProcessRunning = false;
		}
		else {
			isInAppProcessRunning = false;
			oldBuyCoin = Instantiate(BuyCoin,BuyCoin.transform.position,Quaternion.identity)as GameObject;
		}
	}
	
	#endregion

    /// <summary>
    /// Set only by the iPhone purchase path and cleared by Receiver or the editor path; while true,
    /// EventHandler ignores all input.
    /// </summary>
    private bool isInAppProcessRunning;
	
}
