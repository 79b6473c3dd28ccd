/*
 * Applies the launch force to the ball and then bends its flight sideways. FlickHandler calls
 * AddForce once per shot and SetLateralVelocity on each swing frame. AddForce moves
 * meFlickItemState to flicked, and only in that state does FixedUpdate blend in the requested
 * lateral velocity and add it to the body's x velocity. The first collision after the flick stops
 * this bending, and AddForce also sets the up, down and ChangeBall page animations to outgoing.
 */
using UnityEngine;

public class FlickItemHandler : MonoBehaviour {
    [SerializeField]
    public Vector3 _posForFlick;

    [SerializeField]
    public ResolutionHelper _resHelper;
    private eFLICK_ITEM_STATE meFlickItemState;

	/// <summary>
	/// Divisor for the requested lateral velocity in FixedUpdate, so larger values give a weaker
	/// curve.
	/// </summary>
	public int swingIndex;

    public float _fMaxLateralVelocity = 30;

    private Vector3 mvLateralVelToSet = Vector3.zero;
    private Vector3 mvLateralVelocity = Vector3.zero;
    private bool mbUpdateLateralVelocity = true;

    private float mfTimeForPos = 1.0f;

    void Start() {
        meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
        transform.RotateAround(new Vector3(1, 0, 0), -50);

        GameObject tempObject = GameObject.Find("Football");
        if (tempObject != null) {
            _posForFlick = tempObject.transform.position;
        }
    } 


    void Awake() {
    }

    /// <summary>
    /// Scales the force by 0.5 + 0.3 * |position| / 35, so a ball 35 units from the world origin
    /// gets 0.8 of it and a ball at the origin gets 0.5. Only the first call pushes the ball; once
    /// it is flicked, later calls just set the animations again.
    /// </summary>
    public void AddForce(Vector3 force) {
		GameObject.Find ("up").GetComponent<PageAnimation>().outgoing = true;
		GameObject.Find ("down").GetComponent<PageAnimation>().outgoing = true;
		GameObject.Find ("up").GetComponent<PageAnimation>().incoming = false;
		GameObject.Find ("down").GetComponent<PageAnimation>().incoming = false;
		
		GameObject changeBall = GameObject.Find ("ChangeBall");
		changeBall.GetComponent<PageAnimation>().outgoing = true;
		changeBall.GetComponent<PageAnimation>().incoming = false;

		float zForce = transform.position.magnitude / 35;
		force *= 0.5f + zForce * 0.3f;
        switch (meFlickItemState) {
            case eFLICK_ITEM_STATE.comingToFlickPos:
                rigidbody.AddForce(force);
                break;

            case eFLICK_ITEM_STATE.readyForFlick:
                rigidbody.AddForce(force);
                break;

            case eFLICK_ITEM_STATE.flicked:
                break;

        }
        meFlickItemState = eFLICK_ITEM_STATE.flicked;
    }

    Vector3 GetAxisOfRotation() {
        if (collider.GetType() == typeof(BoxCollider)) {
            return new Vector3(0, 1, 0);
        } else if (collider.GetType() == typeof(SphereCollider)) {
            return new Vector3(0, 0, 1);
        } else {
            return new Vector3(0, 0, 1);
        }
    }

    public Vector3 getLateralVelocity() {
        return mvLateralVelocity;
    }

    public void SetLateralVelocity(Vector3 lateralVelocity) {
        // Only stores the target, and FixedUpdate applies it on the next physics step.
        mvLateralVelToSet = lateralVelocity;
    }

    public void UpdateLateralVelWithTouch(Vector2 touchPos) {
    }

    /// <summary>
    /// Nothing here sets mbUpdateLateralVelocity back to true, so curving stops for good after the
    /// first hit in flight.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        if (meFlickItemState == eFLICK_ITEM_STATE.flicked) {
            mbUpdateLateralVelocity = false;
        }
    }

    void FixedUpdate() {
        if (meFlickItemState != eFLICK_ITEM_STATE.flicked || !mbUpdateLateralVelocity) {
            return;
        }

        Vector3 newVelocity = rigidbody.velocity;

        // A target of magnitude 1 or less leaves the current lateral velocity unchanged. Otherwise
        // the current value moves halfway toward the target each step, so from 0 toward 10 with
        // swingIndex 1 it becomes 5, then 7.5.
        if (mvLateralVelToSet.magnitude > 1) {
			mvLateralVelocity = Vector3.Lerp (mvLateralVelocity, mvLateralVelToSet / swingIndex, 0.5f);
        }

        // The lateral value acts as an acceleration: at 5 with a 0.02 s step, the x velocity rises
        // by 0.1 per step.
        newVelocity.x += mvLateralVelocity.x * Time.fixedDeltaTime;
        rigidbody.velocity = newVelocity;
    }

    void Update() {
        switch (meFlickItemState) {
            case eFLICK_ITEM_STATE.comingToFlickPos:
                float dist = new Vector3(transform.position.x - _posForFlick.x, transform.position.y - transform.position.y, transform.position.z - _posForFlick.z).magnitude;

                mfTimeForPos -= Time.deltaTime;
                if (mfTimeForPos < 0.0f) {
                    transform.position = _posForFlick;
                    meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
                }
                if (dist < 0.1f) {
                    meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
                    
                }
                break;

            case eFLICK_ITEM_STATE.readyForFlick:
                break;

            case eFLICK_ITEM_STATE.flicked:
                break;

        }
    }



}
