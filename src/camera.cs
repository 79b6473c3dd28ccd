using UnityEngine;

/// <summary>
/// Records the starting pose once in Awake, so it is taken before any other Start runs.
/// </summary>
public class camera : MonoBehaviour {
	public Vector3 cameraInitialPosition;
	public GameObject football;
	public float cameraspeed;
	public float cameraview;
	public Vector3 cameraInitialRotation;
	public float cameraRotation;
	// Use this for initialization
	void Awake () 
	{
		cameraInitialPosition = transform.position;
		cameraInitialRotation = transform.eulerAngles;
	}
	
	// Update is called once per frame
	
	void Update () 
	{
	}

}
