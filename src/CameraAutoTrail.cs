/*
 * Drifts the main camera around this object's pivot in the same random way as CameraAutoControl,
 * but for a limited time, and then reports that it is done. Start finds the camera and sets up
 * from PathTarget. Play turns the drift on, stores the callback and sets the duration to
 * PathMoveTime times its multiplier. Update steps yaw, pitch and zoom, and LateUpdate places and
 * aims the camera; both do nothing unless GlobalFunction.isUpdateCamera passes. When the duration
 * runs out, Update turns control off and invokes the callback.
 */
using UnityEngine;

[RequireComponent (typeof (CharacterController))]
public class CameraAutoTrail  : MonoBehaviour
{
	Transform mainCamera;
	// The target we are following
	public GameObject PathTarget = null;
	float targetDefaultPosY = 3.2f;
	float targetOffsetY = 0.2f;
	/// <summary>
	/// Base duration in seconds of one Play, multiplied by Play's argument.
	/// </summary>
	public float PathMoveTime = 3;

	// Rotation and zoom
	public float RotateAngleUp = 30;
	public float RotateAngleDown = 0;
	public float RotateLeftRight = 50;
	public float minDistance = 1.5f;
	public float maxDistance = 2.2f;
	/// <summary>
	/// Starting distance from camera to pivot; closer distances add extra height in LateUpdate.
	/// </summary>
	float targetInitDistance = 0;
	float targetDistance = 0;
	float currentDistance = 0;
	float distanceDamping = 5;
	float minRotatingAngleY = -80;
	float maxRotatingAngleY = 80;
	float targetInitAngle = 0;
	/// <summary>
	/// Lowest local camera height, set in Init to half a unit below the pivot.
	/// </summary>
	float cameraPosBottomLimit = 2.3f;

	MusicDemoMain m_MusicDemoMain = null;

	Vector3 SaveCameraPos;
	Quaternion SaveCameraRot;
	bool bAutoControlCamera = false;

	private enum EMoveState
	{
		MOVE_STATE_NONE,
		MOVE_STATE_MIN,
		MOVE_STATE_MAX,
	};
	EMoveState horizonState = EMoveState.MOVE_STATE_NONE;
	float horizonDelta = 1;
	bool horizonMinus = true;

	EMoveState verizonState = EMoveState.MOVE_STATE_NONE;
	float verizonDelta = 0;
	bool verizonMinus = true;

	bool bZoomIn = false;
	EMoveState ZoomState = EMoveState.MOVE_STATE_NONE;

	float fEffectTime = 1;
	/// <summary>
	/// Zoom floor, which here is always reset to minDistance.
	/// </summary>
	float UsedMinDistance = 0;

    /// <summary>
    /// While positive, the drift and its duration are frozen; only LateUpdate counts it down.
    /// </summary>
    float OutsideControlTime = -1;

	public delegate void MoveCameraCallback();
	/// <summary>
	/// Invoked once when the drift duration has run out.
	/// </summary>
	MoveCameraCallback MoveEndCallback = null;

	/// <summary>
	/// Seconds of drift left, counted down in Update.
	/// </summary>
	float m_PathMoveTime = 0;

	void Start() {
		GameObject gameObjLogic = GameObject.Find("/CommonScript/GameLogic");
		if(null != gameObjLogic) {
			m_MusicDemoMain = gameObjLogic.GetComponent<MusicDemoMain>();
		}
		Init(PathTarget.transform);
	}

	/// <summary>
	/// Invokes the callback stored by Play.
	/// </summary>
	public void OnMoveEnd() {
		MoveEndCallback();
	}

	/// <summary>
	/// Saves the camera pose, moves the pivot onto the target and derives the start distance,
	/// height offset, floor height and base yaw.
	/// </summary>
	public void Init(Transform CamTarget) {
		GameObject gameObject = GameObject.Find("/MainCamera");
		if(null != gameObject) {
			mainCamera = gameObject.transform;
		}
		if(null != mainCamera) {
			SaveCameraPos= mainCamera.transform.localPosition;
			SaveCameraRot = mainCamera.transform.localRotation;
		}

		// Init default params
		transform.localPosition = CamTarget.localPosition;
		transform.localRotation = CamTarget.localRotation;

		targetInitDistance = Vector3.Distance(mainCamera.localPosition, transform.localPosition);
		targetDistance = targetInitDistance;
		currentDistance = targetInitDistance;

		// Example: the camera at y 4.5 and the pivot at y 1.3 give a height offset of 3.2 and a
		// floor of 0.8.
		targetDefaultPosY = mainCamera.localPosition.y - transform.localPosition.y ;
		cameraPosBottomLimit = transform.localPosition.y - 0.5f;

		transform.localRotation = mainCamera.localRotation;
		
		targetInitAngle = CamTarget.eulerAngles.y + 180;
		if(targetInitAngle > 360)
			targetInitAngle -= 360;
		minRotatingAngleY = -RotateLeftRight;
		maxRotatingAngleY = RotateLeftRight;
	}

