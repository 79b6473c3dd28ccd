/*
 * Tracks one football shooting session's score, misses, shots, accuracy, combos, XP and coins for
 * the penalty, free-kick and career modes chosen by the penalty, freekick and career flags, and
 * mirrors these values into GuiEventManager's player status. Update copies the live values there
 * every frame. OnGUI copies the mode-specific stats, shows goal, miss and combo popups and works
 * out the level tier from TotalXP. When isContinue is set, OnGUI also resets the session counters
 * and arms that mode's game-over flag. Gameover, when called, turns the session into XP and coins,
 * switches from the gameplay camera to the menu cameras, spawns the mode's game-over screen,
 * updates career or mode statistics and saves through DataHandler. The static instance is only set
 * in Start, so GUIManager.instance is unset until Start has run.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The session counters are public fields that other scripts read and write directly. This class
/// only reads and resets score, numberofShots, accuracyPoint, comboHit and the combo counters; it
/// never increments them.
/// </summary>
public class GUIManager : MonoBehaviour
{

	/// <summary>
	/// Found on the GameController object in Start. Its Distance is read by the XP formula and
	/// zeroed on continue, its currentDistance (negated) feeds the distance stats, and its *Random
	/// flags are switched for each tier.
	/// </summary>
	private LevelManager levelManager;

	//variables created to keep track of the time
	private float Timer;

	public float height;

	public GUISkin myskin;
	public GameObject generatedfootball2;
	//a varibale to track goal
	public bool goal = false;

	//a varibale to track miss
	public bool miss = false;

	//score tracks the number of colleced balls
	public int score = 0;

	//a variable to track for missed ball
	public int missed = 0;

	/// <summary>
	/// Summed accuracy for the session; it is divided by numberofShots to give the per-shot average
	/// used in the XP formula and in TotalAvAccracy.
	/// </summary>
	public int accuracyPoint = 0;

	/// <summary>
	/// Shot count for the session and the divisor for accuracy, distance and scoring potential;
	/// this class zeroes it only in OnGUI's isContinue blocks.
	/// </summary>
	public int numberofShots = 0;

	public int Bonuspoint;

	/// <summary>
	/// Current streak, compared in OnGUI to exactly 3, 5, 7, 10 and 20 to trigger a one-time combo
	/// popup.
	/// </summary>
	public int comboHit;

	public float TotalDistance;

	/// <summary>
	/// Counts of combos reached; a career Gameover weights them at 50, 75, 100, 125 and 150 XP
	/// each.
	/// </summary>
	public int threehitcombo = 0;
	public int fivehitcombo = 0;
	public int sevenhitcombo = 0;
	public int tenhitcombo = 0;
	public int twentyhitcombo = 0;

	/// <summary>
	/// While penalty or freekick is set, OnGUI copies the stats into that mode's fields, and these
	/// flags decide which game-over flag a continue arms.
	/// </summary>
	public bool penalty = false;

	public bool freekick = false;

	public bool practice = false;

	//this tracks the xp point earned in the game

	public int xpPoint = 0;

	public int extraCoins;

	public GameObject footBall;
	/// <summary>
	/// Cached from footBall's Football component in Start.
	/// </summary>
	public Football footballScript;
	
	public GameObject FootballPrefabs2;
	
	public Transform generationPoint;

	public CameraScript cameraScript;

	//variables used to track miss ball
	public int missedvalue;

	/// <summary>
	/// Pushed to GuiEventManager every frame and refilled to Maxlife on reset and on continue.
	/// </summary>
	public int life;

	public int NumberofMatches;

	/// <summary>
	/// Copied into PenaltyMissed and freekickMissed by OnGUI and into goalsMissed at a career game
	/// over.
	/// </summary>
	public int TotalCareerMissed;

	/// <summary>
	/// Goals as a whole-number percentage of shots, set in Gameover.
	/// </summary>
	public int ScoringPotial;

	public int NumberofCoins;

	public int BonusHit;

	public int TotalAvAccracy;

	public int PenaltyScore;

	public int penaltyXP;

	public int freekickXP;

	public int freekickScore;

	public int PenaltyMissed;

	public int freekickMissed;

	public int totalmissed;

	/// <summary>
	/// OnGUI recomputes this with shots + 1 as the divisor, so it differs from ScoringPotial for
	/// the same counts: 3 goals from 4 shots gives 75 there and 60 here.
	/// </summary>
	public int PenaltyScoringPotial; 

	public int freekickScoringPotial; 

	/// <summary>
	/// Best penalty XP (not the goal count) seen by this component; beating it spawns the
	/// high-score popup and submits the new value.
	/// </summary>
	public int HighestScorPnalty;

	public int HighestScorfreKick;

	/// <summary>
	/// Added into matchesPlayed together with toatalFreekickmatches and then zeroed, so each game
	/// over adds one match.
	/// </summary>
	public int TotalpenaltyMatch;

	public int Numberofpenalties;

	public int Numberoffreekiks;

	public GameObject gameOvercareerPrefab;

	public GameObject gameOverPenaltyPrefb;

	public GameObject  gameOverfreekikPrefb;

	/// <summary>
	/// Armed by OnGUI's continue handling and cleared by Gameover once its branch has run, so each
	/// branch runs once per arming.
	/// </summary>
	public bool penalygameover;
	public bool freekikgmOver;

	public bool careergameOver;

	public GameObject gameplayclone;

	/// <summary>
	/// When true, the next OnGUI pass resets the session, restarts the crowd music and arms the
	/// active mode's game-over flag, then clears this flag again.
	/// </summary>
	public bool isContinue;

	/// <summary>
	/// Assigned in Start; Gameover reaches tapclone through it.
	/// </summary>
	public static GUIManager instance;

	/// <summary>
	/// Progress toward 250000 XP as a whole-number percentage. It is loaded from the player status
	/// in Start and recomputed at each career game over.
	/// </summary>
	public float xpPercentage;

	public int xpRequired;

	/// <summary>
	/// XP still needed for the next tier, recomputed by OnGUI from TotalXP.
	/// </summary>
	public int currentxprequired;

	public int previousxp;

	public float reductionFactor = 55f;

	public int currentCoin;

	private GUIStyle style = new GUIStyle();

	public bool career;

	public string currentLevel;

	public int currentgamovrpoit;

	//static values

	public int TotalXP;

	public int statcareerScore;
	public int stafreekikScore;
	public int statpenaltyScore;

	private int penaltyCoin;

	private int freekikCoin;

	public int Italygoal;
	public int Germanygoal;
	public int Brazilgoal;

	/// <summary>
	/// Value that life is refilled to.
	/// </summary>
	public int Maxlife;

	//Goal and missed prefabs to instantiate
	public GameObject goalpref;
	public GameObject goalClone;

	public GameObject missedpref;

	public GameObject MainCamera;

	//achiement with number of  hit
	public GameObject levelUpPref;
	public GameObject levelUPClone;
	
	/// <summary>
	/// Indexed 0 to 3 for the semi pro, pro, world class and legendary level-up popups, so it needs
	/// at least four entries.
	/// </summary>
	public Texture2D[] leveupTexture;
	
	/// <summary>
	/// Indexed 0 to 4 for the 3, 5, 7, 10 and 20 hit combos, so it needs five entries.
	/// </summary>
	public Texture2D[] hitPopUps;


	public GameObject levelupTropyPref;
	public GameObject levelupProtropyPref;
	public GameObject levelupWordtropyPref;
	public GameObject levelupLegdrytropyPref;

	public GameObject leveltroprClone;

	//Hit pref and object
	public GameObject hitPref;
	private GameObject hitClone;
	
	/// <summary>
	/// Advances only once levelPop is cleared, which happens when the first semi pro level-up popup
	/// is shown.
	/// </summary>
	private float timer = 0;

	public GameObject gameOverTuneClone;
	public GameObject gameovertunePref;

	/// <summary>
	/// XP of the latest penalty or free-kick game, stored as its last score.
	/// </summary>
	public int lastpenaltyScore;
	public int lastfreekikScore;

	private Camera cameraGameplay;

	/// <summary>
	/// Set true by tapFun once the tap prompt appears; nothing in this class clears it.
	/// </summary>
	public bool Taptoskip;
	public GameObject tapprefab;
	public GameObject tapclone;

	public int practiceGoal;

	public int practiceShot;

	public GameObject highscorepref;
	public GameObject highscoreclone;

	public GameObject Gameplaycam;

	public Camera camera1;

	/// <summary>
	/// Free-kick counterpart of TotalpenaltyMatch, zeroed in both the penalty and free-kick
	/// game-over branches.
	/// </summary>
	public int toatalFreekickmatches ;
	/// <summary>
	/// Incremented at a career game over, then moved into MatchedPlayed and zeroed.
	/// </summary>
	public int careermatchesplayed;

	/// <summary>
	/// Running sum of the coins from every game over; UpdateNumberOfcoins adds extraCoins to it to
	/// get NumberofCoins.
	/// </summary>
	public int totalcoinsinEachGame;

	/// <summary>
	/// Tier worked out from TotalXP in OnGUI, with thresholds at 30000, 80000, 150000 and 250000.
	/// </summary>
	public enum Level
	{
		ameture,
		semipro,
		pro,
		worldClass,
		legendry
	}
	
	
	public Level level;
	
	/// <summary>
	/// Loads the saved XP and looks up scene objects by name and path. The scene needs a "Main
	/// Camera" with a child "Camera" that carries Camera and CameraScript, and a "GameController"
	/// with LevelManager. If any of these is missing, the GetComponent call on the null result
	/// throws, and footBall must already be assigned.
	/// </summary>
	void Start()
	{
		xpPercentage = GuiEventManager.instance.player.playerCareerStatus.xpPercentage;

		TotalXP = GuiEventManager.instance.player.playerCareerStatus.totalXp;

		//get the camera2d and cameragameplay
		camera1 = GameObject.Find ("Main Camera").GetComponent ("Camera")as Camera;

		cameraGameplay = GameObject.Find ("/Main Camera/Camera").GetComponent ("Camera")as Camera;
		//get the footballscript
		footballScript = footBall.GetComponent ("Football")as Football;
		
		// Set after the camera and football lookups, so if one of them throws, instance stays
		// unset.
		instance = this;
		//get levelManager
		levelManager = GameObject.Find ("GameController").GetComponent ("LevelManager")as LevelManager;
		
		//find the camera script
		
		cameraScript = GameObject.Find ("/Main Camera/Camera").GetComponent ("CameraScript")as CameraScript;
		
		//enable the hit combo popups at start
		
		thrhitcombo = true;
		fivhitcombo = true;
		sevhitcombo = true;
		tnhitcombo = true;
		twnhitcombo = true;
		
	} 
	
	/// <summary>
	/// One-shot guards for the combo popups. Each is cleared when its popup shows and is only
	/// turned back on by Start.
	/// </summary>
	public bool thrhitcombo = true;
	public bool fivhitcombo = true;
	public bool sevhitcombo = true;
	public bool tnhitcombo = true;
	public bool twnhitcombo = true;
	
	
	public bool shots = true;
	public bool Match = true;
	
	/// <summary>
	/// Guards so each tier's level-up popup appears once per component lifetime; clearing levelPop
	/// also starts timer.
	/// </summary>
	public bool levelPop = true;
	
	public bool levelPop2 = true;
	public bool levelPop3 = true;
	public bool levelPop4 = true;
	
	public bool timerStop = true;
	public bool timerStop1 = true;
	public bool timerStop2 = true;
	public bool timerStop3 = true;
	
	// this is called every frame
	void Update()
	{

		// Mirrors the live values into the player status every frame so menus and saves see
		// current numbers. Distances are negated: a currentDistance of -25 is stored as 25, and
		// maximumDistance keeps the larger of its old value and the new one.
		if (!levelPop) {
		
			timer += Time.deltaTime;
		
		}

		Timer += Time.deltaTime;

		GuiEventManager.instance.life = life;

		GuiEventManager.instance.player.playerCareerStatus.currentXp = xpPoint;

		GuiEventManager.instance.player.playerCareerStatus.currentgoal = score;
		GuiEventManager.instance.player.playerCareerStatus.distance = -levelManager.currentDistance;

		GuiEventManager.instance.player.playerMiscStatus.freeKickDistance = -levelManager.currentDistance;

		GuiEventManager.instance.player.playerCareerStatus.maximumDistance = Mathf.Max(GuiEventManager.instance.player.playerCareerStatus.maximumDistance, -levelManager.currentDistance);

		GuiEventManager.instance.player.playerMiscStatus.penaltiesScored = penaltyXP;

		GuiEventManager.instance.player.playerMiscStatus.penaltyGoal = PenaltyScore;

		// The penalty distance is fixed at 11 for every shot.
		GuiEventManager.instance.player.playerMiscStatus.penaltyDistance = 11;
	
		GuiEventManager.instance.player.playerMiscStatus.freekickXp = freekickXP;
		GuiEventManager.instance.player.playerMiscStatus.freekickGoal = freekickScore;

		GuiEventManager.instance.player.playerMiscStatus.freekickMaximumDistance = -levelManager.currentDistance;

		GuiEventManager.instance.player.playerCareerStatus.practiceGoal = practiceGoal;
		GuiEventManager.instance.player.playerCareerStatus.noOfShots = practiceShot;

		GuiEventManager.instance.player.playerCareerStatus.receivedCoin = currentCoin;

		GuiEventManager.instance.player.playerCareerStatus.xpRequired = currentxprequired;

		GuiEventManager.instance.player.playerCareerStatus.xpPercentage = xpPercentage;

		GuiEventManager.instance.player.playerCareerStatus.life = life;
		
	}
	//reset the game components when replayed
	public void GameReset () {

			// Clears the per-game counters, refills life and returns the level selector to
			// amateur. numberofShots, TotalXP and coins are left as they are.
			xpPoint = 0;
			
			score = 0;
			
			Bonuspoint = 0;
			
			accuracyPoint = 0;
			
			threehitcombo = 0;
			
			fivehitcombo = 0;
			
			sevenhitcombo = 0;
			
			tenhitcombo = 0;
			
			twentyhitcombo =0;
			
			missed = 0;
				
			life = Maxlife;
		
			levelManager.amateurRandom = true;

		// Empties GameManager's region list as part of the replay reset.
		GameManager.instance.selectedRegionDetailList.Clear ();
		
		}
	
	/// <summary>
	/// Runs in this order: XP from the session, then coins, then scoring stats, then the per-mode
	/// screens and saves. The three mode branches are independent ifs, so if two flags are set,
	/// both branches run.
	/// </summary>
	public void Gameover()
	
	{
		//Destroy the tap prefab
		Destroy(instance.tapclone);

		// Clears pending goal and miss flags so OnGUI does not spawn those popups over the
		// game-over screen.
		goal = false;
		
		miss = false;

		// With no goals, XP is zero and the divisions are not reached. Otherwise
		// accuracyPoint/numberofShots is integer division, so 250/4 counts as 62. Example:
		// accuracyPoint 240, 4 shots, score 3, Distance -100, Bonuspoint 50 and one three-hit
		// combo give 600 + 600 + 250 + 50 + 50 = 1550 XP in career, or 1500 without the combo
		// term.
		if (score == 0) {

				xpPoint = 0;

						}


		else if(career)
		
		{

			//formula for xp point

			xpPoint = (int)(((accuracyPoint/numberofShots) *10) + (200*score) + ((-levelManager.Distance/numberofShots)*10) + Bonuspoint + (threehitcombo *50) + (fivehitcombo * 75) + (sevenhitcombo * 100) + (tenhitcombo * 125) + (twentyhitcombo * 150));
		
		}

		else 
			
		{
			//formula for xp point
			
			xpPoint = (int)(((accuracyPoint/numberofShots) *10) + (200*score) + ((-levelManager.Distance/numberofShots)*10) + Bonuspoint );
			
		}

		//create formula for current coin
		currentCoin = Mathf.FloorToInt (xpPoint / 50);

		// currentCoin is XP/50 rounded down, so 1550 XP gives 31 coins. They are added to the
		// running total before NumberofCoins is recomputed and saved.
		totalcoinsinEachGame = totalcoinsinEachGame + currentCoin;

		UpdateNumberOfcoins ();
		
		//call the camera script to empty its list
		
		cameraScript.CameraReset ();
		// Disabling CameraScript right after its reset stops its per-frame updates while the
		// game-over screen is up.
		cameraScript.enabled = false;
		
		// Mathf.Max with 1 keeps the divisor non-zero when no shot was taken; 3 goals from 4 shots
		// gives 75.
		ScoringPotial = score * 100 / Mathf.Max(numberofShots, 1);
		
		xpRequired = currentxprequired;
		
		// Integer average accuracy per shot, so 240 over 4 gives 60.
		TotalAvAccracy = accuracyPoint/Mathf.Max(numberofShots, 1);
		
		style.fontSize = 40;

		// Penalty game over: hands the screen back to the menu cameras, drops the gameplay object
		// and crowd music, plays the game-over tune at the gameplay camera and opens the penalty
		// result screen.
		if (penalygameover) {		
						ResizingViewport.instance.enabled = true;
						ResizingViewport.instance.isGameplay = false;
						GuiEventManager.instance.cameragui.enabled = true;
						camera1.enabled = false;
						GuiEventManager.instance.player.playerCareerStatus.averageAccuracy = TotalAvAccracy;
						TotalpenaltyMatch++;
						// Both match counters are added and then zeroed, so matchesPlayed rises by
						// one per game over.
						GuiEventManager.instance.player.playerMiscStatus.matchesPlayed = GuiEventManager.instance.player.playerMiscStatus.matchesPlayed + TotalpenaltyMatch + toatalFreekickmatches;
						TotalpenaltyMatch = 0;
						toatalFreekickmatches = 0;
						GameObject.Find ("CameraRotation").GetComponent<Camera> ().enabled = true;
						GameObject.Find ("CameraRotation").GetComponent<CameraRotation> ().enabled = true;
						Destroy (GuiEventManager.instance.crowdMusicClone);
						Destroy (GameManager.instance.gameplayobj);
						gameOverTuneClone = Instantiate (gameovertunePref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;
						//instance game over prefab.
						Instantiate(gameOverPenaltyPrefb, gameOverPenaltyPrefb.transform.position, Quaternion.identity);
						// The prefab itself, not the spawned copy, is recorded as the previous
						// page.
						GuiEventManager.instance.previousPage.Add (gameOverPenaltyPrefb);
			
				statpenaltyScore = score;

				// The penalty "score" stored for the last game and the high score is the XP, not
				// the goal count.
				lastpenaltyScore = xpPoint;
				
				// The test is strictly greater, so equalling the best shows no popup and submits
				// nothing. submitScore is passed 0 here and 1 in the free-kick branch.
				if (xpPoint > HighestScorPnalty)
				{
					HighestScorPnalty = xpPoint;
					highscoreclone = Instantiate (highscorepref , highscorepref.transform.position , Quaternion.identity) as GameObject;
					//call the sumbit high score
					Bonjour.submitScore(0, HighestScorPnalty);
				}
			
				GuiEventManager.instance.player.playerCareerStatus.coinsAvailable = NumberofCoins;
						GuiEventManager.instance.player.playerCareerStatus.totalcoin = NumberofCoins;
				
				GuiEventManager.instance.player.playerCareerStatus.bonusHit = GuiEventManager.instance.player.playerCareerStatus.bonusHit + BonusHit;
			
				// Mathf.Max keeps the stored best when this component's HighestScorPnalty started
				// lower than the saved value.
				GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore = Mathf.Max(GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore, HighestScorPnalty);
				GuiEventManager.instance.player.playerMiscStatus.TotalPenaltyGoal = GuiEventManager.instance.player.playerMiscStatus.TotalPenaltyGoal + statpenaltyScore;

			GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed = PenaltyMissed;

			GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential = PenaltyScoringPotial;

			GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore = lastpenaltyScore;

				// Saves after all penalty stats are written. The flag is cleared afterwards, so
				// the branch runs once per arming.
				DataHandler.instance.DataFromDevice(false);
			
						penalygameover = false;
			
			
				}
		
		// Free-kick version of the penalty branch; only the order of the match-counter and
		// accuracy writes differs.
		if (freekikgmOver) {

						ResizingViewport.instance.enabled = true;
						ResizingViewport.instance.isGameplay = false;
						GuiEventManager.instance.cameragui.enabled = true;
						camera1.enabled = false;
						toatalFreekickmatches++;
						GuiEventManager.instance.player.playerMiscStatus.matchesPlayed = GuiEventManager.instance.player.playerMiscStatus.matchesPlayed + TotalpenaltyMatch + toatalFreekickmatches;
						TotalpenaltyMatch = 0;
						toatalFreekickmatches = 0;
						GuiEventManager.instance.player.playerCareerStatus.averageAccuracy = TotalAvAccracy;
						GameObject.Find ("CameraRotation").GetComponent<Camera> ().enabled = true;
						GameObject.Find ("CameraRotation").GetComponent<CameraRotation> ().enabled = true;
						Destroy (GuiEventManager.instance.crowdMusicClone);
						Destroy (GameManager.instance.gameplayobj);
						gameOverTuneClone = Instantiate (gameovertunePref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;
						//instance game over prefab.
						Instantiate(gameOverfreekikPrefb, gameOverfreekikPrefb.transform.position, Quaternion.identity);
						GuiEventManager.instance.previousPage.Add (gameOverfreekikPrefb);

				stafreekikScore = score;
				lastfreekikScore = xpPoint;
				
				if (xpPoint > HighestScorfreKick)
				{
					
					
					HighestScorfreKick = xpPoint;
					highscoreclone = Instantiate (highscorepref , highscorepref.transform.position , Quaternion.identity) as GameObject;
					//call the sumbit high score
					Bonjour.submitScore(1, HighestScorfreKick);
					
				}
				
				GuiEventManager.instance.player.playerCareerStatus.coinsAvailable = NumberofCoins;
						GuiEventManager.instance.player.playerCareerStatus.totalcoin = NumberofCoins;
						GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore = Mathf.Max(GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore, HighestScorfreKick);
						print(HighestScorfreKick);
				GuiEventManager.instance.player.playerMiscStatus.freeKickScored = GuiEventManager.instance.player.playerMiscStatus.freeKickScored + stafreekikScore ;
				
				GuiEventManager.instance.player.playerMiscStatus.freeKickMissed = freekickMissed;
				
				GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential = freekickScoringPotial;

				GuiEventManager.instance.player.playerMiscStatus.freKickLastScore = lastfreekikScore;
				DataHandler.instance.DataFromDevice(false);
				
				freekikgmOver = false;
			
		}


		// Career game over: adds this game's XP to TotalXP, recomputes progress and turns on the
		// level selector and AI flags for the tier reached, then writes all career stats and
		// saves.
		if (careergameOver) {

			ResizingViewport.instance.enabled = true;
			ResizingViewport.instance.isGameplay = false;
			GuiEventManager.instance.cameragui.enabled = true;
			careermatchesplayed++;
			camera1.enabled = false;
			GameObject.Find ("CameraRotation").GetComponent<Camera> ().enabled = true;
			GameObject.Find ("CameraRotation").GetComponent<CameraRotation> ().enabled = true;
			Destroy (GuiEventManager.instance.crowdMusicClone);
			Destroy (GameManager.instance.gameplayobj);
		
			gameOverTuneClone = Instantiate (gameovertunePref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;


			//instance game over prefab.
			Instantiate(gameOvercareerPrefab, gameOvercareerPrefab.transform.position, Quaternion.identity);

						GuiEventManager.instance.previousPage.Add (gameOvercareerPrefab);
			
			NumberofMatches++;
			
			statcareerScore = score;
			
			TotalXP = TotalXP + xpPoint;
			
			// The math is done in integers before the float store: 50000 XP gives 20, and totals
			// past 250000 give more than 100.
			xpPercentage = TotalXP * 100 / 250000;
			
			// AI flags build up: each tier also sets every lower tier's AI flag, while only the
			// reached tier's level-selector flag is left true. Below 30000 nothing changes here.
			if (TotalXP >= 30000 && TotalXP <80000) {

				print ("levelup");
				levelManager.amateurRandom = false;
				levelManager.semiproRandom = true;
				
				GameManager.instance.SemiProAI = true;

				careergameOver = true;

			}
			
			// Pro Level
			else if (TotalXP >= 80000 && TotalXP <150000) {
				
				levelManager.semiproRandom = false;
				levelManager.amateurRandom = false;
				
				levelManager.professionalRandom = true;
				GameManager.instance.ProAI = true;
				
				GameManager.instance.SemiProAI = true;

				careergameOver = true;
				
			}
			
			//WorldClass level
			
			else if (TotalXP >= 150000 && TotalXP <250000) {
				
				levelManager.semiproRandom = false;
				levelManager.amateurRandom = false;
				levelManager.professionalRandom = false;
				
				levelManager.worldclsRandom = true;
				GameManager.instance.WorldAI = true;
				GameManager.instance.ProAI = true;
				
				GameManager.instance.SemiProAI = true;

				careergameOver = true;
				
			}
			
			//legendry level
			
			else if (TotalXP >= 250000) {
				
				levelManager.semiproRandom = false;
				levelManager.amateurRandom = false;
				levelManager.professionalRandom = false;
				levelManager.worldclsRandom = false;
				
				levelManager.legdryRandom = true;
				
				
				GameManager.instance.LegAI = true;
				GameManager.instance.WorldAI = true;
				GameManager.instance.ProAI = true;
				
				GameManager.instance.SemiProAI = true;

				careergameOver = true;
				
			}
		
		// xpgained holds this game's XP, while currentXp and totalXp below both take the new
		// TotalXP.
		GuiEventManager.instance.player.playerCareerStatus.xpgained = xpPoint;
			
			GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed = GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed + careermatchesplayed;
			careermatchesplayed = 0;
			
			GuiEventManager.instance.player.playerCareerStatus.currentLevel = currentLevel;
			
			GuiEventManager.instance.player.playerCareerStatus.goalsScored = GuiEventManager.instance.player.playerCareerStatus.goalsScored + statcareerScore;
			
			GuiEventManager.instance.player.playerCareerStatus.goalsMissed = TotalCareerMissed;
			
			GuiEventManager.instance.player.playerCareerStatus.scoringPotential = ScoringPotial;
			
			GuiEventManager.instance.player.playerCareerStatus.currentXp = TotalXP;
			
			GuiEventManager.instance.player.playerCareerStatus.coinsAvailable = NumberofCoins;
				
			GuiEventManager.instance.player.playerCareerStatus.totalXp = TotalXP;
			
			GuiEventManager.instance.player.playerCareerStatus.totalcoin = NumberofCoins;
			
			GuiEventManager.instance.player.playerCareerStatus.averageAccuracy = TotalAvAccracy;
			
			// Accuracy, distance and time records come from GameManager, not from this class.
			GuiEventManager.instance.player.playerCareerStatus.highestAccuracy = GameManager.instance.highestAccPoint;
			
			GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy = GameManager.instance.smallestAccPoint;
			
			GuiEventManager.instance.player.playerCareerStatus.maximumDistance= GameManager.instance.MaxDistance;
			
			GuiEventManager.instance.player.playerCareerStatus.minimumDistance = GameManager.instance.MinDistance;
			
			GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer = GameManager.instance.TimeSpentcar;
			
			GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing = GameManager.instance.TimeSpentprac;
			
			GuiEventManager.instance.player.playerCareerStatus.xpPercentage = xpPercentage;

				DataHandler.instance.DataFromDevice(false);

			// Cleared last, after the tier blocks have set it, so the branch does not run again
			// until it is re-armed.
			careergameOver = false;
			
		}

		// Keeps this game's XP after a later reset zeroes xpPoint.
		currentgamovrpoit = xpPoint;
		
	}

	/// <summary>
	/// Unity may call OnGUI several times per frame, so all of this repeats for each GUI event; the
	/// one-shot flags are what stop the popups from repeating.
	/// </summary>
	void OnGUI()
	{
		if(penalty)
		{
			PenaltyScore = score;
			
			penaltyXP = xpPoint;
			
			PenaltyMissed = TotalCareerMissed;
			
			// Example: 3 goals from 4 shots gives 300/5 = 60; the +1 keeps the divisor non-zero.
			PenaltyScoringPotial = PenaltyScore * 100 /(numberofShots + 1);
			
			
			Numberofpenalties = numberofShots;
			
		}
		
		
		if(freekick)
		{
			freekickScore = score;
			
			freekickXP = xpPoint;
			
			freekickMissed = TotalCareerMissed;
			
			freekickScoringPotial = freekickScore *100 /(numberofShots + 1);
			
			Numberoffreekiks = numberofShots;
		}
		
		//Show whether lebel has reached goal or missed
		style.fontStyle = FontStyle.BoldAndItalic;
		
		style.normal.textColor = Color.red;
		
		
		// Each popup is spawned once per set flag and destroyed after one second; clearing the
		// flag stops later OnGUI calls from spawning more copies.
		if (goal)
		{
			
			style.fontSize = 30;
			
			goalClone = Instantiate(goalpref, goalpref.transform.position, Quaternion.identity) as GameObject;
			StartCoroutine(tapFun());
			Destroy(goalClone, 1f);
			
			goal = false;

		}
		
		if(miss)
		{
			style.fontSize = 30;
			
			// The miss popup reuses goalClone for its instance.
			goalClone = Instantiate(missedpref, missedpref.transform.position, Quaternion.identity) as GameObject;
			
			Destroy(goalClone, 1f);
			StartCoroutine(tapFun());

			miss = false;
			
		}


		
		//check if the player is to be moved to next level
		
		//for semi pro
		if (TotalXP >= 30000 && TotalXP <80000) {

			// Tier checks run on every GUI call, so level, currentLevel and currentxprequired
			// follow TotalXP, which this class only changes at a career game over.
			level = Level.semipro;

						// Free kick and career set the tier's AI flags here; penalty does not.
						if (career || freekick) {
								GameManager.instance.SemiProAI = true;
			
						}
			
			//call the level up prefab only once for a level...if player goes back to previous lvl it wont pop up
			if (isContinue) {

						// Continue handling: stops the game-over tune and starts the crowd music
						// again at the gameplay camera.
						Destroy (gameOverTuneClone);
						GuiEventManager.instance.crowdMusicClone = Instantiate (GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;

						// The level-up popup shows only in career and only the first time this
						// tier is seen with a continue; DelayAchiemnt sets the achievement two
						// seconds later.
						if (levelPop && career) {
								
								levelUPClone = Instantiate (levelUpPref, levelUpPref.transform.position, Quaternion.identity)as GameObject;
								
								// Needs a scene object named "level" with a GUITexture; it is
								// looked up by name each time.
								GameObject.Find ("level").guiTexture.texture = leveupTexture [0];
								
								SoundManager.instance.Popupsound ();
								
								StartCoroutine (DelayAchiemnt ());
								
								levelPop = false;
								
						}
			
						// Penalty also clears xpPoint here; the other counters in this block are
						// cleared again below for every mode.
						if (penalty) {
								
								xpPoint = 0;
								
								score = 0;
								
								Bonuspoint = 0;
								
								accuracyPoint = 0;
								
								threehitcombo = 0;
								
								fivehitcombo = 0;
								
								sevenhitcombo = 0;
								
								tenhitcombo = 0;
								
								twentyhitcombo = 0;
								
						}
			
						missed = 0;
			
						life = Maxlife;
						// Arms the game-over flag of each active mode so the next Gameover call
						// runs that mode's branch.
						if (penalty) {
								penalygameover = true;
								
						}
			
						if (freekick) {
								freekikgmOver = true;
								
						}
			
						if (career) {
								careergameOver = true;
						}
						
						accuracyPoint = 0;
						
						numberofShots = 0;
						
						score = 0;
			
						// Distance is reset on LevelManager because the XP formula reads it from
						// there.
						levelManager.Distance = 0;
						
						Bonuspoint = 0;
						
						threehitcombo = 0;
						
						fivehitcombo = 0;
						
						sevenhitcombo = 0;
						
						tenhitcombo = 0;
						
						twentyhitcombo = 0;
						
						// Cleared last so this block runs once per continue request.
						isContinue = false;
						
				}
			
			currentLevel = "SEMI PRO";
			
			// Example: TotalXP 45000 leaves 80000 - 45000 = 35000 to reach pro.
			currentxprequired = 80000 - TotalXP;
			
		}
		
		//for pro
		else if (TotalXP >= 80000 && TotalXP <150000) {

			level = Level.pro;

						if (career || freekick) {
								GameManager.instance.ProAI = true;
								GameManager.instance.SemiProAI = true;
			
						}
			
			//call the level up prefab only once for a level...if player goes back to previous lvl it wont pop up
			if (isContinue) {

						Destroy (gameOverTuneClone);
						GuiEventManager.instance.crowdMusicClone = Instantiate (GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;
						if (levelPop2 && career) {
								
								levelUPClone = Instantiate (levelUpPref, levelUpPref.transform.position, Quaternion.identity)as GameObject;
								
								GameObject.Find ("level").guiTexture.texture = leveupTexture [1];
								
								SoundManager.instance.Popupsound ();
								
								StartCoroutine (DelayAchiemnt2 ());
								
								levelPop2 = false;
								
						}
			
						if (penalty) {
								
								xpPoint = 0;
								
								score = 0;
								
								Bonuspoint = 0;
								
								accuracyPoint = 0;
								
								threehitcombo = 0;
								
								fivehitcombo = 0;
								
								sevenhitcombo = 0;
								
								tenhitcombo = 0;
								
								twentyhitcombo = 0;
								
						}
						
						missed = 0;
						
						life = Maxlife;
						if (penalty) {
								penalygameover = true;
								
						}
			
						if (freekick) {
								freekikgmOver = true;
								
						}
			
						if (career) {
								careergameOver = true;
						}
						
						accuracyPoint = 0;
						
						numberofShots = 0;
						
						score = 0;
						
						levelManager.Distance = 0;
						
						Bonuspoint = 0;
						
						threehitcombo = 0;
						
						fivehitcombo = 0;
						
						sevenhitcombo = 0;
						
						tenhitcombo = 0;
						
						twentyhitcombo = 0;
						
						isContinue = false;
				}
			
			
			currentLevel = "PROFESSIONAL";
			
			// Example: TotalXP 95000 leaves 55000 to reach world class.
			currentxprequired = 150000 - TotalXP;
			
		}
		
		//for World class
		else if (TotalXP >= 150000 && TotalXP <250000) {
			
			
			level = Level.worldClass;

						if (career || freekick) {
								GameManager.instance.WorldAI = true;
								GameManager.instance.ProAI = true;
								GameManager.instance.SemiProAI = true;
			
						}
			
			
			//call the level up prefab only once for a level...if player goes back to previous lvl it wont pop up
			if (isContinue) {

						Destroy (gameOverTuneClone);
						GuiEventManager.instance.crowdMusicClone = Instantiate (GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;
						if (levelPop3 && career) {
								
								levelUPClone = Instantiate (levelUpPref, levelUpPref.transform.position, Quaternion.identity)as GameObject;
								
								GameObject.Find ("level").guiTexture.texture = leveupTexture [2];
								
								SoundManager.instance.Popupsound ();
								
								StartCoroutine (DelayAchiemnt3 ());
								
								levelPop3 = false;
								
						}
			
						if (penalty) {
								
								xpPoint = 0;
								
								score = 0;
								
								Bonuspoint = 0;
								
								accuracyPoint = 0;
								
								threehitcombo = 0;
								
								fivehitcombo = 0;
								
								sevenhitcombo = 0;
								
								tenhitcombo = 0;
								
								twentyhitcombo = 0;
								
						}
						
						missed = 0;
						
						life = Maxlife;
						if (penalty) {
								penalygameover = true;
								
						}
			
						if (freekick) {
								freekikgmOver = true;
								
						}
			
						if (career) {
								careergameOver = true;
						}
						
						accuracyPoint = 0;
						
						numberofShots = 0;
						
						score = 0;
						
						levelManager.Distance = 0;
						
						Bonuspoint = 0;
						
						threehitcombo = 0;
						
						fivehitcombo = 0;
						
						sevenhitcombo = 0;
						
						tenhitcombo = 0;
						
						twentyhitcombo = 0;
						
						isContinue = false;
						
				}
			
			currentLevel = "WORLD CLASS";
			
			currentxprequired = 250000 - TotalXP;
			
		}
		//for legendry
		else if (TotalXP >= 250000) {
			
			level = Level.legendry;

						if (career || freekick) {
								GameManager.instance.LegAI = true;
								GameManager.instance.WorldAI = true;
								GameManager.instance.ProAI = true;
								GameManager.instance.SemiProAI = true;
			
						}
			
			
			//call the level up prefab only once for a level...if player goes back to previous lvl it wont pop up
			if (isContinue) {

						Destroy (gameOverTuneClone);
						GuiEventManager.instance.crowdMusicClone = Instantiate (GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;
						if (levelPop4 && career) {
								
								levelUPClone = Instantiate (levelUpPref, levelUpPref.transform.position, Quaternion.identity)as GameObject;
								
								GameObject.Find ("level").guiTexture.texture = leveupTexture [3];
								
								SoundManager.instance.Popupsound ();
								
								StartCoroutine (DelayAchiemnt4 ());
								
								levelPop4 = false;
								
						}
			
						if (penalty) {
								
								xpPoint = 0;
								
								score = 0;
								
								Bonuspoint = 0;
								
								accuracyPoint = 0;
								
								threehitcombo = 0;
								
								fivehitcombo = 0;
								
								sevenhitcombo = 0;
								
								tenhitcombo = 0;
								
								twentyhitcombo = 0;
								
						}
						
						missed = 0;
						
						life = Maxlife;
						if (penalty) {
								penalygameover = true;
								
						}
			
						if (freekick) {
								freekikgmOver = true;
								
						}
			
						if (career) {
								careergameOver = true;
						}
						
						accuracyPoint = 0;
						
						numberofShots = 0;
						
						score = 0;
						
						levelManager.Distance = 0;
						
						Bonuspoint = 0;
						
						threehitcombo = 0;
						
						fivehitcombo = 0;
						
						sevenhitcombo = 0;
						
						tenhitcombo = 0;
						
						twentyhitcombo = 0;
						
						isContinue = false;
						
				}
			
			
			currentLevel = "LEGENDARY";
			
			// The top tier has no next threshold, so nothing is required.
			currentxprequired = 0;
			
		}
		else  {
			// Amateur continue handling shows no level-up popup and sets no AI flags, but resets
			// the same counters.
			if (isContinue) {

						Destroy (gameOverTuneClone);
						GuiEventManager.instance.crowdMusicClone = Instantiate (GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity)as GameObject;
						if (penalty) {
								
								xpPoint = 0;
								
								score = 0;
								
								Bonuspoint = 0;
								
								accuracyPoint = 0;
								
								threehitcombo = 0;
								
								fivehitcombo = 0;
								
								sevenhitcombo = 0;
								
								tenhitcombo = 0;
								
								twentyhitcombo = 0;
								
						}
						
						missed = 0;
						
						life = Maxlife;
						if (penalty) {
								penalygameover = true;
								
						}
			
						if (freekick) {
								freekikgmOver = true;
								
						}
			
						if (career) {
								careergameOver = true;
						}
						
						accuracyPoint = 0;
						
						numberofShots = 0;
						
						score = 0;
						
						levelManager.Distance = 0;
						
						Bonuspoint = 0;
						
						threehitcombo = 0;
						
						fivehitcombo = 0;
						
						sevenhitcombo = 0;
						
						tenhitcombo = 0;
						
						twentyhitcombo = 0;
						
						isContinue = false;
						
				}
			currentLevel = "AMATEUR";
			
			// Example: TotalXP 12000 leaves 18000 to reach semi pro.
			currentxprequired = 30000 - TotalXP;
			
		}
		
		//achievemnet for three hitcombo
		if(comboHit == 3 && thrhitcombo){
			
			// Combo checks use equality, so a streak that moves past a value between GUI calls
			// shows nothing for it. Each popup swaps the "level" texture to its hitPopUps entry
			// and is destroyed after one second.
			hitClone = Instantiate (hitPref, hitPref.transform.position, Quaternion.identity)as GameObject;
			
			GameObject.Find("level").guiTexture.texture = hitPopUps[0];
			
			Destroy (hitClone , 1);
			
			thrhitcombo = false;
			
		}
		//achievement for five hitcombo
		if(comboHit == 5 && fivhitcombo){
			
			hitClone = Instantiate (hitPref, hitPref.transform.position, Quaternion.identity)as GameObject;
			
			GameObject.Find("level").guiTexture.texture = hitPopUps[1];
			
			Destroy (hitClone , 1);
			
			fivhitcombo = false;
			
		}
		//achievment for seven hit combo
		if(comboHit == 7 && sevhitcombo){
			
			hitClone = Instantiate (hitPref, hitPref.transform.position, Quaternion.identity)as GameObject;
			
			GameObject.Find("level").guiTexture.texture = hitPopUps[2];
			
			Destroy (hitClone , 1);
			
			sevhitcombo = false;
			
		}
		//achievment for ten hit combo
		if(comboHit == 10 && tnhitcombo){
			
			hitClone = Instantiate (hitPref, hitPref.transform.position, Quaternion.identity)as GameObject;
			
			GameObject.Find("level").guiTexture.texture = hitPopUps[3];
			
			Destroy (hitClone , 1);
			
			tnhitcombo = false;
			
		}
		//achievment for twenty hit combo
		if(comboHit == 20 && twnhitcombo){
			
			hitClone = Instantiate (hitPref, hitPref.transform.position, Quaternion.identity)as GameObject;
			
			GameObject.Find("level").guiTexture.texture = hitPopUps[4];
			
			Destroy (hitClone , 1);
			
			twnhitcombo = false;
			
		}
		
	}
	
	/// <summary>
	/// Waits two seconds after the semi pro popup, then sets the achievement flag. WaitForSeconds
	/// uses scaled time, so a timeScale of zero holds it back.
	/// </summary>
	private IEnumerator DelayAchiemnt()
	{
		
		yield return new WaitForSeconds(2f);
		
		Achievements.instance.xp3000 = true;
	}
	
	/// <summary>
	/// Same two-second delay for the pro popup's achievement flag.
	/// </summary>
	private IEnumerator DelayAchiemnt2()
	{
		
		yield return new WaitForSeconds(2f);
		
		Achievements.instance.xp100000 = true;
	}
	
	/// <summary>
	/// Same delay for the world class popup.
	/// </summary>
	private IEnumerator DelayAchiemnt3()
	{
		
		yield return new WaitForSeconds(2f);
		
		Achievements.instance.xp150000 = true;
	}
	
	/// <summary>
	/// Same delay for the legendary popup.
	/// </summary>
	private IEnumerator DelayAchiemnt4()
	{
		
		yield return new WaitForSeconds(2f);
		
		Achievements.instance.xp200000 = true;
	}
	
	/// <summary>
	/// Removes any tap prompt still on screen, waits 0.8 seconds, shows a new one for 1.3 seconds
	/// and marks Taptoskip.
	/// </summary>
	private IEnumerator tapFun()
	{
		// Looks for the default clone name Unity gives an instance, so this check depends on the
		// prefab being named TapPref.
		if (GameObject.Find ("TapPref(Clone)") != null)
		{
			Destroy(tapclone);
		}

		//wait before showing the tap prefab
		yield return new WaitForSeconds(0.8f);
		//instantiate the tap prefab
		tapclone = Instantiate(tapprefab, tapprefab.transform.position , Quaternion.identity)as GameObject;

		//Destory the prefab after certain amount of time
		Destroy (tapclone , 1.3F);
		// Set as soon as the prompt is spawned, not when it is destroyed.
		Taptoskip = true;
	}

	//method for updating coins
	public void UpdateNumberOfcoins()
	{
		// NumberofCoins is recomputed rather than added to: the sum of all game coins plus
		// extraCoins, so 31 + 10 gives 41. It is then saved at once.
		NumberofCoins = totalcoinsinEachGame + extraCoins;
		DataHandler.instance.DataFromDevice(false);

	}
	
}
