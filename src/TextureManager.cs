/*
 * Swaps GUITexture images every frame from the shared player state in GuiEventManager, and
 * inspector flags choose which displays this instance drives. The ball row shows one image per
 * remaining life. The level badge, trophy and career menu map the player's xpPercentage to one of
 * five bands starting at 0, 12, 32, 60 and 100. The menu view also builds a five-stage progress
 * strip from the same band. Nothing is cached, so each Update reads the current values again.
 */
using UnityEngine;
public class TextureManager : MonoBehaviour {
	/// <summary>
	/// Slots are addressed by index. The ball row uses 0 to noOfLife-1, and the career menu with
	/// isCareerInfo uses slots 0 to 11.
	/// </summary>
	public GUITexture[] texture;
	public Texture2D[] playedLevelTexture;
	public Texture2D[] currentlyPlayedTexure;
	public Texture2D[] notPlayedTexture;
	public Texture2D[] isActiveTexture;
	public Texture2D[] texttoDisplay;
	public Texture2D replaceBall;
	public Texture2D orignalBall;
	/// <summary>
	/// Size of the life row: slots from the current life count up to this value show replaceBall.
	/// </summary>
	public int noOfLife;
	public int lenth;
	public bool isball;
	public bool isstas;
	public bool isMenu;
	public bool istrophy;
	public bool isMysoccerKit;
	public bool isCareerInfo;
	public bool isGameover;
	/// <summary>
	/// Badge image replaced by the isstas view.
	/// </summary>
	public GUITexture level;
	public GUITexture trophy;
	void Start ()
	{
		lenth= texture.Length;
		if(isGameover)
		{
		}
		
	}
	void Update () {

		if(isball)
		{
			// With life 2 and noOfLife 3, slots 0 and 1 take orignalBall and slot 2 takes
			// replaceBall. If life reaches noOfLife, the second loop does nothing.
			for(int i=0;i<GuiEventManager.instance.life;i++)
			{
				texture[i].texture=orignalBall;
			}
			for(int i=GuiEventManager.instance.life;i<noOfLife;i++)
			{
				texture[i].texture=replaceBall;
			}
		}
		if(isstas)
		{
			// Bands are tested from the top down, so each value lands in the highest band it
			// reaches. For example, 45 picks Menulevel[2] and 100 or more picks Menulevel[4]. A
			// negative percentage matches no branch and leaves the badge unchanged.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
			{
				level.texture=GuiEventManager.instance.Menulevel[4];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
			{
				level.texture=GuiEventManager.instance.Menulevel[3];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
			{
				level.texture=GuiEventManager.instance.Menulevel[2];
				
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
			{
				level.texture=GuiEventManager.instance.Menulevel[1];
				
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
			{
				level.texture=GuiEventManager.instance.Menulevel[0];
				
			}
		}
		if(isMenu)
		{
			// Slot 0 takes the badge and slot 1 the trophy for the same band index that the badge
			// and trophy views use.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
			{
				texture[0].texture=GuiEventManager.instance.Menulevel[4];
				texture[1].texture=GuiEventManager.instance.levelTrophy[4];
				// Slots 2 to 6 show the five stages as played, current or not played, and slots 7
				// to 11 take isActiveTexture 0 for passed stages, 1 for the current one and 2 for
				// later ones.
				if(isCareerInfo)
				{
					texture[2].texture=playedLevelTexture[0];
					texture[3].texture=playedLevelTexture[1];
					texture[4].texture=playedLevelTexture[2];
					texture[5].texture=playedLevelTexture[3];
					texture[6].texture=currentlyPlayedTexure[4];
					texture[7].texture=isActiveTexture[0];
					texture[8].texture=isActiveTexture[0];
					texture[9].texture=isActiveTexture[0];
					texture[10].texture=isActiveTexture[0];
					texture[11].texture=isActiveTexture[1];
				}
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
			{
				// At 70 percent this band marks stages 0 to 2 as played, stage 3 as current and
				// stage 4 as not played. Slots 7 to 11 get isActiveTexture 0, 0, 0, 1 and 2.
				texture[0].texture=GuiEventManager.instance.Menulevel[3];
				texture[1].texture=GuiEventManager.instance.levelTrophy[3];
				if(isCareerInfo)
				{
					texture[2].texture=playedLevelTexture[0];
					texture[3].texture=playedLevelTexture[1];
					texture[4].texture=playedLevelTexture[2];
					texture[5].texture=currentlyPlayedTexure[3];
					texture[6].texture=notPlayedTexture[4];
					texture[7].texture=isActiveTexture[0];
					texture[8].texture=isActiveTexture[0];
					texture[9].texture=isActiveTexture[0];
					texture[10].texture=isActiveTexture[1];
					texture[11].texture=isActiveTexture[2];
				}
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
			{
				texture[0].texture=GuiEventManager.instance.Menulevel[2];
				texture[1].texture=GuiEventManager.instance.levelTrophy[2];
				if(isCareerInfo)
				{
					texture[2].texture=playedLevelTexture[0];
					texture[3].texture=playedLevelTexture[1];
					texture[4].texture=currentlyPlayedTexure[2];
					texture[5].texture=notPlayedTexture[3];
					texture[6].texture=notPlayedTexture[4];
					texture[7].texture=isActiveTexture[0];
					texture[8].texture=isActiveTexture[0];
					texture[9].texture=isActiveTexture[1];
					texture[10].texture=isActiveTexture[2];
					texture[11].texture=isActiveTexture[2];
				}
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
			{
				texture[0].texture=GuiEventManager.instance.Menulevel[1];
				texture[1].texture=GuiEventManager.instance.levelTrophy[1];
				if(isCareerInfo)
				{
					texture[2].texture=playedLevelTexture[0];
					texture[3].texture=currentlyPlayedTexure[1];
					texture[4].texture=notPlayedTexture[2];
					texture[5].texture=notPlayedTexture[3];
					texture[6].texture=notPlayedTexture[4];
					texture[7].texture=isActiveTexture[0];
					texture[8].texture=isActiveTexture[1];
					texture[9].texture=isActiveTexture[2];
					texture[10].texture=isActiveTexture[2];
					texture[11].texture=isActiveTexture[2];
				}
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
			{
				// The lowest band runs from 0 up to just below 12, so stage 0 is current and every
				// later stage shows as not played.
				texture[0].texture=GuiEventManager.instance.Menulevel[0];
				texture[1].texture=GuiEventManager.instance.levelTrophy[0];
				if(isCareerInfo)
				{
					texture[2].texture=currentlyPlayedTexure[0];
					texture[3].texture=notPlayedTexture[1];
					texture[4].texture=notPlayedTexture[2];
					texture[5].texture=notPlayedTexture[3];
					texture[6].texture=notPlayedTexture[4];
					texture[7].texture=isActiveTexture[1];
					texture[8].texture=isActiveTexture[2];
					texture[9].texture=isActiveTexture[2];
					texture[10].texture=isActiveTexture[2];
					texture[11].texture=isActiveTexture[2];
				}
			}
		}
		if(istrophy)
		{
			// Uses the same thresholds as the badge but indexes levelTrophy, reading entries 0 to
			// 4.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=100)
			{
				trophy.texture=GuiEventManager.instance.levelTrophy[4];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=60)
			{
				trophy.texture=GuiEventManager.instance.levelTrophy[3];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=32)
			{
				trophy.texture=GuiEventManager.instance.levelTrophy[2];
				
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=12)
			{
				trophy.texture=GuiEventManager.instance.levelTrophy[1];
				
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage>=0)
			{
				trophy.texture=GuiEventManager.instance.levelTrophy[0];
				
			}
		}
	}
}