	/// <summary>
	/// Example: PathMoveTime 3 with a multiplier of 0.5 gives 1.5 seconds of drift.
	/// </summary>
	public void Play(float fTimeMulti, MoveCameraCallback callback) {
		EnableAutoControl(true);

		MoveEndCallback = callback;
		m_PathMoveTime = PathMoveTime * fTimeMulti;
	}

	void Update ()
	{
		// When this check fails, the duration does not count down either.
		if(!GlobalFunction.isUpdateCamera())
			return;

        if(!bAutoControlCamera)
            return;
        // 外部摄像机控制类操作
        if(OutsideControlTime > 0)
            return;

		// Sets the flag directly instead of calling EnableAutoControl, so the camera stays where
		// the drift left it rather than going back to the saved pose.
		if(m_PathMoveTime <= 0) {
			bAutoControlCamera = false;
			OnMoveEnd();
			return;
		}


		bool isEffectStart = false;

		fEffectTime -= Time.deltaTime;
		if(fEffectTime < 0) {
			// Next interval is 1.0 to 2.9 seconds, because the int upper bound is excluded.
			fEffectTime = Random.Range(10, 30) * 0.1f;

			isEffectStart = true;
		}
		m_PathMoveTime -= Time.deltaTime;

		UsedMinDistance = minDistance;

		HorizonMove(isEffectStart);
		VerizonMove(isEffectStart);
		AutoZoom(isEffectStart);
	}

	/// <summary>
	/// Passing false puts back the pose saved by Init.
	/// </summary>
	public void EnableAutoControl(bool bAuto) {
		bAutoControlCamera = bAuto;
		if(!bAutoControlCamera && null != mainCamera) {
			mainCamera.localPosition = SaveCameraPos;
			mainCamera.localRotation = SaveCameraRot;
		}
	}

	public void SetOutsideControlTime(float fTime) {
		// Keeps whichever is larger, the new pause or the time left.
		if(fTime> OutsideControlTime)
			OutsideControlTime = fTime;
	}

	/// <summary>
	/// Turns away from a limit just reached, otherwise picks a random direction; yaw then changes
	/// 30 degrees per second within plus or minus RotateLeftRight of targetInitAngle.
	/// </summary>
	void HorizonMove(bool bInitState) {
		if(bInitState) {
			if(horizonState == EMoveState.MOVE_STATE_MIN) {
				horizonState = EMoveState.MOVE_STATE_NONE;
				horizonMinus = false;
			}
			else if(horizonState == EMoveState.MOVE_STATE_MAX) {
				horizonState = EMoveState.MOVE_STATE_NONE;
				horizonMinus = true;
			}
			else {
				horizonMinus = (Random.Range(0, 2) == 0) ? false : true;
			}
		}
		
		if(horizonMinus) {
			horizonDelta -= 30 * Time.deltaTime;
		}
		else {
			horizonDelta += 30 * Time.deltaTime;
		}

		if(horizonDelta < minRotatingAngleY) {
			horizonDelta = minRotatingAngleY;
			horizonState = EMoveState.MOVE_STATE_MIN;
		}
		else if(horizonDelta > maxRotatingAngleY) {
			horizonDelta = maxRotatingAngleY;
			horizonState = EMoveState.MOVE_STATE_MAX;
		}
		Vector3 angle = transform.eulerAngles;
		angle.y = targetInitAngle + horizonDelta;
		transform.eulerAngles = Vector3.zero;
		// Rotating from zero sets the yaw absolutely.
		transform.Rotate(angle);
	}

