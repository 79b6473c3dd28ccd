/*
 * Turns a press, drag and release on the ball into a launch force, then steers the flying ball
 * sideways from later drags. Update runs a state machine on meFlickStatus: Idle waits for a press
 * near the ball's screen position, CapturingInput measures the drag and launches, and
 * CapturingSwing feeds horizontal pointer offsets to FlickItemHandler. A launch takes the drag
 * vector through GetAngle for direction and GetSpeed for magnitude, shapes the result per
 * ballIndex, and ends in FlickItemHandler.AddForce. Mouse input and iPhone input take separate
 * branches with different thresholds, and Start chooses between them once.
 */
using UnityEngine;
using System;

/// <summary>
/// Reads a swipe on the ball and turns it into a shot, then turns later sideways drags into curve.
/// It steps through eFLICK_STATUS once per frame in Update, so no press or release is missed.
/// </summary>
public class FlickHandler : MonoBehaviour {
	/// <summary>
	/// Half-width in screen pixels of the area around the ball's screen point that accepts a press.
	/// The area has no lower edge, so a press anywhere below the ball within that width also
	/// counts.
	/// </summary>
	public int detectionRange;
	/// <summary>
	/// Seconds since the accepted press. It is reset on each such press, drives the timeout launch,
	/// divides the swipe length in GetSpeed, and keeps running after launch to delay swing
	/// handling.
	/// </summary>
	private float mfFlickTime;
	public Vector3 mvWorldAngle;
	private Vector3 mvTouchStart;
	private Vector3 mvTouchMove;
	private Vector3 mvTouchEnd;
	/// <summary>
	/// Set while the vertical drag from the press is at least _iComfortZone, and cleared after a
	/// launch or a swipe that is too short.
	/// </summary>
	private bool mbValidFlickFound;
	public eFLICK_STATUS meFlickStatus;
    /// <summary>
    /// Pointer position from the previous swing frame, which starts at the release point.
    /// </summary>
    private Vector2 mvPrevTouchPos;

    [SerializeField]
    public ResolutionHelper _resHelper;
    public GuiEventManager _guiEventManager;

    [SerializeField]
    public GameObject _flickItemGO;

    [SerializeField]
    public float _fMaxTimeOfFlick = .2f;

    [SerializeField]
    public bool _bFlickEnable;

    [SerializeField]
    public eFLICK_TYPE _eFlickType;

    /// <summary>
    /// Minimum drag in pixels. Vertical motion below it marks the flick invalid, and the total
    /// swipe length must exceed it before a launch.
    /// </summary>
    [SerializeField]
    public int _iComfortZone;

    [SerializeField]
    public Vector3 _targetAreaForSlowMotion;

    [SerializeField]
    public bool _bEnableSlowMotion = true;

    [SerializeField]
    public float _fSlowMotionPlayTime = 2;

    [SerializeField]
    public float _distForSlowMotion = 1;

    private bool mbPlayingSlowMotion;
    private float mfSlowMotionPlayedTime;

	public static FlickHandler instance;

	public Goalkeeper goalkeeper;
	public GameObject trailObject;

	private bool iosDevice;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Gates the mouse branch of HandleCapturingInput. It turns false after the first valid flick
	/// releases or times out, and that branch then does nothing until something sets it true again.
	/// </summary>
	public bool gamestart = true;
	private Vector3 startPoint;
	private Vector3 endPoint;
	private Vector3 worldinilPos;
	private Vector3 worldfinalPos;

	public Balltype balltype;
	public int ballIndex;
	private TextureScrpt textureScript;
	public GameObject tutorial;
	private GUIManager guiManager;

	/// <summary>
	/// Caches scene objects by name and tag, publishes this component as instance, and picks the
	/// input branch: iPhone uses the touch path of HandleCapturingInput, and every other platform
	/// uses the mouse path.
	/// </summary>
	void Start () {
		textureScript = GameObject.Find("Tutorial").GetComponent("TextureScrpt") as TextureScrpt;
		instance = this;
		mbValidFlickFound = false;
		Application.targetFrameRate = 60;

		goalkeeper = GameObject.FindGameObjectWithTag ("goalkeeper").GetComponent ("Goalkeeper") as Goalkeeper;

		iosDevice = Application.platform == RuntimePlatform.IPhonePlayer;

		guiManager = GameObject.Find ("GameController").GetComponent ("GUIManager") as GUIManager;
	}

