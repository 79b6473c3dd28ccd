/*
 * Holds the reference resolution of 426 x 320 that ResizingViewport scales against; Instance
 * creates a persistent one with these defaults when none is in the scene.
 */
using UnityEngine;

public class ResizingDefaultSizes : MonoBehaviour 
{
	public float DefaultResolutionWidth = 426;
	public float DefaultResolutionHeight = 320;

	private static ResizingDefaultSizes instance = null;
	
	void Awake ()
	{
		instance = this;
	}

	public static ResizingDefaultSizes Instance
	{
		get
		{
			if (instance == null) 
			{	
				GameObject go = new GameObject();
				instance = go.AddComponent<ResizingDefaultSizes>();		
				go.name = "ResizingDefaultSizes";				
				DontDestroyOnLoad(go);
			}
			return instance;
		}
	}
}
