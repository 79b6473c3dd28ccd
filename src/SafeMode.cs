/*
 * Launches the ball at the goal in a loop with no player input. Start finds the goalkeeper, camera
 * and GameManager, then begins Delay. Delay aims a shot, waits, fires it, and two seconds later
 * destroys the ball and net, has GameManager spawn a new ball, and restarts itself.
 * footballsafeMode and goalPost must be assigned before Start runs.
 */
using UnityEngine;
using System.Collections;

public class SafeMode : MonoBehaviour {
	public GameObject footballsafeMode;
	public float angleAlpha;
	public Transform goalPost;
	GameManager gm;
	public camera cameraScript;
	
	public Goalkeeper goalkeeper;
	public GameObject goalKeeperPos;
	// Use this for initialization
	void Start () {
		goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
		cameraScript = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent("camera") as camera;
		gm = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
		StartCoroutine(Delay(1.0f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator Delay(float time)
	{
		print(footballsafeMode.transform.position);
		// The aim base point is 0.9 below goalPost; the target below is up to 4 units to either
		// side of goalPost and 4 to 6 units above it.
		Vector3 horizontalDir = ((goalPost.position - Vector3.up*0.9f )- footballsafeMode.transform.position).normalized;
		Vector3 target = goalPost.position + new Vector3(Random.Range(-4.0f,4.0f),Random.Range(4.0f,6.0f),0);
		Vector3 inclineDir = (target - footballsafeMode.transform.position).normalized;
	
		// angle of inclination
		float angleofInclination = Vector3.Angle(horizontalDir , inclineDir);
		
		//distance of the goalpost from footballAttack position
		float rangeValue = Vector3.Distance(target , footballsafeMode.transform.position);
	
		//speed formula
		float NumeratorSpeed = rangeValue * Mathf.Abs(Physics.gravity.y) * Mathf.Cos(angleofInclination * Mathf.Deg2Rad) * Mathf.Cos(angleofInclination * Mathf.Deg2Rad); 
		
		// This reduces to sin(θ + 2·angleAlpha) − sin θ. With angleAlpha at 0 it is zero, so the
		// division below yields no finite speed.
		float DenominatorSpeed = Mathf.Sin((2 * (angleofInclination + angleAlpha) - angleofInclination) * Mathf.Deg2Rad)  - Mathf.Sin(angleofInclination * Mathf.Deg2Rad);
			
		float speedValue = Mathf.Sqrt(NumeratorSpeed / DenominatorSpeed);
		
		// Speed and direction are computed before this wait, from where the ball was when Delay
		// started.
		yield return new WaitForSeconds(time);
		footballsafeMode.rigidbody.useGravity = true;
		footballsafeMode.rigidbody.isKinematic = false;
		footballsafeMode.rigidbody.velocity = (speedValue * inclineDir);
		
		yield return new  WaitForSeconds(2.0f);
		Destroy(footballsafeMode.gameObject);
		Destroy(gm.generatedNet);
		gm.GenerateFootball();
		footballsafeMode = gm.soccer;
		// A fresh coroutine takes over the loop, and this one then ends.
		StartCoroutine(Delay(1.0f));
	}
}
