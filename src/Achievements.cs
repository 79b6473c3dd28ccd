/*
 * Raises one-time achievement popups each frame from counters and flags that other code sets on
 * this component and on GUIManager. In career mode it checks the XP flags, the career goal count
 * and the combo count. In penalty mode it checks the penalty goal count and the bonus-hit count,
 * and the free-kick check needs the free-kick mode flag. Each popup instantiates a prefab at the
 * prefab's own position, swaps the texture on a scene object found by name, schedules the clone's
 * destruction and passes an id string to Bonjour.updateAchievement.
 */
using UnityEngine;

public class Achievements : MonoBehaviour {

	//achievment for reaching goals
	
	public GUIManager guiManager;
	/// <summary>
	/// Each of these latches starts true and is cleared when its popup fires, so a threshold that
	/// stays met does not fire again on later frames.
	/// </summary>
	public bool statAchimntscore1 = true;
	public bool statAchimntscore50 = true;
	public bool statAchimntscore75 = true;
	public bool statAchimntscore100 = true;
	public bool comboHit10 = true;
	public bool comboHit20 = true;
	public bool penltyscore1 = true;
	public bool penltyscore50 = true;
	public bool BonusHit20 = true;
	public bool BonusHit50 = true;
	public bool frkikscore1 = true;
	public bool frkikscore50 = true;
	/// <summary>
	/// Assigned in Start, so it points at whichever instance ran Start last.
	/// </summary>
	public static Achievements instance;
	public bool ITGEBRAAchievmnt;
	public bool italian = false, germany= false, brazil = false;
	public Texture2D[] XPachievmnts;
	public GameObject xpachiemntPref;
	public Texture2D[] scoreAchiemnt;
	public Texture2D[] combohitAchivmnt;
	public Texture2D[] penltyFrkikAchiemnt;
	public GameObject penFrkikPref;
	public GameObject combohitPref;
	public GameObject scoreAchievmtPref;
	public GameObject penfkikClone;
	public GameObject comboClone;
	public GameObject scoreClone;	
	public GameObject xpClone;	
	/// <summary>
	/// Unlike the latches above, these start false. Setting one to true requests its popup, which
	/// Update shows on the next career-mode frame before clearing the flag, so it fires again each
	/// time it is set.
	/// </summary>
	public bool xp3000 = false;
	public bool xp100000 = false;
	public bool xp150000 = false;
	public bool xp200000 = false;
	public bool xp250000 = false;
	public int achievmntCareerGoal;	
	public int achievmntpenltyGoal;
	public int achievmntFrekikGoal;

	void Start() {
		instance = this;
		// Found by scene path. Update reads guiManager every frame, and Unity runs Start before
		// the first Update, so the lookup is done by then.
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
	}