    void Awake() {
    }

    private void RepositionBall() {
        _flickItemGO.transform.position = Vector3.zero;
        _flickItemGO.rigidbody.velocity = Vector3.zero;
        _flickItemGO.rigidbody.angularVelocity = Vector3.zero;

        mfSlowMotionPlayedTime = 0;
    }

    private float swipeDist;

	/// <summary>
	/// Projects the release point, raised by 100 or 200 pixels, into world space at a fixed depth
	/// derived from the near clip plane, and stores it in mvWorldAngle as the shot direction. Only
	/// Throw normalizes the result, and a flick type with no case keeps the previous value.
	/// </summary>
	private void GetAngle() {
		switch (_eFlickType) {
		case eFLICK_TYPE.Loop:
			mvWorldAngle = camera.ScreenToWorldPoint (new Vector3 (_resHelper.getRelX (mvTouchEnd.x), _resHelper.getRelX (mvTouchEnd.y + 200), (camera.nearClipPlane - 100) * 1.8f));
			break;
		case eFLICK_TYPE.ShootInADirection:
			mvWorldAngle = camera.ScreenToWorldPoint (new Vector3 (mvTouchEnd.x, mvTouchEnd.y + 100, (camera.nearClipPlane - 100) * 1.8f));
			break;
		case eFLICK_TYPE.Throw:
			mvWorldAngle = camera.ScreenToWorldPoint (new Vector3 (mvTouchEnd.x, _resHelper.getRelX (mvTouchEnd.y), (camera.nearClipPlane - 100)));
			mvWorldAngle.Normalize ();
			break;
		}

	}

	/// <summary>
	/// Speed is swipe length divided by flick time, scaled per type and then negated. For Loop, 400
	/// px in 0.1 s gives 4000 / 2000 = 2, returned as -2. For Throw, 4000 / 2 = 2000 is clamped to
	/// 800 and returned as -800. ShootInADirection has no case here and returns zero.
	/// </summary>
	private float GetSpeed(float swipeDist)
	{
		float val = 0;
		switch (_eFlickType) {
		case eFLICK_TYPE.Loop:
			val = swipeDist / mfFlickTime;
			val /= 2000;
			break;
		case eFLICK_TYPE.Throw:
			val = swipeDist / mfFlickTime;
			val /= 2.0f;
			if (val > 800)
			{
				val = 800;
			}
			break;
		}
		val *= -1;
		return val;
	}

