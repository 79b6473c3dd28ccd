/*
 * Orbits the camera each frame while rotation is true, keeping it aimed at Goalkeeper.instance.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour
{
    public static CameraRotation instance;
	float a = -10;
	float b = -6;
	public bool rotation = true;
	int tapCount;
	Vector3 endPosition;
	
	void Start()
	{
		instance = this;
	}
	
	void Update()
	{
		if (rotation)
		{
			transform.LookAt(Goalkeeper.instance.transform);

			Vector3 position = transform.position;
			// Ellipse centred at x 0, z -12, spanning 10 units in x and 6 in z, one lap about
			// every 31 seconds.
			position.z = -12 + b * Mathf.Sin(Time.time * 0.2f);
			position.x = 0 + (-a) * Mathf.Cos(Time.time * 0.2f);
			transform.position = position;
		
		}
	}
}
