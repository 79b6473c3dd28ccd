/*
 * Runs one kicked ball and settles the shot's outcome once. Each frame, Update curls the ball
 * sideways by turnValue and uses rays to cue goalkeeper dives, spot bonus targets and the goal
 * post, move the shadow and bounce the ball off the goalkeeper. Trigger and collision callbacks
 * then score a goal, count a miss or stop the ball, and the counters they change live on
 * GUIManager. The private gates score, missedscore and Bonus start true and are only ever set
 * false in this class, so each ball instance counts at most one goal, one miss and one accuracy
 * award. Once goalkeeepercollision or isGoalHappened is set, later triggers and goalkeeper bounces
 * are ignored.
 */
using UnityEngine;
using System.Collections;

public class Football : MonoBehaviour {
	
	/// <summary>
	/// When true, Update applies turnValue as sideways curl. Every path that ends the shot (target,
	/// post, goalkeeper, top pole, AIS/AIF) sets it false.
	/// </summary>
	public bool velocityCotrol;
	GameObject mygameObject;
	/// <summary>
	/// The sign picks the curl direction. A value from -3 to 3 gives no curl at all.
	/// </summary>
	public float turnValue;
	public float reductionFactor;
	public Goalkeeper goalkeeper;
	Ray ray;
	RaycastHit hit;
	public GUIManager guiManager;
	public GameObject ExplosionPrefab;
	public GameObject dustPrefab;
	GameObject dustObject;
	public GameObject PopupPrefab;
	GameObject Explosion;
	GameObject PopUp;
	public GameObject BonuspointPrefab;
	public GameObject BonuspointPrefab50;
	public GameObject BonuspointPrefab100;
	public GameObject pointprefab30;
    public GameObject pointprefab40;
    public GameObject pointprefab50;
    public GameObject pointprefab60;
    public GameObject pointprefab70;
    public GameObject pointprefab80;
    public GameObject pointprefab90;
    public GameObject pointprefab100;
    GameObject Point;
	/// <summary>
	/// Goal gate read by goalFun, so a goal is counted at most once for this ball.
	/// </summary>
	bool score = true;
	/// <summary>
	/// Miss gate: every miss path checks it, so missed, life and the combo reset happen at most
	/// once, even when several miss paths fire.
	/// </summary>
	bool missedscore = true;
	/// <summary>
	/// Accuracy gate: only the first scoring plane hit by this ball awards points.
	/// </summary>
	bool Bonus = true;
	public ZoomingObject zoomingObject;
    public static Football instance;
	GameObject footballNet;
	public GameObject shadow;
	EventManager eventmanager;
    //progress Scripting
	public bool Italianunlock;
	public bool Germanyunlock;
	public bool Brazilunlock;
	public bool fumexball;
	public bool LQcrysProball;
	public bool Msgillball;
	GameObject goal1popup;
	public GameObject goal1prefab;


	
	/// <summary>
	/// Once set, OnTriggerEnter returns at once and both goalkeeper bounce checks are skipped. The
	/// trigger outcomes, goalkeeper contact and BallPos all set it.
	/// </summary>
	bool goalkeeepercollision;
	/// <summary>
	/// Set by goalFun so the goalkeeper can no longer deflect a ball that has already scored.
	/// </summary>
	bool isGoalHappened;
	public LayerMask ignoredLayers;
   	Vector3 hitPoint;
	public GameObject bonoushitPref;
	GameObject bonoushitClone;
    /// <summary>
    /// Gate for the bonus targets: the first target struck awards its points and later ones award
    /// none.
    /// </summary>
    public bool Bonus2 = true;
    public GameObject extraBallPref;
    /// <summary>
    /// Set by a post hit. While it is true, Update starts a BallPos check each frame; goalFun
    /// clears it.
    /// </summary>
    public bool checkballPos;
 	/// <summary>
 	/// OnTriggerEnter does nothing unless this is true.
 	/// </summary>
 	public bool practicemode = true;
   	public GameObject bartexturePref;
    public GameObject bartextureClone;

