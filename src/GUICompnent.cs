/*
 * Draws a player statistics screen with Unity's immediate-mode GUI, plus a set of editable text
 * fields. Start scales the window rectangle by the ResizingViewport ratio and registers the
 * component as the static instance. On every GUI pass, OnGUI opens one window per enabled flag.
 * Each window's callback reads career or misc stats from GuiEventManager.instance.player and lays
 * them out as label rows. The window rect and scroll position are shared by all windows, and each
 * text field's text is copied into the player's FullName.
 */
using UnityEngine;
using System.Collections.Generic;
public class GUICompnent : MonoBehaviour {

		/// <summary>
		/// Set at the end of Start, so any caller that reads it before this component has started
		/// gets null.
		/// </summary>
		public static GUICompnent instance ;
		/// <summary>
		/// One scroll offset shared by the career and misc windows, so switching between them keeps
		/// the same scroll position.
		/// </summary>
		public Vector2 scrollPosition;
		public  GUISkin myskin;
		/// <summary>
		/// Entered in unscaled units; Start converts it to screen units once, and OnGUI then
		/// overwrites it with the rect each GUI.Window call returns.
		/// </summary>
		public Rect windowStart;


		/// <summary>
		/// Each entry gives an unscaled rect, the current text and a character limit; OnGUI draws
		/// one TextField per entry, in list order.
		/// </summary>
		public List<CustomTextField> customTextField=new List<CustomTextField >();
		/// <summary>
		/// The three flags are checked independently in OnGUI, so every flag that is true draws its
		/// window in the same pass.
		/// </summary>
		public bool isCareerState;
		public bool isMiscState;
		public bool isPlayerDetails;
		void Start () {
				// x is divided by tempRect.width and then multiplied by ratio, while y, width and
				// height are only multiplied; with ratio 1.5, a y of 100 becomes 150.
				windowStart.x=ResizingViewport.instance.ratio * (windowStart.x/ResizingViewport.instance.tempRect.width );
				windowStart.y=ResizingViewport.instance.ratio * (windowStart.y);
				windowStart.width=ResizingViewport.instance.ratio * (windowStart.width);
				windowStart.height=ResizingViewport.instance.ratio * (windowStart.height);
				instance=this;
		
		
		}

		/// <summary>
		/// Repeats the scaling from Start on the current windowStart, so each call multiplies the
		/// rect by ratio again: with ratio 1.5, a height of 200 becomes 300 after one call and 450
		/// after two.
		/// </summary>
		public void SetParam(){
			print("test");    
				windowStart.x=ResizingViewport.instance.ratio * (windowStart.x/ResizingViewport.instance.tempRect.width );
				windowStart.y=ResizingViewport.instance.ratio * (windowStart.y);
				windowStart.width=ResizingViewport.instance.ratio * (windowStart.width);
				windowStart.height=ResizingViewport.instance.ratio * (windowStart.height);

		}

		
		// Update is called once per frame
		void Update () {
		}

		void Dowindow(int id)
		{
				// Both scrollbars are forced on but given empty styles; the returned offset is
				// stored so the scroll survives to the next GUI pass.
				scrollPosition =GUILayout.BeginScrollView(scrollPosition,true,true, new GUIStyle(),new GUIStyle());
				GUILayout.BeginHorizontal();
				GUILayout.Space(40);
				GUILayout.BeginVertical();
				GUILayout.BeginHorizontal();
				GUILayout.Label ("CURRENT LEVEL:");
				// Values are read from the player on every GUI pass, so the window shows the
				// current stats with no caching.
				GUILayout.Label (GuiEventManager.instance.player.playerCareerStatus.currentLevel);
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("MATCHES PLAYED:");//matches played
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("GOALS SCORED:");//goals 
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.goalsScored.ToString() );//goals 
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("GOALS MISSED:");//missed
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.goalsMissed.ToString() );//goals 
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("SCORING POTENTIAL:");//scoring percentage
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.scoringPotential.ToString() );
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("COINS AVAILABLE:");//remaining coins
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString());
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("HIGHEST ACCURACY:");//highest accuracy
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.highestAccuracy.ToString());//accuracy 
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("LOWEST ACCURACY:");//lowest accuracy
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy.ToString());//accuracy 
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("AVERAGE ACCURACY:");//average accuracy
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString());//accuracy 
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("MAXIMUM DISTANCE:");//highest distance
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.maximumDistance.ToString());//distance
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("MINIMUM DISTANCE:");//lowest distance
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.minimumDistance.ToString());//distance
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("CURRENT XP:");//exp points
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString());
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("CAREER TIME:");//career time
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer.ToString());
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Label("PRACTICE TIME:");//practice time
		GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing.ToString());
		GUILayout.EndHorizontal();


				// Closes the vertical, horizontal and scroll groups in reverse order of opening,
				// because Unity's layout requires every Begin to be matched by its End.
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndScrollView();
						

		}
		void Dowindow1(int id)
		{
				// Same layout as Dowindow but reads playerMiscStatus, and it shares scrollPosition
				// with the career window.
				scrollPosition =GUILayout.BeginScrollView(scrollPosition,true,true, new GUIStyle(),new GUIStyle());
				GUILayout.BeginHorizontal();
				GUILayout.Space(40);
				GUILayout.BeginVertical();
				GUILayout.BeginHorizontal();
				GUILayout.Label ("PENALTYSCORE:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.TotalPenaltyGoal.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("PENALTYMISSED:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("PENALTYSCORINGPOTENTIAL:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("HIGHESTPENALTYSCORE:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("FREEKICKSCORED:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.freeKickScored.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("FREEKICKMISSED:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.freeKickMissed.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("HIGHESTFREEKICKSCORE:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString());
				GUILayout.EndHorizontal();
				GUILayout.Space(10);
				GUILayout.BeginHorizontal();
				GUILayout.Label("FREEKICKSCORINGPOTENTIAL:");
				GUILayout.Label (	GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential.ToString());
					
			
				GUILayout.EndHorizontal();
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndScrollView();
		}
		void Dowindow2(int id)
		{
		}
		void OnGUI () {
				GUI.skin=myskin;


				// All windows use id 0, an empty title and no style, and each one writes its
				// returned rect back into the shared windowStart.
				if(isCareerState)
				windowStart=GUI.Window (0, windowStart, Dowindow,string.Empty,GUIStyle.none);
				if(isMiscState)
				windowStart=GUI.Window (0,windowStart, Dowindow1,string.Empty,GUIStyle.none);
				if(isPlayerDetails)
				windowStart=GUI.Window (0, windowStart, Dowindow2,string.Empty,GUIStyle.none);
				for (int a=0;a<customTextField.Count;a++)
				{


						// The field rect is scaled like windowStart in Start: x is divided by
						// tempRect.width and then multiplied by ratio, and the other values are
						// multiplied by ratio; maxLetter caps the text length.
						customTextField[a].stringToEdit=GUI.TextField(new Rect(
								(customTextField[a].pos.x / ResizingViewport.instance.tempRect.width) * ResizingViewport.instance.ratio,
								customTextField[a].pos.y * ResizingViewport.instance.ratio,
								customTextField[a].pos.width * ResizingViewport.instance.ratio,
								customTextField[a].pos.height * ResizingViewport.instance.ratio), customTextField[a].stringToEdit,customTextField[a].maxLetter);
						// FullName is set once per field in turn, so with several fields it ends
						// up holding the last field's text; with an empty list it is left
						// unchanged.
						GuiEventManager.instance.player.FullName = customTextField[a].stringToEdit;

				}
		}
}
