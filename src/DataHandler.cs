/*
 * Saves and restores player profile, career and miscellaneous stats, coin counts, level-popup
 * flags and texture-lock flags through Unity PlayerPrefs, with every value stored as a string.
 * DataFromDevice is the single entry point: true copies every stored key into
 * GuiEventManager.instance, the GUIManager and the lock arrays, and false writes those same values
 * back under the same keys. Both branches go through UpdateDataInDevice, which reads or writes one
 * key depending on its flag. Awake publishes the shared GuiEventManager instance and, on the first
 * launch, saves the current in-memory values plus the region flags so that later loads find every
 * key present.
 */
using System;

using UnityEngine;



/// <summary>
/// Scene singleton: Awake overwrites instance with whichever DataHandler wakes last, so a scene
/// should hold only one.
/// </summary>
public class DataHandler : MonoBehaviour
{
	public static DataHandler instance = null;
	/// <summary>
	/// Replaced at the end of Awake by the GUIManager found on the GameController object; before
	/// that point, including during the first-run save, the Inspector value is the one
	/// DataFromDevice uses.
	/// </summary>
	public GUIManager guiManager;
	/// <summary>
	/// Must be assigned in the Inspector, because Awake publishes it as GuiEventManager.instance
	/// and both DataFromDevice branches index its lock arrays directly.
	/// </summary>
	public GuiEventManager guiEventManager;
	/// <summary>
	/// Its regionStatus array is written only on first launch, as keys Region0, Region1 and so on
	/// with "1" or "0"; nothing in this class reads those keys back.
	/// </summary>
	public RegionSelection regionSelection;
	
	/// <summary>
	/// Serializable so the Inspector can edit regionStatus, whose length decides how many Region
	/// keys get written.
	/// </summary>
	[Serializable]
	public class RegionSelection
	{
		public bool[] regionStatus;
	}

