/*
 * Runs a second camera that follows a kicked ball toward the net, then hands control back and
 * either starts the next ball or ends the game. SwitchCamera(ball, true) swaps cameras and starts
 * Update's forward phase. Once a net edge leaves the middle half of the screen, a return phase
 * turns back to the target until it rises on screen, and then SwitchCamera(null, false) resets. A
 * tap can skip the sequence when GUIManager allows it.
 */
using UnityEngine;
using System.Collections;
public class CameraScript : MonoBehaviour
{
    public Transform target;
	public Transform ball;
	public camera camerascript;
	public GameObject Net;
	public bool startflag;
	public int netLength ;
    LevelManager levelManager;
	public bool fwd;
	GameManager gm;
	Vector3 leftPoint;
	Vector3 rightPoint;
	Vector3 leftBoundryOnScreen;
	Vector3 rightBoundryOnScreen;
	Vector3 centerOnScreen;
	public Goalkeeper goalkeeper;
	public static CameraScript instance;
	GUIManager guiManager;
	void Start()
	{

        instance = this;
		camerascript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
		// The middle band spans 25% to 75% of screen width: on an 800-pixel-wide screen, 200 to
		// 600 pixels.
		leftBoundryOnScreen.x =( 2.5f * Screen.width)/10;
		rightBoundryOnScreen.x =( 7.5f * Screen.width)/10;
		gm = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
		goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
        levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;
	}
	
	void Update()
	{
        if (startflag)
        {

            // Returns early while no ball is assigned, leaving startflag set.
            if (!ball)
            {

                return;

            }

            Vector3 ObjectPosOnScreen = camera.WorldToScreenPoint(target.position);
            if (fwd)
            {

                // Each second the camera closes 5 units on the ball, rises 1 unit, pitches 2
                // degrees and narrows the field of view by 4 degrees, while slowly turning on the
                // horizontal plane toward the ball.
                transform.position = Vector3.MoveTowards(transform.position, ball.position, 5f * Time.deltaTime);
                Quaternion wantedAngle = Quaternion.LookRotation(new Vector3(ball.position.x, transform.position.y, ball.transform.position.z) - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedAngle, 0.2f * Time.deltaTime);
                transform.Translate(1f * Time.deltaTime * Vector3.up);
                transform.Rotate(2 * Time.deltaTime * Vector3.right);
                camera.fieldOfView -= 4f * Time.deltaTime;
                // When either net edge projects outside the middle band, the return phase starts
                // and records the target's current screen position as its reference.
                if (camera.WorldToScreenPoint(rightPoint).x > rightBoundryOnScreen.x || camera.WorldToScreenPoint(leftPoint).x < leftBoundryOnScreen.x)
                {

                    fwd = false;
                    centerOnScreen = ObjectPosOnScreen;
                }
                if (GUIManager.instance.Taptoskip)
                {
                    if (Input.GetMouseButtonDown(0))
                    {

                        // The reset is deferred through GameReset rather than run inside this
                        // Update.
                        StartCoroutine(GameReset());
                        Destroy(GUIManager.instance.goalClone);
                        Destroy(GUIManager.instance.tapclone);
                        GUIManager.instance.Taptoskip = false;
                    }
                }
            }
            else
            {
                Quaternion wantedAngle = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y, target.transform.position.z) - transform.position);
                Quaternion rot = Quaternion.Slerp(transform.rotation, wantedAngle, 2 * Time.deltaTime);
                // Only the y component of the slerped rotation is taken; x, z and w come from the
                // current rotation.
                transform.rotation = new Quaternion(transform.rotation.x, rot.y, transform.rotation.z, transform.rotation.w);
                transform.Rotate(5 * Time.deltaTime * Vector3.right);
                // Ends once the target sits more than an eighth of the screen height above the
                // recorded reference: on an 800-pixel-high screen, 100 pixels.
                if (ObjectPosOnScreen.y > (centerOnScreen.y + (1f * Screen.height) / 8))
                {
                    startflag = false;
                    SwitchCamera(null, false);
                }
            }
        }
	}

	public void SwitchCamera(Transform obj, bool flag)
	{
		if (flag)
		{
            ball = obj;
			// netLength is an int, so netLength / 2 drops any remainder: a length of 7 puts each
			// edge 3 units from the target.
			leftPoint = target.position + ( netLength / 2 ) * Vector3.left;
			rightPoint = target.position + ( netLength / 2 ) * Vector3.right;
			centerOnScreen =  camera.WorldToScreenPoint(target.position);
			transform.parent.camera.enabled = false;
			camera.enabled = true;
			fwd = true;
			startflag = true;
			enabled = true;
		}
		else
		{
			// Disabling the component stops Update, while coroutines started below still run,
			// since disabling a behaviour does not stop them.
			enabled = false;
			// A score of 50 or more ends the game after a one second delay, ahead of the life
			// check and without restoring the main camera; missed is only checked for being
			// non-negative.
			if (GUIManager.instance.missed >= 0 && GUIManager.instance.score >= 50) {

				StartCoroutine(gameDelay());

				return;

			}
			if (GUIManager.instance.life == 0)
			{
				GUIManager.instance.Gameover();
				return;
			}
			
				
		    // Otherwise the ball is replaced and the parent camera takes over again, with this
		    // camera reset to the parent's local origin and field of view.
		    GenerateNewBall(ball.gameObject,Net);
			transform.parent.camera.enabled = true;
	        camera.enabled = false;
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			camera.fieldOfView = transform.parent.camera.fieldOfView;
			startflag = false;
		}
	}
	private void GenerateNewBall(GameObject currentBall, GameObject Net)
	{
		// Destroys the finished ball and net, returns the camera rig and the keeper rotation to
		// the starting values held by camerascript, then asks GameManager for a new football.
		Destroy(currentBall);
		Destroy(gm.generatedNet);
		transform.parent.transform.position = camerascript.cameraInitialPosition;
		transform.parent.transform.eulerAngles = camerascript.cameraInitialRotation;
		goalkeeper.goalKeeperPos.transform.eulerAngles = camerascript.cameraInitialRotation;
		GameManager gameManager = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
		gameManager.GenerateFootball();
	}

	/// <summary>
	/// Restores the parent camera and this camera's local pose like the end of SwitchCamera,
	/// without replacing the ball.
	/// </summary>
	public void CameraReset() {

		transform.parent.camera.enabled = true;
		camera.enabled = false;
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		camera.fieldOfView = transform.parent.camera.fieldOfView;

	}

    /// <summary>
    /// Ends the game through GUIManager after two seconds.
    /// </summary>
    IEnumerator Delay()
    {

        yield return new WaitForSeconds(2.0f);
		GUIManager.instance.Gameover();
    
    }

	IEnumerator GameReset() {

		// Waiting for the end of frame lets the tap's frame finish before the camera switch.
		yield return new WaitForEndOfFrame();
		startflag = false;
		SwitchCamera(null, false);
	}

	IEnumerator gameDelay() {

		yield return new WaitForSeconds(1.0f);
		GUIManager.instance.Gameover();

	}

}
