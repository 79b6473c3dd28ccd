/*
 * Slides a GUITexture button from a start point to its placed position after ActivationDelay, then
 * passes the motion to the GUIButtonAnimation on its first child, so buttons appear one after
 * another. StartAnimation takes one step per frame, each in a fresh coroutine, until the button
 * arrives.
 */
using UnityEngine;
using System.Collections;

public class GUIButtonAnimation : MonoBehaviour
{
	private GUIButton guiButton;
	
	public static GUIButtonAnimation instance ;
	public float gap ;
	
	public enum RunAnimation{incoming , outgoing} ;
	public RunAnimation runningAnimation ;
	public enum AnimationType{none , left , right , up , down , scaling}
	public AnimationType animationType ;
	public enum AnimationSpeed{linear , increasing , decreasing} ;
	public AnimationSpeed animationSpeed ;
	public float ActivationDelay  ;
	public bool isAnimation = true ;
	public Vector3 requiredPosition ;
	public Vector3 defaultPosition ;
	public Vector3 targetPosition ;
	public float speedofAnimation ;
	public bool isParent ;
	public GameObject refParent ;
	
	void Start()
	{
		instance = this;
		guiButton = gameObject.GetComponent<GUIButton>();
		requiredPosition = transform.position ;

		switch(animationType)
		{
		case AnimationType.none:
			defaultPosition = requiredPosition;
			break;
		case AnimationType.left:
			// These start points are in viewport units, where 0..1 spans the screen. Scaling has
			// no case and keeps the serialized defaultPosition.
			defaultPosition =new Vector3(-1,requiredPosition.y,0);
			break ;
		case AnimationType.right:
			defaultPosition = new Vector3(1 ,requiredPosition.y,0);
			break ;
		case AnimationType.up:
			defaultPosition = new Vector3(requiredPosition.x,1,0);
			break ;
		case AnimationType.down:
			defaultPosition = new Vector3(requiredPosition.x,-1,0);
			break ;
		}

		isAnimation = true ;
		targetPosition = transform.position ;
		transform.position = defaultPosition;
		StartCoroutine(TriggerAnimation(runningAnimation)) ; 
	}
	
	void Update()
	{
		// While outgoing, the target follows the current position, so a running slide stops where
		// it is.
		if(runningAnimation == RunAnimation.outgoing)
		{
		targetPosition = transform.position ;
		}
	}

	
	public IEnumerator TriggerAnimation(RunAnimation runAnimation)
	{
		yield return new WaitForSeconds(ActivationDelay) ;
		StartCoroutine(StartAnimation()) ;
	}


	public IEnumerator StartAnimation()
	{
		yield return new WaitForEndOfFrame();
		switch(animationSpeed)
		{
		case AnimationSpeed.linear:
			transform.position=Vector3.MoveTowards(transform.position,targetPosition,speedofAnimation);
			break;
		case AnimationSpeed.increasing:
			// Increasing divides by the remaining distance, so steps grow near the end: speed 0.02
			// at distance 0.5 moves 0.04. Decreasing moves 0.01 there.
			transform.position=Vector3.MoveTowards(transform.position,targetPosition,speedofAnimation*1/(Vector3.Distance(transform.position,targetPosition)));
			break;
		case AnimationSpeed.decreasing:
			transform.position=Vector3.MoveTowards(transform.position,targetPosition,speedofAnimation*(Vector3.Distance(transform.position,targetPosition)));
		break;
		}
		// A further linear step follows every mode, so each frame moves at least speedofAnimation
		// until arrival.
		transform.position=Vector3.MoveTowards(transform.position,targetPosition,speedofAnimation);

		if (Vector3.Distance(transform.position, targetPosition) <0.01f)
		{
			transform.position = targetPosition;
			if(targetPosition == transform.position)
			{
				isAnimation = false;
				if(transform.childCount >0)
				{
						// Only the first child is chained, and it must carry GUIButtonAnimation.
						// After one frame it moves up to this object's parent, starts here and
						// slides gap units lower at 0.01.
						Transform child = transform.GetChild(0);
							GUIButtonAnimation anim = child.GetComponent<GUIButtonAnimation>();
							anim.enabled = true;
							yield return new WaitForEndOfFrame();
							child.parent = (child.parent.parent) ;
							child.transform.position = (transform.position - gap*Vector3.up);
							 anim.targetPosition = child.transform.position;
							child.transform.position = transform.position;
							anim.defaultPosition = child.transform.position;
							anim.speedofAnimation=0.01f;
				}
			}
		}
		else
		{
			 StartCoroutine(StartAnimation()) ;
		}
	}
}