	/// <summary>
	/// Awake runs before any Start, so other scripts that load or save through DataHandler.instance
	/// in their Start find both singletons set.
	/// </summary>
	void Awake()
	{
		instance = this;
		// This must come before the first-run save below, because DataFromDevice reaches the
		// player data through GuiEventManager.instance rather than through the guiEventManager
		// field.
		GuiEventManager.instance = guiEventManager;
		 
		// PlayerPrefs.GetString returns an empty string for an absent key, so this branch runs
		// only while FirstTime has never been stored.
		if(PlayerPrefs.GetString("FirstTime")== string.Empty)
		{
			// Saving here stores every key from the current in-memory values, and later loads rely
			// on that. A numeric key that was never saved would reach int.Parse as an empty string
			// and throw FormatException.
			DataFromDevice(false);
			// The marker is written after the save, so the next launch skips this whole block.
			PlayerPrefs.SetString("FirstTime","Done");

			//initial regions setup
			for(int i=0;i<regionSelection.regionStatus.Length;i++)
			{
				// Example: regionStatus {true,false,true} stores Region0="1", Region1="0" and
				// Region2="1".
				PlayerPrefs.SetString("Region"+i,regionSelection.regionStatus[i]?"1":"0");
			}
		}
		// GameObject.Find needs an active object named GameController. The string form of
		// GetComponent returns a plain Component, hence the as-cast, which yields null if that
		// object has no GUIManager.
		guiManager = GameObject.Find("GameController").GetComponent("GUIManager") as GUIManager;
	}
	
	
	

	
	/// <summary>
	/// true loads every key into the live objects and false saves them. The two branches list the
	/// same keys, so a key added, renamed or dropped in one must change in the other too, or a load
	/// will read a key that was never saved.
	/// </summary>
	public  void DataFromDevice (bool isFromDevice)
	{ 
		if (isFromDevice)
		{
        	// In load mode the value argument is ignored and is built only so the line mirrors its
        	// save counterpart. int.Parse rejects an empty or non-numeric stored string.
        	GuiEventManager.instance.gameStart=int.Parse(UpdateDataInDevice("gameStart",GuiEventManager.instance.gameStart+string.Empty,true));
		
			// The profile fields here, and currentLevel below, are assigned the raw stored strings
			// without any parsing.
			GuiEventManager.instance.player.FullName=UpdateDataInDevice("fullName",GuiEventManager.instance.player.FullName+string.Empty,true);
			GuiEventManager.instance.player.Age=UpdateDataInDevice("age",GuiEventManager.instance.player.Age+string.Empty,true);
			GuiEventManager.instance.player.level=UpdateDataInDevice("level",GuiEventManager.instance.player.level+string.Empty,true);
			GuiEventManager.instance.player.nationality=UpdateDataInDevice("nationality",GuiEventManager.instance.player.nationality+string.Empty,true);
			GuiEventManager.instance.player.sex=UpdateDataInDevice("sex",GuiEventManager.instance.player.sex+string.Empty,true);
			GuiEventManager.instance.player.footpreference=UpdateDataInDevice("footpreference",GuiEventManager.instance.player.footpreference+string.Empty,true);
	       	GuiEventManager.instance.player.playerCareerStatus.currentLevel=UpdateDataInDevice("currentLevel",GuiEventManager.instance.player.playerCareerStatus.currentLevel+string.Empty,true);
			// From here the career counters are parsed back to int; they were saved from ints, so
			// a stored "12" returns as 12.
			GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed=int.Parse(UpdateDataInDevice("MatchedPlayed",GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.currentgoal=int.Parse(UpdateDataInDevice("currentgoal",GuiEventManager.instance.player.playerCareerStatus.currentgoal+string.Empty,true));
			
			GuiEventManager.instance.player.playerCareerStatus.goalsScored=int.Parse(UpdateDataInDevice("goalsScored",GuiEventManager.instance.player.playerCareerStatus.goalsScored+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.goalsMissed=int.Parse(UpdateDataInDevice("goalsMissed",GuiEventManager.instance.player.playerCareerStatus.goalsMissed+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.scoringPotential=int.Parse(UpdateDataInDevice("scoringPotential",GuiEventManager.instance.player.playerCareerStatus.scoringPotential+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.currentXp=int.Parse(UpdateDataInDevice("currentXp",GuiEventManager.instance.player.playerCareerStatus.currentXp+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.xpRequired=int.Parse(UpdateDataInDevice("xpRequired",GuiEventManager.instance.player.playerCareerStatus.xpRequired+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.coinsAvailable=int.Parse(UpdateDataInDevice("coinsAvailable",GuiEventManager.instance.player.playerCareerStatus.coinsAvailable+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.highestAccuracy=int.Parse(UpdateDataInDevice("highestAccuracy",GuiEventManager.instance.player.playerCareerStatus.highestAccuracy+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy=int.Parse(UpdateDataInDevice("lowestAccuracy",GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.averageAccuracy=int.Parse(UpdateDataInDevice("averageAccuracy",GuiEventManager.instance.player.playerCareerStatus.averageAccuracy+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.minimumDistance=int.Parse(UpdateDataInDevice("minimumDistance",GuiEventManager.instance.player.playerCareerStatus.minimumDistance+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.averageDistance=int.Parse(UpdateDataInDevice("averageDistance",GuiEventManager.instance.player.playerCareerStatus.averageDistance+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.maximumDistance=int.Parse(UpdateDataInDevice("maximumDistance",GuiEventManager.instance.player.playerCareerStatus.maximumDistance+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer=int.Parse(UpdateDataInDevice("timeSpentInCareer",GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing=int.Parse(UpdateDataInDevice("timeSpentInPracticing",GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.bonusHit=int.Parse(UpdateDataInDevice("bonusHit",GuiEventManager.instance.player.playerCareerStatus.bonusHit+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.receivedCoin=int.Parse(UpdateDataInDevice("receivedCoin",GuiEventManager.instance.player.playerCareerStatus.receivedCoin+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.xpPercentage=int.Parse(UpdateDataInDevice("xpPercentage",GuiEventManager.instance.player.playerCareerStatus.xpPercentage+string.Empty,true));
			
			// These two pass string.Empty as value, which is harmless because load mode never
			// reads it; the save branch writes the real coin values under the same keys.
			guiManager.NumberofCoins=int.Parse(UpdateDataInDevice("NumberOfCoins",string.Empty,true));
			guiManager.extraCoins=int.Parse(UpdateDataInDevice("ExtraCoins",string.Empty,true));
			guiManager.totalcoinsinEachGame=int.Parse(UpdateDataInDevice("totalcoinsinEachGame",guiManager.totalcoinsinEachGame+string.Empty,true));
			
			
			// The key includes the trailing semicolon. The save branch uses the identical
			// spelling, and both must stay identical or the value will not round-trip.
			GuiEventManager.instance.player.playerCareerStatus.totalXp=int.Parse(UpdateDataInDevice("totalXp;",GuiEventManager.instance.player.playerCareerStatus.totalXp+string.Empty,true));
		
			// The miscellaneous penalty and free-kick stats follow the same parse-to-int pattern
			// under their own key names.
			GuiEventManager.instance.player.playerMiscStatus.penaltiesScored=int.Parse(UpdateDataInDevice("penaltiesScored",GuiEventManager.instance.player.playerMiscStatus.penaltiesScored+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed=int.Parse(UpdateDataInDevice("penaltiesMissed",GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential=int.Parse(UpdateDataInDevice("penaltyScoringPotential",GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore=int.Parse(UpdateDataInDevice("penaltyLastScore",GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freKickLastScore=int.Parse(UpdateDataInDevice("freKickLastScore",GuiEventManager.instance.player.playerMiscStatus.freKickLastScore+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore=int.Parse(UpdateDataInDevice("highestPenaltyScore",GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freeKickScored=int.Parse(UpdateDataInDevice("freeKickScored",GuiEventManager.instance.player.playerMiscStatus.freeKickScored+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freeKickMissed=int.Parse(UpdateDataInDevice("freeKickMissed",GuiEventManager.instance.player.playerMiscStatus.freeKickMissed+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential=int.Parse(UpdateDataInDevice("freeKickscoringpotential",GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore=int.Parse(UpdateDataInDevice("HighestfreekickScore",GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.matchesPlayed=int.Parse(UpdateDataInDevice("matchesPlayed",GuiEventManager.instance.player.playerMiscStatus.matchesPlayed+string.Empty,true));
			
			// Only "1" and "0" change the flag; any other stored text leaves levelPop as it was.
			// The key is read twice and both reads see the same value, so a stored "0" fails the
			// first test and sets false on the second.
			if(UpdateDataInDevice("levelpopup1",string.Empty,true)=="1")
			{
				guiManager.levelPop=true;
			}
			else if(UpdateDataInDevice("levelpopup1",string.Empty,true)=="0")
				guiManager.levelPop=false;
			// Same three-way rule as levelpopup1: "1" sets true, "0" sets false, and anything else
			// leaves the flag unchanged.
			if(UpdateDataInDevice("levelpopup2",string.Empty,true)=="1")
			{
				guiManager.levelPop2=true;
			}
			else if(UpdateDataInDevice("levelpopup2",string.Empty,true)=="0")
				guiManager.levelPop2=false;
			if(UpdateDataInDevice("levelpopup3",string.Empty,true)=="1")
			{
				guiManager.levelPop3=true;
			}
			else if(UpdateDataInDevice("levelpopup3",string.Empty,true)=="0")
				guiManager.levelPop3=false;
			
			
			if(UpdateDataInDevice("levelpopup4",string.Empty,true)=="1")
			{
				guiManager.levelPop4=true;
			}
			else if(UpdateDataInDevice("levelpopup4",string.Empty,true)=="0")
				guiManager.levelPop4=false;
			
			// Loop bounds here and in the save branch must match each other and fit the flag array
			// lengths: 3 ball, 2 stadium, 6 wall, 6 avatar, 3 opponent.
			for(int i=0;i<3;i++)
			{
				// Each index has its own key, lockBallTextureflag0 to lockBallTextureflag2. "1"
				// sets the entry true, "0" sets it false, and any other text leaves the array
				// entry untouched.
				if(UpdateDataInDevice("lockBallTextureflag"+i,string.Empty,true)=="1")
				{
					guiEventManager.lockBallTextureflag[i]=true;
				}
				else if(UpdateDataInDevice("lockBallTextureflag"+i,string.Empty,true)=="0")
					guiEventManager.lockBallTextureflag[i]=false;
			}
			// Same per-index rule for the stadium flags, keys lockStadiumTextureflag0 and
			// lockStadiumTextureflag1.
			for(int i=0;i<2;i++)
			{
				if(UpdateDataInDevice("lockStadiumTextureflag"+i,string.Empty,true)=="1")
				{
					guiEventManager.lockStadiumTextureflag[i]=true;
				}
				else if(UpdateDataInDevice("lockStadiumTextureflag"+i,string.Empty,true)=="0")
					guiEventManager.lockStadiumTextureflag[i]=false;
			}
			
			// Wall and avatar flags use six keys each, indices 0 to 5, with the same rule.
			for(int i=0;i<6;i++)
			{
				if(UpdateDataInDevice("lockWallTextureflag"+i,string.Empty,true)=="1")
				{
					guiEventManager.lockWallTextureflag[i]=true;
				}
				else if(UpdateDataInDevice("lockWallTextureflag"+i,string.Empty,true)=="0")
					guiEventManager.lockWallTextureflag[i]=false;
			}
			for(int i=0;i<6;i++)
			{
				if(UpdateDataInDevice("lockAvatarTextureflag"+i,string.Empty,true)=="1")
				{
					guiEventManager.lockAvatarTextureflag[i]=true;
				}
				else if(UpdateDataInDevice("lockAvatarTextureflag"+i,string.Empty,true)=="0")
					guiEventManager.lockAvatarTextureflag[i]=false;
			}
			// Opponent flags use keys lockOpponentTextureflag0 to lockOpponentTextureflag2.
			for(int i=0;i<3;i++)
			{
				if(UpdateDataInDevice("lockOpponentTextureflag"+i,string.Empty,true)=="1")
				{
					guiEventManager.lockOpponentTextureflag[i]=true;
				}
				else if(UpdateDataInDevice("lockOpponentTextureflag"+i,string.Empty,true)=="0")
					guiEventManager.lockOpponentTextureflag[i]=false;
			}
		}
		else
		{
         	// In the save branch every value is turned into text with +string.Empty, so an int
         	// such as 12 becomes "12". The return value of each call is an empty string and is
         	// discarded.
         	UpdateDataInDevice("gameStart",GuiEventManager.instance.gameStart+string.Empty,false);
			
			UpdateDataInDevice("fullName",GuiEventManager.instance.player.FullName+string.Empty,false);
			UpdateDataInDevice("age",GuiEventManager.instance.player.Age+string.Empty,false);
			UpdateDataInDevice("level",GuiEventManager.instance.player.level+string.Empty,false);
			UpdateDataInDevice("nationality",GuiEventManager.instance.player.nationality+string.Empty,false);
			UpdateDataInDevice("sex",GuiEventManager.instance.player.sex+string.Empty,false);
			UpdateDataInDevice("footpreference",GuiEventManager.instance.player.footpreference+string.Empty,false);
	        UpdateDataInDevice("currentLevel",GuiEventManager.instance.player.playerCareerStatus.currentLevel+string.Empty,false);
			UpdateDataInDevice("MatchedPlayed",GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed+string.Empty,false);
			UpdateDataInDevice("currentgoal",GuiEventManager.instance.player.playerCareerStatus.currentgoal+string.Empty,false);
			
			UpdateDataInDevice("goalsScored",GuiEventManager.instance.player.playerCareerStatus.goalsScored+string.Empty,false);
			UpdateDataInDevice("goalsMissed",GuiEventManager.instance.player.playerCareerStatus.goalsMissed+string.Empty,false);
			UpdateDataInDevice("scoringPotential",GuiEventManager.instance.player.playerCareerStatus.scoringPotential+string.Empty,false);
			UpdateDataInDevice("currentXp",GuiEventManager.instance.player.playerCareerStatus.currentXp+string.Empty,false);
			UpdateDataInDevice("xpRequired",GuiEventManager.instance.player.playerCareerStatus.xpRequired+string.Empty,false);
			UpdateDataInDevice("coinsAvailable",GuiEventManager.instance.player.playerCareerStatus.coinsAvailable+string.Empty,false);
			UpdateDataInDevice("highestAccuracy",GuiEventManager.instance.player.playerCareerStatus.highestAccuracy+string.Empty,false);
			UpdateDataInDevice("lowestAccuracy",GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy+string.Empty,false);
			UpdateDataInDevice("averageAccuracy",GuiEventManager.instance.player.playerCareerStatus.averageAccuracy+string.Empty,false);
			UpdateDataInDevice("minimumDistance",GuiEventManager.instance.player.playerCareerStatus.minimumDistance+string.Empty,false);
			UpdateDataInDevice("averageDistance",GuiEventManager.instance.player.playerCareerStatus.averageDistance+string.Empty,false);
			UpdateDataInDevice("maximumDistance",GuiEventManager.instance.player.playerCareerStatus.maximumDistance+string.Empty,false);
			UpdateDataInDevice("timeSpentInCareer",GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer+string.Empty,false);
			UpdateDataInDevice("timeSpentInPracticing",GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing+string.Empty,false);
			UpdateDataInDevice("bonusHit",GuiEventManager.instance.player.playerCareerStatus.bonusHit+string.Empty,false);
			UpdateDataInDevice("receivedCoin",GuiEventManager.instance.player.playerCareerStatus.receivedCoin+string.Empty,false);
			UpdateDataInDevice("xpPercentage",GuiEventManager.instance.player.playerCareerStatus.xpPercentage+string.Empty,false);
			
			// Unlike the load side, these calls pass the actual coin counts, so the stored text is
			// what the load branch later parses back.
			UpdateDataInDevice("NumberOfCoins",guiManager.NumberofCoins+string.Empty,false);
			UpdateDataInDevice("ExtraCoins",guiManager.extraCoins+string.Empty,false);
			
			
			UpdateDataInDevice("totalXp;",GuiEventManager.instance.player.playerCareerStatus.totalXp+string.Empty,false);
		
			UpdateDataInDevice("penaltiesScored",GuiEventManager.instance.player.playerMiscStatus.penaltiesScored+string.Empty,false);
			UpdateDataInDevice("penaltiesMissed",GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed+string.Empty,false);
			UpdateDataInDevice("penaltyScoringPotential",GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential+string.Empty,false);
			UpdateDataInDevice("penaltyLastScore",GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore+string.Empty,false);
			UpdateDataInDevice("freKickLastScore",GuiEventManager.instance.player.playerMiscStatus.freKickLastScore+string.Empty,false);
			UpdateDataInDevice("highestPenaltyScore",GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore+string.Empty,false);
			UpdateDataInDevice("freeKickScored",GuiEventManager.instance.player.playerMiscStatus.freeKickScored+string.Empty,false);
			UpdateDataInDevice("freeKickMissed",GuiEventManager.instance.player.playerMiscStatus.freeKickMissed+string.Empty,false);
			UpdateDataInDevice("freeKickscoringpotential",GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential+string.Empty,false);
			UpdateDataInDevice("HighestfreekickScore",GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore+string.Empty,false);
			UpdateDataInDevice("matchesPlayed",GuiEventManager.instance.player.playerMiscStatus.matchesPlayed+string.Empty,false);
			// Written after the misc stats while the load branch reads it beside the coins; the
			// order does not matter because each key is independent.
			UpdateDataInDevice("totalcoinsinEachGame",guiManager.totalcoinsinEachGame+string.Empty,false);
			
			
			// Booleans are stored as "1" or "0" (1+string.Empty gives "1"), the only two values
			// the load branch turns back into flags.
			if(guiManager.levelPop==true)
			{
				UpdateDataInDevice("levelpopup1",1+string.Empty,false);
			}
			else
				UpdateDataInDevice("levelpopup1",0+string.Empty,false);
			if(guiManager.levelPop2==true)
			{
				UpdateDataInDevice("levelpopup2",1+string.Empty,false);
			}
			else
				UpdateDataInDevice("levelpopup2",0+string.Empty,false);
			if(guiManager.levelPop3==true)
			{
				UpdateDataInDevice("levelpopup3",1+string.Empty,false);
			}
			else
				UpdateDataInDevice("levelpopup3",0+string.Empty,false);
			
			if(guiManager.levelPop4==true)
			{
				UpdateDataInDevice("levelpopup4",1+string.Empty,false);
			}
			else
				UpdateDataInDevice("levelpopup4",0+string.Empty,false);
			
			// Each index i becomes its own key; for example the third ball entry is saved as
			// lockBallTextureflag2.
			for(int i=0;i<3;i++)
			{
				if(guiEventManager.lockBallTextureflag[i]==true)
				{
					UpdateDataInDevice("lockBallTextureflag"+i,1+string.Empty,false);
				}
				else
					UpdateDataInDevice("lockBallTextureflag"+i,0+string.Empty,false);
			}
			// Stadium, wall, avatar and opponent flags are saved the same way, one "1" or "0" key
			// per index.
			for(int i=0;i<2;i++)
			{
				if(guiEventManager.lockStadiumTextureflag[i]==true)
				{
					UpdateDataInDevice("lockStadiumTextureflag"+i,1+string.Empty,false);
				}
				else
					UpdateDataInDevice("lockStadiumTextureflag"+i,0+string.Empty,false);
			}
			
			for(int i=0;i<6;i++)
			{
				if(guiEventManager.lockWallTextureflag[i]==true)
				{
					UpdateDataInDevice("lockWallTextureflag"+i,1+string.Empty,false);
				}
				else
					UpdateDataInDevice("lockWallTextureflag"+i,0+string.Empty,false);
			}
			for(int i=0;i<6;i++)
			{
				if(guiEventManager.lockAvatarTextureflag[i]==true)
				{
					UpdateDataInDevice("lockAvatarTextureflag"+i,1+string.Empty,false);
				}
				else
					UpdateDataInDevice("lockAvatarTextureflag"+i,0+string.Empty,false);
			}
			for(int i=0;i<3;i++)
			{
				if(guiEventManager.lockOpponentTextureflag[i]==true)
				{
					UpdateDataInDevice("lockOpponentTextureflag"+i,1+string.Empty,false);
				}
				else
					UpdateDataInDevice("lockOpponentTextureflag"+i,0+string.Empty,false);
			}
				
		}
	}
   
	
	   /// <summary>
	   /// Doubles as getter and setter: it reads and returns the stored string when isFromDevice is
	   /// true, otherwise it stores value and returns an empty string.
	   /// </summary>
	   public string UpdateDataInDevice (string key, string value, bool isFromDevice)
   {
		if(isFromDevice)
		{
			// An absent key comes back as an empty string rather than null, which the callers
			// compare against "1" and "0" or pass to int.Parse.
			return  PlayerPrefs.GetString(key);
		}
		else
		{
			// Only stores the value through PlayerPrefs; nothing in this class calls
			// PlayerPrefs.Save, so writing to disk follows Unity's own timing.
			PlayerPrefs.SetString(key, value );
			return string.Empty;
		}
   }
	
}