	void Update () {


		if(guiManager.career) {
			
			// These four flags are only cleared here, in career mode, with nothing else done when
			// they are set.
			if(ITGEBRAAchievmnt) {

				ITGEBRAAchievmnt = false;
			
			}

			if(italian) {

				italian = false;

			}

			if(germany) {

				germany = false;

			}

			if(brazil) {

				brazil = false;

			}
		
		
			// Each XP popup takes its own entry, 0 to 4, from XPachievmnts and lives 5 seconds, so
			// that array needs five entries.
			if(xp3000) {
				
				xpClone = Instantiate(xpachiemntPref, xpachiemntPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("XP").guiTexture.texture = XPachievmnts[0];
				Destroy(xpClone,5 );
				Bonjour.updateAchievement("perfectshift");
				xp3000 = false;
				
			}

			if(xp100000) {
				
				xpClone = Instantiate(xpachiemntPref, xpachiemntPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("XP").guiTexture.texture = XPachievmnts[1];
				Destroy(xpClone,5 );
				Bonjour.updateAchievement("powerhooker");
				xp100000 = false;
				
			}


			if(xp150000) {
				
				xpClone = Instantiate(xpachiemntPref, xpachiemntPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("XP").guiTexture.texture = XPachievmnts[2];
				Destroy(xpClone,5 );
				Bonjour.updateAchievement("flickmagnet");
				xp150000 = false;
				
			}

			if(xp200000) {
				
				xpClone = Instantiate(xpachiemntPref, xpachiemntPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("XP").guiTexture.texture = XPachievmnts[3];
				Destroy(xpClone,5 );
				Bonjour.updateAchievement("heavyboot");
				xp200000 = false;
				
			}

			if(xp250000) {
				
				xpClone = Instantiate(xpachiemntPref, xpachiemntPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("XP").guiTexture.texture = XPachievmnts[4];
				Destroy(xpClone,5 );
				Bonjour.updateAchievement("legendarychild");
				xp250000 = false;
				
			}
		
			//score
			if(achievmntCareerGoal >=1 && statAchimntscore1) {

				// The score checks are independent, so a count that jumps from 0 to 100 in one
				// frame fires all four popups at once. scoreClone then holds only the last clone,
				// but each Destroy was already scheduled on its own clone. The first-goal popup
				// plays no sound, lasts 2 seconds and sends no Bonjour id.
				scoreClone = Instantiate(scoreAchievmtPref, scoreAchievmtPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("score").guiTexture.texture =scoreAchiemnt[0];
				Destroy(scoreClone,2 );

				statAchimntscore1 = false;
			}

			if(achievmntCareerGoal >= 50 && statAchimntscore50) {
				SoundManager.instance.achievmntSound();
				scoreClone = Instantiate(scoreAchievmtPref, scoreAchievmtPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("score").guiTexture.texture = scoreAchiemnt[1];
				Destroy(scoreClone,5 );
				Bonjour.updateAchievement("netbanger");
				statAchimntscore50 = false;
			}

			if(achievmntCareerGoal >= 75 && statAchimntscore75) {
				SoundManager.instance.achievmntSound();
				scoreClone = Instantiate(scoreAchievmtPref, scoreAchievmtPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("score").guiTexture.texture = scoreAchiemnt[2];
				Destroy(scoreClone,5  );
				Bonjour.updateAchievement("mrunstoppable");
			
				statAchimntscore75 = false;
			}

			if(achievmntCareerGoal >= 100 && statAchimntscore100) {
                SoundManager.instance.achievmntSound();
                scoreClone = Instantiate(scoreAchievmtPref, scoreAchievmtPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("score").guiTexture.texture = scoreAchiemnt[3];
				Destroy(scoreClone,5 );
				Bonjour.updateAchievement("ironsoul");
				statAchimntscore100 = false;
			}
	
			//combohit
			if(guiManager.comboHit >= 10 && comboHit10) {
                // Combo thresholds 10 and 20 use entries 0 and 1 of combohitAchivmnt.
                SoundManager.instance.achievmntSound();
                comboClone = Instantiate(combohitPref, combohitPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("combo").guiTexture.texture = combohitAchivmnt[0];
				Destroy(comboClone,5  );
				Bonjour.updateAchievement("combostar");
				comboHit10 = false;
			}
			if(guiManager.comboHit >= 20 && comboHit20) {
                SoundManager.instance.achievmntSound();
                comboClone = Instantiate(combohitPref, combohitPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("combo").guiTexture.texture = combohitAchivmnt[1];
				Destroy(comboClone,5  );
				Bonjour.updateAchievement("comboomaniac");
				comboHit20 = false;
			}
			
		}

		//penlty
		if(guiManager.penalty) {

			// Penalty and free-kick checks sit outside the career block, so they run whether or
			// not career is set. The penalty popup fires at 25 goals, plays no sound and shows
			// penltyFrkikAchiemnt[1] for 4 seconds.
			if(achievmntpenltyGoal >=25 && penltyscore1) {

				penfkikClone = Instantiate(penFrkikPref, penFrkikPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("pf").guiTexture.texture =penltyFrkikAchiemnt[1];
				Destroy(penfkikClone,4);
				Bonjour.updateAchievement("penalizarrr");
				penltyscore1 = false;
			}


	
			// Bonus hits reuse the combo prefab, the "combo" object and combohitAchivmnt entries 2
			// and 3, so that array needs four entries.
			if(guiManager.BonusHit >= 20  && BonusHit20) {
                SoundManager.instance.achievmntSound();
                comboClone = Instantiate(combohitPref, combohitPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("combo").guiTexture.texture = combohitAchivmnt[2];
				Destroy(comboClone,5  );
				Bonjour.updateAchievement("sharpshooter");
				BonusHit20 = false;
			}
			if(guiManager.BonusHit >=50 && BonusHit50) {
                SoundManager.instance.achievmntSound();
                comboClone = Instantiate(combohitPref, combohitPref.transform.position , Quaternion.identity) as GameObject;
				GameObject.Find("combo").guiTexture.texture = combohitAchivmnt[3];
				Destroy(comboClone,5  );
				Bonjour.updateAchievement("sharpshooterll");
				BonusHit50 = false;
			}
	
			
		}


		//freekick
		if( guiManager.freekick &&  achievmntFrekikGoal >=25 && frkikscore1) {
			// Needs the free-kick mode, at least 25 free-kick goals and the unfired latch. It
			// shows penltyFrkikAchiemnt[3] on the same "pf" object the penalty popup uses.
			SoundManager.instance.achievmntSound();
			penfkikClone = Instantiate(penFrkikPref, penFrkikPref.transform.position , Quaternion.identity) as GameObject;
			GameObject.Find("pf").guiTexture.texture =penltyFrkikAchiemnt[3];
			Destroy(penfkikClone,5);
			Bonjour.updateAchievement("freewayrider");
			frkikscore1 = false;
		}

	
	}
}
