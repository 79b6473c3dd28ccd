/*
 * Keeps a GUIText's pixel offset scaled by ResizingViewport.ratio, using the offset at start as
 * the base: 20 at ratio 1.5 becomes 30.
 */
using UnityEngine;

public class ResizingGUIText : MonoBehaviour {

	private GUIText myText;
	public float pi_X;

	public float pi_Y;

	public float pi_Width;

	public float pi_Height;

	Vector2 tempRect = new Vector2();
	void Start() {
		myText = gameObject.guiText;
		pi_X = myText.pixelOffset.x;
		pi_Y = myText.pixelOffset.y;
	}

	void Update()
	{
		tempRect.x = pi_X* ResizingViewport.instance.ratio;
		tempRect.y = pi_Y* ResizingViewport.instance.ratio;
		if (myText.pixelOffset != tempRect)
		{
			myText.pixelOffset = tempRect;
		}
	}
}
