/*
 * Slides a spawned object back and forth along x at one unit per second, reversing once x passes
 * 3.3 or -3.3. Update reads generatedObject from the first frame, so either Objectgeneration must
 * have run or the field must be set beforehand.
 */
using UnityEngine;

public class ZoomingObject : MonoBehaviour {
	
	public GameObject objectprefab;
	public GameObject generatedObject;
	public static ZoomingObject instance;
	private Vector3 transformPos;
	private bool godirection = true;
	// Use this for initialization
	void Start () 
	{
		instance  = this;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(godirection)
		{
			transformPos = generatedObject.transform.position;
			transformPos.x = generatedObject.transform.position.x + Time.deltaTime*1.0f;
			generatedObject.transform.position = transformPos;
		}
		else
		{
			transformPos = generatedObject.transform.position;
			transformPos.x = generatedObject.transform.position.x - Time.deltaTime*1.0f;
			generatedObject.transform.position = transformPos;
		}
		
		if(transformPos.x > 3.3)
		{
			godirection = false;
		}
		if(transformPos.x < -3.3)
		{
			godirection = true;
		}
		
	}
	
	public void Objectgeneration()
	{
		// The integer Random.Range excludes its max, so x starts at a whole number from -3 to 2; y
		// is a float from -0.5 to 0.8.
		generatedObject = Instantiate(objectprefab, new Vector3(Random.Range(-3,3),Random.Range(-0.5f,0.8f),0.3f), transform.rotation) as GameObject;
	}
}
