using UnityEngine;

/// <summary>
/// The keeper on "/Prefabs/Football character". Its start pose is taken in Awake so each new shot
/// and the kit screen can put it back; the flags are set by the shot code around it.
/// </summary>
public class Goalkeeper : MonoBehaviour
{
	public static Goalkeeper instance;
	public Vector3 goalkeeperInitialPosition;
	public Vector3 goalkeeperInitialRotation;
	public bool constraint;
	public bool ReadyState;
	public bool WormState;
	public GameObject football;
	public float dy;
	public GameObject goalKeeperPos;
	public CountryGoalkeeper countrygoalkeeper;
	// One texture for each CountryGoalkeeper, in the enum's order.
	public Texture2D[] countryTextures;

	void Awake()
	{
		instance = this;
		goalkeeperInitialPosition = transform.position;
		goalkeeperInitialRotation = transform.eulerAngles;
	}

	public void changegoalKeeperTexure()
	{
		renderer.material.mainTexture = countryTextures[(int)countrygoalkeeper];
	}
}
