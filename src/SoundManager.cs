/*
 * Plays one-shot sound effects and music at the gameplay camera's position. Every public method
 * checks that its clip is assigned and that GuiEventManager.instance.isvolume is true, then calls
 * AudioSource.PlayClipAtPoint at full volume. That call creates a temporary audio object that
 * removes itself when the clip ends, so nothing here loops, tracks or stops a sound. Awake must
 * run before any method is called.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioClip mainBackgroundmusic;
	public AudioClip loadingTune;
	public AudioClip gameOverTune;
	public AudioClip ballkickingTune;
	public AudioClip crowdambienceBGtune;
	public AudioClip crowdgoalCheers;
	public AudioClip crowdmissedCheers;
	public AudioClip goalPostBallDeflection;
	public AudioClip popUpsTune;
	public AudioClip buttonClick;
	public AudioClip achievmntTune;
	public AudioClip ballhitOpponent;	
	public AudioClip crowdAmbienceInsideTV;
	
	Camera cameraGameplay;
	
	/// <summary>
	/// Set in Awake to whichever instance woke last; other scripts reach the methods through it.
	/// </summary>
	public static SoundManager instance = null;
	
	
	// Use this for initialization
	void Awake () 
	{
	
		instance  = this;
		// Looks up a root object named Main Camera with a child named Camera. If either is
		// missing, Find returns null and the GetComponent call throws.
		cameraGameplay = GameObject.Find("/Main Camera/Camera").GetComponent("Camera") as Camera;
		
	}
	
	//gameplay in background
	public void Mainbackgroundmusic()
	{
		// Clearing isvolume only blocks new sounds. Sounds already playing keep going, because no
		// audio source is kept here.
		if(mainBackgroundmusic != null && GuiEventManager.instance.isvolume)
		{
			// The position is read at call time, so the sound stays where the camera was and does
			// not follow it.
			AudioSource.PlayClipAtPoint(mainBackgroundmusic, cameraGameplay.transform.position,1.0f);
		}
	}
	
	//Loading tune
	public void LoadingTune()
	{
		if(loadingTune != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(loadingTune, cameraGameplay.transform.position,1.0f);
		}
	}
	
	//gameOver tune
	public void GameOvertune()
	{
		if(gameOverTune != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(gameOverTune, cameraGameplay.transform.position,1.0f);
		}
	}
	
	//Ballkicking tune
	public void Ballkicking()
	{
		if(ballkickingTune != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(ballkickingTune, cameraGameplay.transform.position,1.0f);
		}
	}
	
	
	//out going crowd chals
	public void Crowdambiencebackground()
	{
		if(crowdambienceBGtune != null && GuiEventManager.instance.isvolume)
		{
			// Ambience plays once to the end of its clip; repeating it needs another call.
			AudioSource.PlayClipAtPoint(crowdambienceBGtune, cameraGameplay.transform.position,1.0f);
		}
	}
	
	
	//crowd goal cheers
	public void Crowdgoalcheers()
	{
		if(crowdgoalCheers != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(crowdgoalCheers, cameraGameplay.transform.position,1.0f);
		}
	}
	
	
	//crwod missed goals
	public void CrowdmissedCheer()
	{
		if(crowdmissedCheers != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(crowdmissedCheers, cameraGameplay.transform.position,1.0f);
		}
	}
	
	
	//goalpost ball deflection
	public void Goalpostballdeflection()
	{
		if(goalPostBallDeflection != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(goalPostBallDeflection, cameraGameplay.transform.position,1.0f);
		}
	}
	
	//popup sound
	public void Popupsound()
	{
		if(popUpsTune != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(popUpsTune, cameraGameplay.transform.position,1.0f);
		}
	}
	
	//achievement sound
	public void achievmntSound()
	{
		if(achievmntTune != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(achievmntTune, cameraGameplay.transform.position,1.0f);
		}
	}
	
	
	//Button Click
	public void Buttonclick()
	{
		if(buttonClick != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(buttonClick, cameraGameplay.transform.position,1.0f);
		}
	}
	
	//Ball hit the Opponent
	public void BallhittheOpponent()
	{
		if(ballhitOpponent != null  && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(ballhitOpponent, cameraGameplay.transform.position,1.0f);
		}
	}
	
	public void CrowdambienceinsideTV()
	{
		if(crowdAmbienceInsideTV != null && GuiEventManager.instance.isvolume)
		{
			AudioSource.PlayClipAtPoint(crowdAmbienceInsideTV, cameraGameplay.transform.position,1.0f);
		}
	}
}
