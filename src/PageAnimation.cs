/*
 * Slides the object in from StartPosition to its placed position, and slides it back once outgoing
 * is set from outside, reporting each arrival through GuiEventManager.isPause.
 */
using UnityEngine;

public class PageAnimation : MonoBehaviour
{
	public Vector3 StartPosition;
	public Vector3 finalPosition;
	public float speedofAnimation;
	public bool incoming;
	public bool outgoing;
	public static PageAnimation instance;

	public bool isStats;
	
	void Start ()
	{
		instance=this;
		finalPosition = transform.position;
		transform.position = StartPosition;
		incoming = true;
	}
	
	void Update ()
	{
		if (incoming) {
			transform.position = Vector3.MoveTowards (transform.position, finalPosition, speedofAnimation);
			// MoveTowards lands exactly on the target, so exact equality ends each slide.
			if (transform.position.Equals(finalPosition)) {
			GuiEventManager.instance.isPause = true;
			incoming = false;
			}
		}
		if (outgoing) {
			transform.position = Vector3.MoveTowards (transform.position, StartPosition, speedofAnimation);
			if (transform.position.Equals(StartPosition)) {
			GuiEventManager.instance.isPause = false;
			outgoing = false;
			}
		}
	}
	
}
