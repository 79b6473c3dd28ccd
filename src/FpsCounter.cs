/*
 * Shows frames per second, measured in real time and averaged over updateInterval seconds.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour {

	public float updateInterval = 0.5F;
	
			private float lastInterval ; // Last interval end time
			private int frames = 0; // Frames over current interval
			private float fps;
	void Start()
	{
    lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void OnGUI () {
    
    // Requests up to 400 frames per second on every GUI pass.
    Application.targetFrameRate = 400;
        GUILayout.BeginHorizontal();
        GUILayout.Space(100);
        GUILayout.Label("" + fps.ToString ("f2"));
        GUILayout.EndHorizontal();
    }

    // Update is called once per frame
    void Update () {
    ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval) {
            // For example, 30 frames over 0.5 s gives 60, and then counting restarts from now.
            fps = frames / (timeNow - lastInterval);
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
