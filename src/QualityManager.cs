/*
 * Sets the frame rate and graphics quality once per run, based on the runtime platform. Awake
 * registers the scene instance, Start picks a built-in quality level and then applies per-level
 * overrides through SetQuality, and Instance creates a persistent object when none exists in the
 * scene.
 */
using UnityEngine;

public class QualityManager : MonoBehaviour
{	
	public static QualityManager instance;
	void Awake ()
	{
	instance = this;
	// Awake runs even on a disabled component, so enabling it here guarantees that Start is
	// called.
	instance.enabled = true;
	}
	/// <summary>
	/// The Windows editor gets level 3; every other platform gets level 2 with its overrides.
	/// </summary>
	void Start ()
	{	
		switch(Application.platform)
		{

		case RuntimePlatform.WindowsEditor:
		{
			Application.targetFrameRate = 60;
			// SetQualityLevel comes first because it loads the level's full settings; SetQuality
			// then overwrites individual values, which would be lost if the order were reversed.
			QualitySettings.SetQualityLevel(3, true);
			SetQuality(3);	
		}
		break;
		case RuntimePlatform.Android:
		{
		Application.targetFrameRate = 60;
		QualitySettings.SetQualityLevel(2, true);
		SetQuality(2);
		}
		break;
		default:
		Application.targetFrameRate = 60;
		QualitySettings.SetQualityLevel(2, true);
		SetQuality(2);
		break;
		}
	}
	/// <summary>
	/// Lazily creates a QualityManager on a new GameObject that survives scene loads; its own Awake
	/// and Start then run as usual.
	/// </summary>
	public static QualityManager Instance
	{
		get
		{
			if (instance == null) 
			{	
				Debug.Log("Created");
				GameObject qualityObject = new GameObject();
				instance = qualityObject.AddComponent<QualityManager>();		
				qualityObject.name = "QualityManager";				
				DontDestroyOnLoad(qualityObject);
			}
			return instance;
		}
	}
	/// <summary>
	/// Applies fixed overrides for indices 0 to 5; any other index changes nothing. Every case sets
	/// vSyncCount to 1.
	/// </summary>
	private void SetQuality (int index)
	{
			switch(index) 
			{
				case 0: // Fastest
				QualitySettings.pixelLightCount = 1;
				QualitySettings.masterTextureLimit = 1;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
				QualitySettings.antiAliasing = 0;
				QualitySettings.vSyncCount = 1;
				break;

				case 1: // Fast
				QualitySettings.pixelLightCount = 1;
				QualitySettings.masterTextureLimit = 1;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
				QualitySettings.antiAliasing = 0;
				QualitySettings.vSyncCount = 1;
				break;

				case 2: //Simple
				QualitySettings.pixelLightCount = 2;
				QualitySettings.masterTextureLimit = 1;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
				QualitySettings.antiAliasing = 2;
				QualitySettings.vSyncCount = 1;
				break;
							
				case 3: // Good
				QualitySettings.pixelLightCount = 3;
				QualitySettings.masterTextureLimit = 0;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
				QualitySettings.antiAliasing = 2;
				QualitySettings.vSyncCount = 1;
				break;

				case 4: // Beauty
				QualitySettings.pixelLightCount = 4;
				QualitySettings.masterTextureLimit = 0;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;		
				QualitySettings.antiAliasing = 4;
				QualitySettings.vSyncCount = 1;
				break;

				case 5: // Fantastic
				QualitySettings.pixelLightCount = 5;
				QualitySettings.masterTextureLimit = 0;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
				QualitySettings.antiAliasing = 4;
				QualitySettings.vSyncCount = 1;
				break;
			}

	}
}