	/// <summary>
	/// Pitch changes 6 degrees per second, clamped to RotateAngleDown through RotateAngleUp.
	/// </summary>
	void VerizonMove(bool bInitState) {
		if(bInitState) {
			if(verizonState == EMoveState.MOVE_STATE_MIN) {
				verizonState = EMoveState.MOVE_STATE_NONE;
				verizonMinus = false;
			}
			else if(verizonState == EMoveState.MOVE_STATE_MAX) {
				verizonState = EMoveState.MOVE_STATE_NONE;
				verizonMinus = true;
			}
			else {
				verizonMinus = (Random.Range(0, 2) == 0) ? false : true;
			}
		}
		
		if(verizonMinus) {
			verizonDelta -= 6 * Time.deltaTime;
		}
		else {
			verizonDelta += 6 * Time.deltaTime;
		}
		if(verizonDelta < RotateAngleDown) {
			verizonDelta = RotateAngleDown;
			verizonState = EMoveState.MOVE_STATE_MIN;
		}
		else if(verizonDelta > RotateAngleUp) {
			verizonDelta = RotateAngleUp;
			verizonState = EMoveState.MOVE_STATE_MAX;
		}
		
		Vector3 angle = transform.eulerAngles;
		angle.x = verizonDelta;
		transform.eulerAngles = Vector3.zero;
		transform.Rotate(angle);
		
	}
	
	/// <summary>
	/// The zoom goal changes 0.8 units per second within minDistance through maxDistance; the clamp
	/// records which limit was hit, for the next reversal.
	/// </summary>
	void AutoZoom(bool bInitState) {
		if(bInitState) {
			if(ZoomState == EMoveState.MOVE_STATE_MIN) {
				ZoomState = EMoveState.MOVE_STATE_NONE;
				bZoomIn = false;
			}
			else if(ZoomState == EMoveState.MOVE_STATE_MAX) {
				ZoomState = EMoveState.MOVE_STATE_NONE;
				bZoomIn = true;
			}
			else {
				bZoomIn = (Random.Range(0, 2) == 0) ? false : true;
			}
		}
		
		if(bZoomIn) {
			targetDistance -= 0.8f * Time.deltaTime;
		}
		else {
			targetDistance += 0.8f * Time.deltaTime;
		}
		if(targetDistance < UsedMinDistance)
		{
			targetDistance = UsedMinDistance;
			ZoomState = EMoveState.MOVE_STATE_MIN;
		}
		else if(targetDistance > maxDistance)
		{
			targetDistance = maxDistance;
			ZoomState = EMoveState.MOVE_STATE_MAX;
		}
	}

	/// <summary>
	/// Raises the pivot's local position by the height offset, pulls it back along the pivot's
	/// forward axis by the eased distance, keeps it above the floor and aims at the pivot.
	/// </summary>
	void LateUpdate () 
	{
		if(!GlobalFunction.isUpdateCamera())
			return;

		if(!bAutoControlCamera || null == mainCamera)           
			return;

        // 外部摄像机控制类操作
        if(OutsideControlTime > 0)
        {
            OutsideControlTime -= Time.deltaTime;
            return;
        }

		if( targetDistance != currentDistance && targetDistance != 0)
        {
			currentDistance = Mathf.Lerp(currentDistance, targetDistance, distanceDamping * Time.deltaTime);
		}
		Vector3 localPos = transform.localPosition;
		
		if(currentDistance < targetInitDistance) {
			// Example: start 2.2, floor 1.5 and current 1.85 add 0.2 * 0.35 / 0.7 = 0.1 extra
			// height.
			localPos.y += targetDefaultPosY + targetOffsetY * (targetInitDistance - currentDistance) / (targetInitDistance - UsedMinDistance);
		}
		else {
			localPos.y += targetDefaultPosY;
		}
		mainCamera.localPosition = localPos;
		
		// Keep a distance off the player / Position the camera
		mainCamera.localPosition -= transform.localRotation * Vector3.forward * currentDistance;
		
		// Limit camera to minimal height above the ground
		if (mainCamera.localPosition.y < cameraPosBottomLimit) {
			mainCamera.localPosition = new Vector3(mainCamera.localPosition.x, cameraPosBottomLimit, mainCamera.localPosition.z);
		}
		
		mainCamera.LookAt(transform);
	}
	/// <summary>
	/// Stops iTween motion on the camera object.
	/// </summary>
	public void StopCameraMove() {
		iTween.Stop(mainCamera.gameObject);
	}
}
