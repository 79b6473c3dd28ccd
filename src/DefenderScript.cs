/*
 * Pins a defender to a fixed height and plays a turning animation toward the ball when the ball is
 * within 5 units and at greater z, reading the ball from EventManager.instance.
 */
using UnityEngine;

public class DefenderScript : MonoBehaviour
{
	public static DefenderScript instance;

	void Start ()
	{
		instance=this;
		animation.Play("idle");
	}

	void Update ()
	{
		// Unity's object test also fails for a destroyed ball, and returning here skips the height
		// pin too.
		if(!EventManager.instance.footBall)
			return;
		
		if(transform.position.x<EventManager.instance.footBall.transform.position.x)
		{
			if((transform.position-EventManager.instance.footBall.transform.position).magnitude<5)
			{
				if(EventManager.instance.footBall.transform.position.z>transform.position.z)
				{
					animation.Play("turning left");
				}		
			}
		}

		
		if(transform.position.x>EventManager.instance.footBall.transform.position.x)
		{
			
			if((transform.position-EventManager.instance.footBall.transform.position).magnitude<5)
			{
				if(EventManager.instance.footBall.transform.position.z>transform.position.z)
				{
					animation.Play("turning right");
				}		
			}
		}

		Vector3 pos=transform.position;
		pos.y=-1.03f;
		transform.position=pos;
	}
}