    // Use this for initialization
	void Start () {
        // The static reference always points to the most recently started ball.
        instance = this;
		mygameObject = gameObject;
		velocityCotrol = false;
		// GameObject.Find returns null when a path or name is missing, and the chained
		// GetComponent call then throws, so these scene objects must exist with these names.
		goalkeeper = GameObject.Find("/Prefabs/Football character").GetComponent("Goalkeeper") as  Goalkeeper;
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
		zoomingObject = GameObject.Find("Aimer").GetComponent("ZoomingObject") as ZoomingObject;
		footballNet = GameObject.FindGameObjectWithTag("footballNet");
		shadow = GameObject.Find("football shadow");
		eventmanager = GameObject.Find("GameController").GetComponent("EventManager")as EventManager;

	}
	
	// Update is called once per frame
	void Update () {
        if (checkballPos)
        {
            // A new coroutine starts on every frame the flag stays true, so several BallPos checks
            // overlap. The missedscore gate keeps the miss from being counted more than once.
            StartCoroutine(BallPos());
        }
		// The two empty branches leave any nonzero value alone. The else runs only when turnValue
		// is zero or NaN, and turns NaN into 0.
		if(velocityCotrol)
		{
			if(turnValue > 0)
		   {}
		   else if(turnValue < 0)
		   {
			}else{
			   turnValue = 0;
				
			}
			
			// Subtracts turnValue*deltaTime from x velocity. For example, turnValue -5 at
			// deltaTime 0.02 adds 0.1 to x each frame, and +5 subtracts 0.1.
			if(turnValue < -3)
			{
				mygameObject.rigidbody.velocity = new Vector3(mygameObject.rigidbody.velocity.x-(turnValue*Time.deltaTime),rigidbody.velocity.y , rigidbody.velocity.z);
			}
		else if(turnValue > 3) 
			{
				mygameObject.rigidbody.velocity = new Vector3(mygameObject.rigidbody.velocity.x -(turnValue*Time.deltaTime),rigidbody.velocity.y , rigidbody.velocity.z);
			}
		
		}
			// Looks 5 units ahead along the ball's velocity. A hit on a tagged side or middle zone
			// readies the goalkeeper and plays the matching dive clip.
			if (Physics.Raycast (transform.position,transform.rigidbody.velocity,out hit,5f)) {
				if(hit.collider.tag == "leftcollider")
				{
					goalkeeper.ReadyState=true;
					goalkeeper.animation.Play("left side top far");
				}
				if(hit.collider.tag =="rightcollider" )
				{
					goalkeeper.ReadyState=true;
					goalkeeper.animation.Play("right side top far");
				}
				if(hit.collider.tag == "middleCollider")
				{
					goalkeeper.ReadyState=true;
					goalkeeper.animation.Play("centerdown");
				}
			}
	// A short 0.3-unit ray along world +z detects bonus targets and the goal post just before
	// contact.
	if (Physics.Raycast (transform.position,Vector3.forward ,out hit,0.3f)) {



			// Inner target: spawns effects, destroys the target, disables the aimer's zoom and
			// clears the miss flag. If Bonus2 is still set, it also awards 100 bonus points and
			// one BonusHit.
			if (hit.collider.tag == "inner") {
				bonoushitClone=Instantiate(bonoushitPref, bonoushitPref.transform.position, Quaternion.identity) as GameObject;
				Explosion = Instantiate (ExplosionPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
				Destroy(hit.collider.gameObject);
				zoomingObject.enabled = false;
				guiManager.miss = false;
				Destroy (Explosion, 1f);
                Destroy(bonoushitClone, 1.5f);
                if (Bonus2)
                {
                    Point = Instantiate(BonuspointPrefab100, hit.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.Bonuspoint += 100;
                    guiManager.BonusHit = guiManager.BonusHit + 1;               
                    Bonus2 = false;
                }
				Destroy (Point, 2f);
				// The velocity (0,-2,-1) drops the ball and sends it back toward negative z, which
				// ends its flight at the target.
				rigidbody.velocity = new Vector3 (0, -2, -1);

		
				velocityCotrol = false;
			}

			else if (hit.collider.tag == "outer")
			{
				// Outer target: the same handling as the inner target, but worth 50 bonus points.
				bonoushitClone=Instantiate(bonoushitPref, bonoushitPref.transform.position, Quaternion.identity) as GameObject;
				Explosion = Instantiate (ExplosionPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
				Destroy(hit.collider.gameObject);
				zoomingObject.enabled = false;
				guiManager.miss = false;
				Destroy (Explosion,1f);
                Destroy(bonoushitClone, 1.5f);
                if (Bonus2)
                {
                    Point = Instantiate(BonuspointPrefab50, hit.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.Bonuspoint += 50;
                    guiManager.BonusHit = guiManager.BonusHit + 1;
                    Bonus2 = false;
                }
				Destroy (Point, 2f);
				rigidbody.velocity = new Vector3 (0, -2, -1);

				velocityCotrol = false;
			}
			else if (hit.collider.tag == "center") {
				bonoushitClone=Instantiate(bonoushitPref, bonoushitPref.transform.position, Quaternion.identity) as GameObject;
				Explosion = Instantiate (ExplosionPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
				Destroy(hit.collider.gameObject);
				zoomingObject.enabled = false;
				guiManager.miss = false;
				Destroy (Explosion, 1f);
                Destroy(bonoushitClone, 1.5f);
                if (!Bonus2)
                { }
                else
                {
                    Point = Instantiate(BonuspointPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.Bonuspoint += 200;
                    guiManager.BonusHit++;
                    // A life is added only while life is 1 to 4, so it never goes above 5. For
                    // example, life 4 becomes 5, while life 5 or 0 stays as it is.
                    if (guiManager.life > 0 && guiManager.life < 5)
                    {
                        guiManager.life++;
                        bonoushitClone = Instantiate(extraBallPref, extraBallPref.transform.position, Quaternion.identity) as GameObject;
                        Destroy(bonoushitClone, 1.5f);
                        print("extraLife");
                    }
                    Bonus2 = false;
                }
				Destroy (Point, 2f);
				rigidbody.velocity = new Vector3 (0, -2, -1);
				velocityCotrol = false;
                // Forgives one earlier miss, but never lets missed go below zero.
                if (guiManager.missed > 0)
                {
                    guiManager.missed--;
                }
			}
			else if(hit.collider.tag =="GoalPost"){
			
				// The contact point picks the net clip. x above 1 means right, x below -1 means
				// left, anything else is centre, and y above 0.6 means top. For example, (1.4,
				// 0.3) plays "Right bottom".
				if (hit.point.x > 1)
				{
					if(hit.point.y >0.6)
					{
						footballNet.animation.Play("Right top");
					}
					else{
						footballNet.animation.Play("Right bottom");
				}
				}
				else if (hit.point.x < -1)
				{
					if(hit.point.y >0.6)
					{
						footballNet.animation.Play("Left top");
					}
					else{
						footballNet.animation.Play("Left bottom");		
					}
					
				}else {
						if(hit.point.y >0.6)
					{
						footballNet.animation.Play("Centre top");
					}
					else{
						footballNet.animation.Play("Centre bottom");		
					}
				}
			
				
			
				// After the net reacts, the ball is dropped and sent back the same way as after a
				// target hit.
				rigidbody.velocity = new Vector3(0,-2,-1);
				velocityCotrol = false;

			}

		}
		
         // Casts straight down with no length limit. Only a ground collider tagged base moves the
         // shadow.
         if(Physics.Raycast (transform.position,-Vector3.up,out hit,Mathf.Infinity))
        {
			if(hit.collider.tag == "base")
			{
				// Copies only x and z from the ground hit, so the shadow keeps its own height.
				Vector3 newposition = shadow.transform.position;
				newposition.x = hit.point.x;
				newposition.z = hit.point.z;
				shadow.transform.position = newposition;
			}
			
		}	
		
       // Deflects the ball off the goalkeeper from the raycast side. This runs only before a goal
       // and before the first goalkeeper contact; OnCollisionEnter holds a matching physics path.
       if (!isGoalHappened && !goalkeeepercollision && Physics.Raycast (transform.position, transform.rigidbody.velocity, out hit, 0.3f))
         {
        	if (hit.collider.tag == "goaliCollider") {
				goalkeeepercollision = true;
				// A flat unit vector from the contact point toward GenerationPoint.
				Vector3 dir = (GameObject.Find ("GenerationPoint").transform.position - hit.point).normalized;
				dir.y= 0;
				dir.Normalize ();
				// Reflects rotateddir across the plane whose normal is dir, using r - 2(r·d)d.
				// With r=(1,0,0) and d=(1,0,0), the result is (-1,0,0).
				eventmanager.rotateddir = eventmanager.rotateddir - 2* Vector3.Dot(eventmanager.rotateddir,dir)*dir;
				rigidbody.velocity = Vector3.zero;
				// Keeps the reflected x and y, but forces z to -2 so the ball always heads back.
				rigidbody.velocity = new Vector3 (eventmanager.rotateddir.x, eventmanager.rotateddir.y, -2f);
				if (missedscore) {
					SoundManager.instance.CrowdmissedCheer();
					print ("collision missed");
					guiManager.missed += 1;
					guiManager.life -= 1;
					guiManager.TotalCareerMissed+=1;
                    // combohitFun must run before comboHit is zeroed, because it banks the streak
                    // that just ended.
                    combohitFun();
					guiManager.comboHit = 0;

                    // Sets all five streak flags back to true for the next run.
                    guiManager.thrhitcombo = true;
                    guiManager.fivhitcombo = true;
                    guiManager.sevhitcombo = true;
                    guiManager.tnhitcombo = true;
                    guiManager.twnhitcombo = true;
					guiManager.miss = true;
					velocityCotrol = false;
					missedscore = false;
				}
			}
		}
	}	
    /// <summary>
    /// Waits 0.2 s and then checks the ball. If the ball has come back past z -1.7, a miss is
    /// counted (once) and further triggers are ignored.
    /// </summary>
    IEnumerator BallPos()
    {
        yield return new WaitForSeconds(0.2f);
        if (transform.position.z < -1.7f)
        {
            if (missedscore)
            {
                guiManager.missed++;
                guiManager.TotalCareerMissed += 1;
                guiManager.life -= 1;
                combohitFun();
                guiManager.comboHit = 0;

                guiManager.thrhitcombo = true;
                guiManager.fivhitcombo = true;
                guiManager.sevhitcombo = true;
                guiManager.tnhitcombo = true;
                guiManager.twnhitcombo = true;
                guiManager.miss = true;
                missedscore = false;
            }
            goalkeeepercollision = true;
        }
    }
	/// <summary>
	/// Shared by every scoring plane. It stops post polling, plays the goal cheer and sets the goal
	/// state before anything is counted.
	/// </summary>
	void goalFun()
	{
        checkballPos = false;
        SoundManager.instance.Crowdgoalcheers();
		isGoalHappened = true;
		guiManager.miss = false;
		guiManager.goal = true;

		if (score) {

			// Only one tally grows, chosen in the order Italy, Germany, Brazil. The general score
			// and the achievement counters grow only when none of these flags is set.
			if(Italianunlock){
				guiManager.Italygoal+= 1;
			}
			else if(Germanyunlock){
				guiManager.Germanygoal+=1;
			}
			else if(Brazilunlock){
				guiManager.Brazilgoal+=1;
				
			}else{
				guiManager.score+=1;
				if(guiManager.career){	
				Achievements.instance.achievmntCareerGoal++;
				}
				if(guiManager.penalty){
				Achievements.instance.achievmntpenltyGoal++;
				}
				if(guiManager.freekick){
				Achievements.instance.achievmntFrekikGoal++;
				}
			}
		  if(fumexball)
			{
			}
		   if(LQcrysProball)
		   {
		   }
			if(Msgillball)
			{
			}
            // The streak grows only in career mode; a miss later banks it through combohitFun.
            if (guiManager.career)
            {
                guiManager.comboHit++; 
            }
			score = false;
		}		
	}
    /// <summary>
    /// Sorts the finished streak into bands. 3-4 gives a three-combo, 5-6 a five-combo and 7-9 a
    /// seven-combo. 10 and above gives a ten-combo, and 20 and above adds a twenty-combo too, so a
    /// streak of 25 raises both. Anything below 3 counts nothing.
    /// </summary>
    void combohitFun()
    {
        if (guiManager.comboHit == 3 || guiManager.comboHit == 4)
        {
            guiManager.threehitcombo++;
        }
        if (guiManager.comboHit == 5 || guiManager.comboHit == 6)
        {
            guiManager.fivehitcombo++;
        }
        if (guiManager.comboHit == 7 || guiManager.comboHit == 8 || guiManager.comboHit == 9)
        {
            guiManager.sevenhitcombo++;
        }
        if (guiManager.comboHit >= 10)
        {
            guiManager.tenhitcombo++;
        }
        if (guiManager.comboHit >= 20)
        {
            guiManager.twentyhitcombo++;
        }
    }
	/// <summary>
	/// At most one scoring plane can count per ball: the first matched plane sets
	/// goalkeeepercollision, and the early return blocks every later trigger.
	/// </summary>
	void OnTriggerEnter(Collider other)   
	{
        if (goalkeeepercollision)
        {
            return;
        }
        if (practicemode)
        {
            // The miss is counted only once, but the outcome is locked even when missedscore is
            // already false.
            if (other.collider.tag == "MissedPlane")
            {
                if (missedscore)
                {
                    SoundManager.instance.CrowdmissedCheer();
                    guiManager.missed += 1;
                    guiManager.TotalCareerMissed += 1;
                    guiManager.life -= 1;
                    combohitFun();
                    guiManager.comboHit = 0;

                    guiManager.thrhitcombo = true;
                    guiManager.fivhitcombo = true;
                    guiManager.sevhitcombo = true;
                    guiManager.tnhitcombo = true;
                    guiManager.twnhitcombo = true;
                    guiManager.miss = true;
                    missedscore = false;
                }
                goalkeeepercollision = true;
            }
            // Hitting the top pole counts like a miss and also stops the curl.
            if (other.collider.tag == "TopPole")
            {
                if (missedscore)
                {
                    SoundManager.instance.CrowdmissedCheer();
                    guiManager.missed += 1;
                    guiManager.life -= 1;
                    guiManager.TotalCareerMissed += 1;
                    combohitFun();
                    guiManager.comboHit = 0;

                    guiManager.thrhitcombo = true;
                    guiManager.fivhitcombo = true;
                    guiManager.sevhitcombo = true;
                    guiManager.tnhitcombo = true;
                    guiManager.twnhitcombo = true;
                    guiManager.miss = true;

                    missedscore = false;
                }
                velocityCotrol = false;
                goalkeeepercollision = true;
            }
            // Each PlaneN branch scores a goal. Only the first plane awards N accuracy points,
            // shows a popup for 2 s and adds N to the saveAccPoint list on GameManager.
            if (other.collider.tag == "Plane30")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab30, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 30;
                    GameManager.instance.saveAccPoint.Add(30);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }

            // Same as Plane30, worth 40.
            if (other.collider.tag == "Plane40")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab40, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 40;
                    GameManager.instance.saveAccPoint.Add(40);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }

            // Same as Plane30, worth 50.
            if (other.collider.tag == "Plane50")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab50, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 50;
                    GameManager.instance.saveAccPoint.Add(50);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }
            // Same as Plane30, worth 60.
            if (other.collider.tag == "Plane60")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab60, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 60;
                    GameManager.instance.saveAccPoint.Add(60);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }
            // Same as Plane30, worth 70.
            if (other.collider.tag == "Plane70")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab70, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 70;
                    GameManager.instance.saveAccPoint.Add(70);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }
            // Same as Plane30, worth 80.
            if (other.collider.tag == "Plane80")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab80, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 80;
                    GameManager.instance.saveAccPoint.Add(80);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }
            // Same as Plane30, worth 90.
            if (other.collider.tag == "Plane90")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab90, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 90;
                    GameManager.instance.saveAccPoint.Add(90);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }
            // Same as Plane30, worth 100.
            if (other.collider.tag == "Plane100")
            {
                goalFun();
                if (Bonus)
                {
                    Point = Instantiate(pointprefab100, other.collider.transform.position, Quaternion.identity) as GameObject;
                    guiManager.accuracyPoint += 100;
                    GameManager.instance.saveAccPoint.Add(100);
                    Destroy(Point, 2f);
                    Bonus = false;
                }
                goalkeeepercollision = true;
            }
        }
	}
	
	
	/// <summary>
	/// Handles physical contacts with the post, the goalkeeper and objects tagged AIS or AIF.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.tag == "Pole") {
          
            // Starts the BallPos polling in Update, so a ball that bounces back off the post is
            // counted as a miss.
            checkballPos = true;
			SoundManager.instance.Goalpostballdeflection();
		    // Only the first contact point is used to place the dust and bar effects.
		    ContactPoint contact = collision.contacts[0];
       		hitPoint = contact.point;
			dustObject = Instantiate (dustPrefab, hitPoint, Quaternion.identity) as GameObject;
            bartextureClone=Instantiate(bartexturePref,hitPoint ,bartexturePref.transform.rotation) as GameObject;
            Destroy(dustObject, 2f);
            Destroy(bartextureClone, 1f);
		}
		// The physics path for goalkeeper contact. It follows the same gate, reflection and miss
		// counting as the raycast check in Update.
		if (!isGoalHappened && !goalkeeepercollision && collision.collider.tag == "goaliCollider"){
			ContactPoint contact = collision.contacts[0];
       		hitPoint = contact.point;
			print("hitPoint");
				goalkeeepercollision = true;
				Vector3 dir = (GameObject.Find ("GenerationPoint").transform.position - hitPoint).normalized;
				dir.y= 0;
				dir.Normalize ();
				eventmanager.rotateddir = eventmanager.rotateddir - 2* Vector3.Dot(eventmanager.rotateddir,dir)*dir;
				transform.rigidbody.velocity = transform.rigidbody.velocity - 2* Vector3.Dot(transform.rigidbody.velocity,dir)*dir;
				rigidbody.velocity = Vector3.zero;
				rigidbody.velocity = new Vector3 (eventmanager.rotateddir.x, eventmanager.rotateddir.y, -2f);
				if (missedscore) {
					SoundManager.instance.CrowdmissedCheer();
					print ("collision missed");
					guiManager.missed += 1;
					guiManager.life -= 1;
					guiManager.TotalCareerMissed+=1;
                    combohitFun();
					guiManager.comboHit = 0;

                    guiManager.thrhitcombo = true;
                    guiManager.fivhitcombo = true;
                    guiManager.sevhitcombo = true;
                    guiManager.tnhitcombo = true;
                    guiManager.twnhitcombo = true;
					guiManager.miss = true;
					velocityCotrol = false;
					missedscore = false;
				}
		}
		
		// An AIS hit halts the ball, turns off the camera's fwd flag and counts a miss once.
		// Unlike the other miss paths, it leaves the five streak flags unchanged.
		if (collision.collider.tag == "AIS"){
            CameraScript.instance.fwd = false;
			Vector3 dir = (GameObject.Find ("GenerationPoint").transform.position - hit.point).normalized;
			dir.y= 0;
			rigidbody.velocity = Vector3.zero;
			if (missedscore) 
			{
				SoundManager.instance.CrowdmissedCheer();
				guiManager.missed +=1;
				guiManager.life -=1;
				guiManager.TotalCareerMissed +=1;
                combohitFun();
				guiManager.comboHit =0;
				guiManager.miss = true;
				missedscore = false;
			}
			velocityCotrol = false;
		}
		
		// An AIF hit is handled the same way as AIS.
		if (collision.collider.tag == "AIF"){

            CameraScript.instance.fwd = false;
			Vector3 dir = (GameObject.Find ("GenerationPoint").transform.position - hit.point).normalized;
			dir.y= 0;
			rigidbody.velocity = Vector3.zero;
			if (missedscore) 
			{
				SoundManager.instance.CrowdmissedCheer();
				guiManager.missed +=1;
				guiManager.life -=1;
				guiManager.TotalCareerMissed +=1;
                combohitFun();
				guiManager.comboHit =0;
				guiManager.miss = true;
				missedscore = false;
			}
			velocityCotrol = false;
		}
	}
}
