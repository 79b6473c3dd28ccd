/*
 * Caps the frame rate at 60 and, every updateInterval seconds of real time, sets fps to frames
 * divided by elapsed time. For example, 30 frames in 0.5 s gives 60, shown via OnGUI.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
	void Awake()
	{
		Application.targetFrameRate=60;
	}
	public float updateInterval = 0.5F;
	
	private float lastInterval; // Last interval end time
	private int frames = 0; // Frames over current interval
	public float fps; // Current FPS
 
	void  Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	
	void OnGUI()
	{
		GUILayout.Label("" + fps.ToString("f2"));
		
	}
	
	void  Update()
	{
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > lastInterval + updateInterval)
		{
			fps = frames / (timeNow - lastInterval);
			frames = 0;
			lastInterval = timeNow;
		}
	}
}
