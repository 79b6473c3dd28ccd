using UnityEngine;

public class FootballPractice : MonoBehaviour
{
	public GameObject 					pointprefab30; //prefab for generation 30
	public GameObject 					pointprefab40; //prefab for generation 40
	public GameObject 					pointprefab50; //prefab for generation 50
	public GameObject 					pointprefab60; //prefab for generation 60
	public GameObject 					pointprefab70; //prefab for generation 70
	public GameObject 					pointprefab80; //prefab for generation 80
	public GameObject 					pointprefab90; //prefab for generation 90
	public GameObject 					pointprefab100; //prefab for generation 100
	GameObject Point; //temporary variable for store scene object
	public	bool velocityCotrol;
	GameObject mygameObject;
	public float turnValue;
	public float reductionFactor;
	public Goalkeeper goalkeeper;
	Ray ray;
	RaycastHit hit;
	public GUIManager guiManager;
	private bool stopMessage = true;
	private bool Bonus = true;
	private bool missedscorePrac = true;
	public GameObject shadow;
	// Use this for initialization
	void Start ()
	{
		mygameObject = gameObject;
		velocityCotrol = false;
		// The lookups use fixed scene paths. If an object is renamed, the reference becomes null
		// and fails when it is first used.
		goalkeeper = GameObject.Find ("/Prefabs/Football character").GetComponent("Goalkeeper") as Goalkeeper;
		guiManager = GameObject.Find ("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
		shadow = GameObject.Find ("football shadow");
		
		
	}
	// Update is called once per frame
	void Update () {
		
		// The shadow only moves when the ray straight down hits a collider tagged "base". Its
		// height is left unchanged.
		if(Physics.Raycast(transform.position, -Vector3.up, out hit,Mathf.Infinity)&&hit.collider.tag == "base")
		{
			Vector3 shadowposition = shadow.transform.position; 
			shadowposition.x = hit.point.x;
			shadowposition.z = hit.point.z;
			shadow.transform.position = shadowposition; 
		}
		
		if(velocityCotrol)
		{
			// The swerve decays toward zero at reductionFactor per second. A decrement larger than
			// the remaining value can step past zero and change its sign, and the value is only
			// set to exactly 0 when it is already 0.
			if(turnValue > 0)
				turnValue -= reductionFactor * Time.deltaTime;
			else if(turnValue < 0)
				turnValue += reductionFactor * Time.deltaTime;
			else
				turnValue = 0;
			if(turnValue<0)
			{
				// Both branches subtract turnValue*deltaTime from x, so a negative value pushes
				// the ball toward +x and a positive value toward -x.
				mygameObject.rigidbody.velocity= new Vector3(mygameObject.rigidbody.velocity.x-turnValue*Time.deltaTime,rigidbody.velocity.y,rigidbody.velocity.z);
			}
			else if(turnValue> 0)
			{
				mygameObject.rigidbody.velocity= new Vector3(mygameObject.rigidbody.velocity.x-turnValue*Time.deltaTime,rigidbody.velocity.y,rigidbody.velocity.z);
			}
		}
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		
		if(collision.collider.tag == "goaliCollider"&&stopMessage)
		{	
			
			guiManager.miss = true;
			// The normal comes from the last downward shadow raycast hit, not from the collision
			// contact, so it is the point on the ground under the ball.
			Vector3 surfaceNormal = (GameObject.Find("GenerationPoint").transform.position-hit.point).normalized;
			surfaceNormal.y = 0;
			surfaceNormal.Normalize();
			// Reflect the stored shot direction off the ball-to-GenerationPoint normal: d -
			// 2(d·n)n. With n flattened to y = 0, only the sideways part of the direction bounces
			// back. Example: d = (1, 0, 2), n = (1, 0, 0) gives (-1, 0, 2).
			EventManager.instance.rotateddir = (EventManager.instance.rotateddir-2f*Vector3.Dot(EventManager.instance.rotateddir ,surfaceNormal)*surfaceNormal);
			rigidbody.velocity=Vector3.zero;
			// The z speed is fixed at -2 so the rebound always travels along negative z, whatever
			// the reflected direction held in z.
			rigidbody.velocity=new Vector3(EventManager.instance.rotateddir.x,EventManager.instance.rotateddir.y,-2f);
			// Clearing stopMessage blocks a second keeper rebound and every trigger in
			// OnTriggerEnter for the rest of the shot.
			stopMessage = false;
		}
		
		if(collision.collider.tag == "AIS")
		{
			rigidbody.velocity=Vector3.zero;
			CameraScript.instance.fwd = false;
			// missedscorePrac lets the miss sound and flag fire only once. A later stand or frame
			// hit still stops the ball but stays silent.
			if(missedscorePrac)
			{
				SoundManager.instance.CrowdmissedCheer();
				guiManager.miss = true;
				missedscorePrac = false;
			}
		}
		
		if(collision.collider.tag == "AIF")
		{
			CameraScript.instance.fwd = false;
			rigidbody.velocity=Vector3.zero;
			if(missedscorePrac)
			{
				SoundManager.instance.CrowdmissedCheer();
				guiManager.miss = true;
				missedscorePrac = false;
			}
			
		} 
		
		
	}
	
	void goalFun()
	{
		SoundManager.instance.Crowdgoalcheers();
		guiManager.practiceGoal++;
		// Setting miss to false undoes an earlier miss flag, so a goal after a rebound still reads
		// as a goal.
		guiManager.miss = false;
		guiManager.goal = true;
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only the first scoring, missed-plane or top-pole trigger counts. Each of those branches
		// sets stopMessage false.
		if(!stopMessage)
			return ;
		if(other.collider.tag == "MissedPlane")
		{
			SoundManager.instance.CrowdmissedCheer();
			guiManager.miss = true;
			stopMessage = false;
		} 
		
		
		/*PracticeScore*/
		if(other.collider.tag == "TopPole")
		{
			SoundManager.instance.CrowdmissedCheer();
			guiManager.miss = true;
			stopMessage = false;
		}
		
		
		
		if(other.collider.tag == "Plane30")
		{
			goalFun();
			// Bonus limits the points marker to one per ball. The goal itself is still counted by
			// goalFun.
			if(Bonus)
			{
				Point = Instantiate(pointprefab30, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				// The marker is removed after 2 seconds.
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane40")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab40, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane50")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab50, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane60")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab60, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane70")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab70, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane80")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab80, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane90")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab90, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		if(other.collider.tag == "Plane100")
		{
			goalFun();
			if(Bonus)
			{
				Point = Instantiate(pointprefab100, other.collider.transform.position, Quaternion.identity ) as GameObject; //*note* you need to make sure that the two variables are the same type! so GameObject & GameObject with the 'as' statement at the end!              
				Destroy(Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		
		/*PracticeScore*/
		
		
		
		
	}
}
