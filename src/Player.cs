/*
 * Plain serializable data holders for a player profile: identity strings plus one nested object
 * for career progress and one for penalty and free-kick statistics. They contain no logic; other
 * components read and write the fields directly, for example LoadingScreen reads
 * playerCareerStatus.xpPercentage.
 */
using UnityEngine;

[System.Serializable] 
public class Player  
{
	public string FullName;
	public string sex;
	public string Age;
	public string nationality;
	public string footpreference;
	public string level ;
	/// <summary>
	/// Being [Serializable], the nested status objects are stored and edited inline wherever a
	/// Player field is serialized.
	/// </summary>
	public PlayerCareerStatus playerCareerStatus;   
	public PlayerMiscStatus playerMiscStatus;	

}



	[System.Serializable] 
	public class PlayerCareerStatus  
	{
	
	public string currentLevel;
	public int MatchedPlayed;
	public int currentgoal;
	public int goalsScored;
	public int goalsMissed;
	public float scoringPotential;
	public int currentXp;
	public int xpRequired;
	public int coinsAvailable;
	public string playerGrowth;
	public float highestAccuracy;
	public float lowestAccuracy;
	public float averageAccuracy;
	public float distance;
	public float maximumDistance;		
	public float minimumDistance;
	public float averageDistance;
	public float timeSpentInCareer;
	public float timeSpentInPracticing;
	public 	int bonusHit;
	public int receivedCoin;
	/// <summary>
	/// Read by LoadingScreen on a 0 to 100 scale: 100 or more fills the XP bar and selects the top
	/// level texture.
	/// </summary>
	public float xpPercentage;	
	public int totalcoin;
	public int moreCoin;
	public int life;
	public int totalXp;
	public int noOfShots;
		public int practiceGoal;
		public int xpgained;
	}













	/// <summary>
	/// Groups penalty and free-kick statistics with the trophy textures; the Texture2D fields hold
	/// asset references, not pixel data.
	/// </summary>
	[System.Serializable] 
	public class PlayerMiscStatus
	{
	public int penaltiesScored;
	public int TotalPenaltyGoal;
	
	public int highestPenaltyScore;
	public int penaltyLastScore;
	public int penaltiesMissed;
	public float penaltyScoringPotential;
	public float accuracyAverage;	
	public float penaltyDistance;
	public float penaltyGoal;
	public int highestScorePer5Shots;
	public int lowestScoreper5Shots;
	public float averageScorePer5Shots;

	public int freeKickScored;
	public int freeKickMissed;
	public int freekickGoal;
	public int freekickXp;
	public float freeKickscoringpotential;

	public float freeKickaccuracyAverage;

	public float freeKickDistance;
	public float freekickMaximumDistance;		
	public float freeKickminimumDistance;
	public float freeKickAverageDistance;		
	public int highestScorePerShot;
	public int lowestScorePerShot;
	public float averageScorePerShot;

	public int challengeCompleted;

	public Texture2D bronzeTrophy;
	public Texture2D silverTrophy;
	public Texture2D goldtrophy;
	public int HighestfreekickScore;
	public int freKickLastScore;
	public int matchesPlayed;
	}