	/// <summary>
	/// Runs each frame while in CapturingInput. It reads the drag from mvTouchStart and validates
	/// it, and on release or timeout it builds the launch force, hands it to the ball, switches the
	/// camera to follow the ball and moves to CapturingSwing.
	/// </summary>
	private void HandleCapturingInput() {
		if(!iosDevice) {
			if (gamestart == true) {
				mvTouchMove = Input.mousePosition;
				Vector2 touchDelta = new Vector2 (mvTouchMove.x - mvTouchStart.x, mvTouchMove.y - mvTouchStart.y);
				// A drag that goes below the start point is ignored for this frame, and unlike in
				// the touch branch the state stays CapturingInput.
				if (touchDelta.y < 0) {
					return;
				}
				if (Input.GetMouseButton (0)) {
					if (Mathf.Abs (mvTouchMove.y - mvTouchStart.y) < _iComfortZone) {
						mbValidFlickFound = false;
					} else {
						mbValidFlickFound = true;
					}

					mfFlickTime += Time.deltaTime;
				}
				
				if (mbValidFlickFound) {
					if (Input.GetMouseButtonUp (0) || mfFlickTime > _fMaxTimeOfFlick) {
						_flickItemGO = GameObject.Find ("Football");
						if (_flickItemGO == null) {
							return;
						}
						
						Vector2 swipeVector = new Vector2 (mvTouchMove.x - mvTouchStart.x, mvTouchMove.y - mvTouchStart.y);
						float swipeDist = swipeVector.magnitude;
						if (swipeDist < _iComfortZone) {
							mbValidFlickFound = false;
						}
						if (mbValidFlickFound && swipeDist > _iComfortZone) {
							GameObject.Find ("GUI Manager").GetComponent<GuiEventManager> ().isPause = false;
							mvTouchEnd = mvTouchMove;
							GetAngle ();
							
							float speed = GetSpeed (swipeDist);
							float lateralVelocity = -1200.0f;
							// Remaps the projected height into a narrow launch band. A height of
							// 0.1 becomes -0.28 + 0.06 = -0.22, which the next checks lift to -0.2
							// for swipes over 300 px or to -0.173 for shorter ones.
							mvWorldAngle.y = -0.28f + mvWorldAngle.y * 0.6f;

							if( swipeDist > 300 && mvWorldAngle.y < -0.176f ) {
								mvWorldAngle.y = -0.2f;
							}

							if (mvWorldAngle.y < -0.176f &&  swipeDist < 300) {
								mvWorldAngle.y = -0.173f;
							}
							
							// Each ball index sets its texture and mixes the base of -1200 with a
							// multiple of the negative speed, so Loop speed -2 with ball 0 gives
							// -1200 + 2 * -2 = -1204. Ball 2 also sets swingIndex to 1, and ball 3
							// fixes the height at -0.16. Any other index keeps the unmixed speed.
							switch (ballIndex) {
							case 0:
								_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
								speed = lateralVelocity + 2f * speed;
								break;
							case 1:
								_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
								speed = lateralVelocity + 3.5f * speed;
								break;
							case 2:
								_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
								speed = lateralVelocity + 2f * speed;
								_flickItemGO.GetComponent<FlickItemHandler> ().swingIndex = 1;
								break;
							case 3:
								_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
								speed = lateralVelocity + 1.2f * speed;
								mvWorldAngle.y = -0.16f;

								if( swipeDist > 300 && mvWorldAngle.y < -0.17 ) {
									mvWorldAngle.y = -0.2f;
								}
								break;
							}
							
							
							// The horizontal and depth parts scale with speed, while the height
							// uses a fixed factor, so a height of -0.2 gives -0.2 * -2130 = 426
							// upward.
							Vector3 force = new Vector3 (mvWorldAngle.x * speed, mvWorldAngle.y * -2130, mvWorldAngle.z * speed);
							textureScript.enabled = false;
							tutorial.guiTexture.enabled = false;
							SoundManager.instance.Ballkicking ();
							_flickItemGO.GetComponent<FlickItemHandler> ().AddForce (force);
							
							guiManager.practiceShot++;
							
							_flickItemGO.name = "Football";
							
							GameObject myCameraT = GameObject.FindWithTag ("Camera");
							
							CameraScript gameCamera = myCameraT.transform.GetComponent<CameraScript> ();
							gameCamera.SwitchCamera (_flickItemGO.transform, true);

							// Vector3.Cross(up, forward) is the world x axis, so the ball is spun
							// around x.
							Vector3 tvTorque = Vector3.Cross (Vector3.up, Vector3.forward);
							_flickItemGO.rigidbody.AddTorque (tvTorque * 2000, ForceMode.Force);

							mfSlowMotionPlayedTime = 0;
							
							meFlickStatus = eFLICK_STATUS.CapturingSwing;
							// Swing offsets are measured from the release point, so the previous
							// position starts there.
							mvPrevTouchPos = mvTouchEnd;
							goalkeeper.dy = swipeDist;
							mbValidFlickFound = false;
						}
						gamestart = false;
					}
				}
			}
		} else {
			// The touch branch works the same way with these differences: it returns to Idle on a
			// downward drag, on a touch whose x is below 225 pixels, and when a press ends without
			// a valid flick. It also uses 500 px thresholds and a -2100 height factor, and it
			// ignores gamestart.
			if(Input.touchCount == 1) {
				Vector3 touchMove = Input.mousePosition;
				Vector2 touchDelta = new Vector2 (touchMove.x - mvTouchStart.x, touchMove.y - mvTouchStart.y);
				if (touchDelta.y < 0) {
					meFlickStatus = eFLICK_STATUS.Ildle;
					mbValidFlickFound = false;
					return;
				}

				if (touchMove.x < 10 || touchMove.x < 225) {
					meFlickStatus = eFLICK_STATUS.Ildle;
					mbValidFlickFound = false;
					return;
				}

				if (Input.GetMouseButton (0)) {
					if (Mathf.Abs (touchMove.y - mvTouchStart.y) < _iComfortZone) {
						mbValidFlickFound = false;
					} else {
						mbValidFlickFound = true;
					}
					
					mfFlickTime += Time.deltaTime;
				}

				if(!mbValidFlickFound && !Input.GetMouseButton (0)) {
					meFlickStatus = eFLICK_STATUS.Ildle;
					return;
				}
				
				// A timeout alone enters this block, but a launch still needs a valid flick, so a
				// short swipe that times out does nothing and the state stays CapturingInput.
				if ((mbValidFlickFound && Input.GetMouseButtonUp (0)) || mfFlickTime > _fMaxTimeOfFlick) {
					_flickItemGO = GameObject.Find ("Football");
					
					if (_flickItemGO == null) {
						return;
					}
					
					Vector2 swipeVector = new Vector2 (touchMove.x - mvTouchStart.x, touchMove.y - mvTouchStart.y);
					float swipeDist = swipeVector.magnitude;
					if (swipeDist < _iComfortZone) {
						mbValidFlickFound = false;
					}
					if (mbValidFlickFound && swipeDist > _iComfortZone) {
						mvTouchEnd = touchMove;
						GetAngle ();
						
						float speed = GetSpeed (swipeDist);
						float lateralVelocity = -1200.0f;
						mvWorldAngle.y = -0.28f + mvWorldAngle.y * 0.6f;
						

						if( swipeDist > 500 && mvWorldAngle.y < -0.176f ) {
							mvWorldAngle.y = -0.2f;
						}
						if (mvWorldAngle.y < -0.176f && swipeDist < 500 ) {
							mvWorldAngle.y = -0.165f;
						}
						
						switch (ballIndex) {
						case 0:
							_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
							speed = lateralVelocity + 2f * speed;
							break;
						case 1:
							_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
							speed = lateralVelocity + 3.5f * speed;
							break;
						case 2:
							_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
							speed = lateralVelocity + 2f * speed;
							_flickItemGO.GetComponent<FlickItemHandler> ().swingIndex = 1;
							break;
						case 3:
							_flickItemGO.renderer.material.SetTexture ("_MainTex", GameManager.instance.ballsTexture [ballIndex]);
							speed = lateralVelocity + 1.2f * speed;
							mvWorldAngle.y = -0.16f;

							if( swipeDist > 300 && mvWorldAngle.y < -0.17 ) {
								mvWorldAngle.y = -0.2f;
							}
							break;
						}
						
						
						Vector3 force = new Vector3 (mvWorldAngle.x * speed, mvWorldAngle.y * -2100, mvWorldAngle.z * speed);
						textureScript.enabled = false;
						tutorial.guiTexture.enabled = false;
						SoundManager.instance.Ballkicking ();
						_flickItemGO.GetComponent<FlickItemHandler> ().AddForce (force);
						
						guiManager.practiceShot++;
						
						_flickItemGO.name = "Football";
						
						// In this branch the following camera is the child named Camera of the
						// MainCamera-tagged object, not the object tagged Camera.
						GameObject myCameraT = GameObject.FindWithTag ("MainCamera").transform.FindChild ("Camera").gameObject;
						
						CameraScript gameCamera = myCameraT.transform.GetComponent<CameraScript> ();
						gameCamera.SwitchCamera (_flickItemGO.transform, true);

						Vector3 tvTorque = Vector3.Cross (Vector3.up, Vector3.forward);
						_flickItemGO.rigidbody.AddTorque (tvTorque * 2000, ForceMode.Force);
						
						mfSlowMotionPlayedTime = 0;
						
						meFlickStatus = eFLICK_STATUS.CapturingSwing;
						mvPrevTouchPos = mvTouchEnd;
						goalkeeper.dy = swipeDist;
						mbValidFlickFound = false;
					}
				}
			}

			if(Input.touchCount > 1) {
				return;
			}

		}
	}

