using UnityEngine;

/// <summary>
/// Shows one of four pop-up images picked at random.
/// </summary>
public class PopUps : MonoBehaviour {

	public GUITexture popUps;
	public Texture2D[] image;
	// Use this for initialization
	void Start () 
	{
		// The int form of Random.Range excludes the upper bound, so it picks index 0 to 3. The
		// image array must hold at least four entries.
		popUps.texture =  image[Random.Range(0,4)];//image must not be null
	}
	
	
}
