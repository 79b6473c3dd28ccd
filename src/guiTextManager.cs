/*
 * Fills GUIText labels every frame from the player record held by GuiEventManager. Inspector flags
 * pick which screen this instance serves. Each flag writes its own fixed mapping of stats to
 * guiText slots, so the array must be laid out for that screen. Several flags also tint their
 * slots black, and the main menu view picks a level badge from the XP percentage. SetTextValue
 * separately copies edited strings into the same slots by index.
 */
using UnityEngine;
using System.Collections.Generic;
public class guiTextManager : MonoBehaviour {
	
	public static guiTextManager instance;
	public GUIText coinneeded;
	public GUIText totalcoins;
	/// <summary>
	/// The meaning of each slot changes with the active flag. The highest index written ranges from
	/// 2 on the gameplay HUDs to 12 on the statistics screen.
	/// </summary>
	public GUIText[] guiText;
	public bool isArcadePenaltyGameOver;
	public bool isCareerPlayGameOver;
	public bool isFreeKickGameOver;
	public bool iscantBuy;
	public bool isitemDetail;
	public bool isStatics;
	public bool isMainmenu;
	public GUITexture level;
	public bool isPasue;
	public bool iscareerGamplay;
	public bool ispenaltyGamePlay;
	public bool isFreekickGamePlay;
	public bool isPractice;
	public bool isLcdInfo;

	void Start ()
	{
		instance=this;
		
		if(Screen.width>1000)
		{
		} 
		if(Screen.width<980)
		{
		}
		
	}
	/// <summary>
	/// Copies entry i of the list into slot i, so guiText needs at least as many entries as the
	/// list; an empty list changes nothing. If a flag also writes those slots, Update overwrites
	/// them on the next frame.
	/// </summary>
	public void SetTextValue(List<CustomTextField>customtextfield)
	{
			for(int i=0;i<customtextfield.Count;i++)
			{
				guiText[i].text=customtextfield[i].stringToEdit;
			}
	}
	void Update () {
		if(isitemDetail)
		{
		// cost is read from a static member of GuiEventManager, while the coin total comes from
		// the instance's player.
		totalcoins.guiText.text=	GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
		coinneeded.guiText.text=GuiEventManager.cost.ToString();
			
		}
		// Flags are tested one after another with no else, so if two are set both write, and the
		// later one wins on shared slots. Only slots 0 to 4 are tinted here; slot 5 gets its text
		// but keeps its color.
		if(isArcadePenaltyGameOver)
		{
			for(int i=0;i<=4;i++)
				{
				guiText[i].material.color=Color.black;
				}
			
			guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerMiscStatus.penaltiesScored.ToString();
		}
		if(isFreeKickGameOver)
		{
			for(int i=0;i<=4;i++)
				{
				guiText[i].material.color=Color.black;
				}
			
			guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerMiscStatus.freekickXp.ToString();
			
		}
		if(isCareerPlayGameOver)
		{
			// The career summary tints slots 0 to 5 but writes slots 0 to 7, from goals through XP
			// required.
			for(int i=0;i<=5;i++)
				{
				guiText[i].material.color=Color.black;
				}
			
			guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerCareerStatus.xpgained.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
			guiText[6].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			guiText[7].text=GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();
		}
		if(iscantBuy)
		{
			// moreCoin and the coin total go to slots 0 and 1 only.
			guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.moreCoin.ToString();
			guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
		}
	if(isStatics)
	{
				//updates all the texts
			guiText[0].text=GuiEventManager.instance.player.FullName;
			// Slots 0 and 1 both show FullName, slots 2 to 5 show profile strings, and 6 to 12
			// show counters via ToString; all 13 are then tinted black.
			guiText[1].text=GuiEventManager.instance.player.FullName;
			guiText[2].text=GuiEventManager.instance.player.sex;
			guiText[3].text=GuiEventManager.instance.player.Age;
			guiText[4].text=GuiEventManager.instance.player.nationality;
			guiText[5].text=GuiEventManager.instance.player.footpreference;
			guiText[6].text=GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed.ToString();
			guiText[7].text=GuiEventManager.instance.player.playerCareerStatus.goalsScored.ToString();
			guiText[8].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
			guiText[9].text=GuiEventManager.instance.player.playerMiscStatus.matchesPlayed.ToString();
			guiText[10].text=GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
			guiText[11].text=GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
			guiText[12].text=GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			for(int i=0;i<=12;i++)
				{
				guiText[i].material.color=Color.black;
				}
		
	}
	if(isPasue)
	{
	}
	if(isMainmenu)
	{
		guiText[0].text=GuiEventManager.instance.player.FullName;
		// On the main menu only slot 0 is tinted, while slots 1 and 2 show XP and coins.
		guiText[0].material.color=Color.black;
		
		guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
		guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
		if(isLcdInfo)
		{
			// The LCD panel fills slot 6 with best penalty, 3 with last penalty, 4 with best free
			// kick and 5 with last free kick.
			guiText[6].text=GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
			guiText[3].text=GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString();
			guiText[4].text=GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
			guiText[5].text=GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString();
				
		}
		// This badge uses strict 20-point bands and reads GuiEventManager.level, not Menulevel.
		// For example, 85 picks level[4], 50 picks level[2] and 20 picks level[0]. At 0 or below
		// no branch matches, and the badge keeps its last texture.
		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>80)
		{
			level.texture=GuiEventManager.instance.level[4];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>60)
		{
			level.texture=GuiEventManager.instance.level[3];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>40)
		{
			level.texture=GuiEventManager.instance.level[2];
			
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>20)
		{
			level.texture=GuiEventManager.instance.level[1];
			
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>0)
		{
			level.texture=GuiEventManager.instance.level[0];
			
		}
	}
	if(iscareerGamplay)
	{
		// Each gameplay HUD writes slots 0 to 2 with a score, a goal count and a distance from its
		// own mode's stats. Practice writes shots, goals and maximum distance.
		guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
		guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
		guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.distance.ToString();
			
	}
	if(ispenaltyGamePlay)
	{
		guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString();
		guiText[1].text=GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
		guiText[2].text=GuiEventManager.instance.player.playerMiscStatus.penaltyDistance.ToString();
		
	}
	if(isFreekickGamePlay)
	{
		guiText[0].text=GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString();
		guiText[1].text=GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
		guiText[2].text=GuiEventManager.instance.player.playerMiscStatus.freeKickDistance.ToString();
		
	}
	if(isPractice)
	{
		guiText[0].text=GuiEventManager.instance.player.playerCareerStatus.noOfShots.ToString();
		guiText[1].text=GuiEventManager.instance.player.playerCareerStatus.practiceGoal.ToString();
		guiText[2].text=GuiEventManager.instance.player.playerCareerStatus.maximumDistance.ToString();
		
	}
	
	}
}