	void OnGUI() {
	}

	/// <summary>
	/// While the pointer is held after launch, turns its horizontal offset from the release point
	/// into a lateral velocity for FlickItemHandler. It uses the larger of this frame's offset and
	/// the previous frame's. On a 1000 px wide screen with the release at x 500, moving from 800
	/// back to 700 still sends (800 - 500) / 1000 * 35 = 10.5.
	/// </summary>
	private void HandleCapturingSwing() {
		if (_flickItemGO == null) {
			return;
		}
		
		if (!Input.GetMouseButton (0)) {
			return;
		}
		Vector3 mousePos = Input.mousePosition;
		float prevDist = Mathf.Abs(mvPrevTouchPos.x - mvTouchEnd.x);
		float dist = Mathf.Abs(mousePos.x - mvTouchEnd.x);

		if (prevDist < dist) {
			mvPrevTouchPos = mousePos;
		}

		float lateralVel = (mvPrevTouchPos.x - mvTouchEnd.x) / Screen.width * 35.0f;
		Vector3 lateralVelocity = new Vector3 (lateralVel, 0, 0);
		_flickItemGO.GetComponent<FlickItemHandler> ().SetLateralVelocity (lateralVelocity);
		// Stored after use, so the next frame compares against this frame's raw position.
		mvPrevTouchPos = mousePos;
	}

