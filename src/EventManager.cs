/*
 * Publishes itself through a static instance and holds scene references that other scripts read,
 * such as footBall, which DefenderScript polls every frame.
 */
using UnityEngine;
 

public class EventManager : MonoBehaviour
{
	public static EventManager instance;
	public bool practicemode = true;
	public GameObject footBall ;
	public bool timer;
	private float balldir;
	public camera camerascript;
	public Transform goalPost;
	public float angleAlpha;
	public Vector3 rotateddir;
	public Vector3 horizontalDir;
	public Transform goalpostmidPont;
	public Goalkeeper goalkeeper;
	Vector3 inclineDir;
	float rangeValue;

	float  throwdirRotation;
	Vector3 throwDir;
	
	void Awake()
	{
		instance = this;
		// Requires an active object tagged goalkeeper that carries a Goalkeeper component.
		goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
	}
	
	//For throwGame
	public void ThrowBall (float mag, Vector3 dir, float turnValue, float dx, float dy, float angleconstraint, RaycastHit hit, Vector3 appieddir)
	{
	}

}
