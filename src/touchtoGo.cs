/*
 * Destroys the whole root object once its GUITexture is touched on iPhone or clicked on other
 * platforms.
 */
using UnityEngine;

public class touchtoGo : MonoBehaviour
{
	private Vector3 updatedMousePos ;
	private	bool mIsiosdevice;
	
	void Start ()
	{
		mIsiosdevice = (Application.platform == RuntimePlatform.IPhonePlayer) ? true : false;
	}
	
	void Update ()
	{ 
		if (mIsiosdevice) {
			if (Input.touchCount > 0) {
				// Any phase of the first touch counts, so dragging onto the texture also triggers
				// it.
				Touch touch = Input.GetTouch (0);
				// X is shifted by the viewport offset, as in GUIButton's hit testing.
				updatedMousePos = new Vector3 (touch.position.x- ResizingViewport.instance.tempRect.x*Screen.width, touch.position.y, 0);
				if (guiTexture.HitTest (updatedMousePos, Camera.main)) {
					Destroy (transform.root.gameObject);
				}
			}
		} else {
			if (Input.GetMouseButtonDown (0)) {
				updatedMousePos = new Vector3 (Input.mousePosition.x- ResizingViewport.instance.tempRect.x*Screen.width, Input.mousePosition.y, 0);
				if (guiTexture.HitTest (updatedMousePos, Camera.main)) {
					Destroy (transform.root.gameObject);
				}
			}
		}
	}
}