	public void setStatus(eFLICK_STATUS status) {
		meFlickStatus = status;
	}

	/// <summary>
	/// Records the press start before any gate, so HandleCapturingInput always measures from the
	/// latest press. It then stops if the GuiEventManager camera is off or flicking is disabled,
	/// and otherwise dispatches on meFlickStatus.
	/// </summary>
	void Update() {
		if (_flickItemGO == null) {
			return;
		}
        
		if (Input.GetMouseButtonDown(0)) {
			mvTouchStart = Input.mousePosition;
		}

		if(!GuiEventManager.instance.cam.enabled) {
			return;
		}

        if (_bFlickEnable == false) {
            return;
        }

		if (meFlickStatus == eFLICK_STATUS.Ildle) {
			Vector3 mousePos = Input.mousePosition;
			Vector3 screenPointBallPos = Camera.main.WorldToScreenPoint(_flickItemGO.transform.position);
			float mouseX = Input.mousePosition.x;
			float mouseY = Input.mousePosition.y;
			if (Input.GetMouseButtonDown(0) && mouseX < screenPointBallPos.x + detectionRange && mouseX > screenPointBallPos.x - detectionRange && mouseY < screenPointBallPos.y + detectionRange) {
				Debug.Log("Idle mode");
				mvTouchStart = mousePos;
				mvTouchMove = mousePos;
				// Restarting the timer here makes both the timeout and the speed calculation count
				// from this press.
				mfFlickTime = 0;
		
				meFlickStatus = eFLICK_STATUS.CapturingInput;
			}
		}
		else if (meFlickStatus == eFLICK_STATUS.CapturingInput) {
			HandleCapturingInput ();
		}
		else if (meFlickStatus == eFLICK_STATUS.CapturingSwing) {
			// The timer is not reset at launch, so swing control starts once the total time since
			// the press exceeds 0.1 s. After a timed-out launch this can be right away.
			mfFlickTime += Time.deltaTime;
			if (mfFlickTime > 0.1f) {
				HandleCapturingSwing ();
			}
		}
		else if (meFlickStatus == eFLICK_STATUS.Flicked) {
			// Flicked only passes on to WaitingForFlickItem, which does nothing here, so leaving
			// that state needs setStatus.
			meFlickStatus = eFLICK_STATUS.WaitingForFlickItem;
		}
		else if (meFlickStatus == eFLICK_STATUS.WaitingForFlickItem) {
		}
	}

    private void HandleSlowMotionEffect() {
        if (mfSlowMotionPlayedTime > -1 && !mbPlayingSlowMotion && _bEnableSlowMotion == true && _flickItemGO != null) {
            Vector3 ballPos = _flickItemGO.transform.position;
            float dist = new Vector3(ballPos.x - _targetAreaForSlowMotion.x, ballPos.y - _targetAreaForSlowMotion.y, ballPos.z - _targetAreaForSlowMotion.z).magnitude;
            
            if (dist < _distForSlowMotion) {
                Time.timeScale = 0.4f;
                Time.fixedDeltaTime = 0.005f;
                mbPlayingSlowMotion = true;
                mfSlowMotionPlayedTime = 0;
            }
        }
        if (mbPlayingSlowMotion == true) {
            mfSlowMotionPlayedTime += Time.deltaTime;
            if (mfSlowMotionPlayedTime > _fSlowMotionPlayTime) {
                Time.timeScale = 1;
                Time.fixedDeltaTime = 0.0166666666f;
                mfSlowMotionPlayedTime = -100;
                mbPlayingSlowMotion = false;
            }
        }
    }
}
