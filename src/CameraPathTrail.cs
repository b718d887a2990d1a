/*
 * Plays a path with iTween on a helper object and copies the helper's motion onto the object being
 * driven. In camera mode the helpers are CameraParent and CameraParent2 and the driven object is
 * MainCamera; in target mode they are TargetParent and TargetParent2 and the driven object is this
 * one. Play builds the tween, pauses CameraAutoControl in camera mode and registers with
 * CameraPathTrailMgr. Update starts a tween held back behind a first-node rotation and smooths a
 * followed player's root bone. UpdateManually writes the helper position plus player offsets onto
 * the driven object, and iTween calls OnMoveEnd when the path completes.
 */
using System.Collections;
using UnityEngine;

public class CameraPathTrail : MonoBehaviour
{
	public delegate void MoveCameraCallback();

	public enum ETrailType
	{
		ETrail_Camera,
		ETrail_Target,
	};

	public ETrailType		TrailObjType = ETrailType.ETrail_Camera;

	public iTween.EaseType	PathMoveType = iTween.EaseType.linear;
	/// <summary>
	/// Base duration in seconds, which Play scales and then shortens by 0.1.
	/// </summary>
	public float			PathMoveTime = -1;
	public bool				SmoothToFirstNode = false;

	public bool				OrientToPath = false;
	public bool				RotateToFirstNode = false;
	public float			RotateFirstNodeTime = 0.1f;

	/// <summary>
	/// When set, UpdateManually moves the second helper onto it, and the tween uses that helper as
	/// its look target.
	/// </summary>
	public Transform		LookTarget = null;
	public Vector3[]		ManualNodes;
	public Transform[]		PathObjects;

	/// <summary>
	/// Object whose pose UpdateManually writes: the scene's MainCamera or this object, chosen by
	/// TrailObjType.
	/// </summary>
	GameObject				MainCamera = null;
	float					m_PlayTime = 0;

	CameraAutoControl		CameraControlScript = null;

	MoveCameraCallback		MoveEndCallback = null;

	/// Wait path playing
	float					m_fWaitMovePathTime = 0;
	/// <summary>
	/// Tween held back while the helper turns to the first node; Update starts it once the wait
	/// runs out.
	/// </summary>
	Hashtable				m_WaitMovePathHash = null;
	GameObject				m_WaitMovePathObj = null;

	/// Add player position
	DancePlayer				m_FollowObj = null;
	/// <summary>
	/// Fixed offset added to the driven position, set together with the followed player.
	/// </summary>
	Vector3					m_OffsetPos = Vector3.zero;

	/// <summary>
	/// Helper moved by the path tween, whose position is copied onto the driven object.
	/// </summary>
	GameObject				m_Camera2Obj = null;
	GameObject				m_Target2Obj = null;

	/// <summary>
	/// Set by Play on the path-object route and cleared by StopTrail; Update and UpdateManually do
	/// nothing while it is false.
	/// </summary>
	bool					m_bPlayTrail = false;
	CameraPathTrailMgr		m_CameraTrailMgr = null;

	/// <summary>
	/// Root bone smoothing: a 0.5 second segment from m_boneStartPos to m_boneEndPos, with
	/// m_bonePos as the current x/z point and y held at 0.
	/// </summary>
	float					m_refreshBoneTime = 0;
	Vector3					m_bonePos = Vector3.zero;
	Vector3					m_boneStartPos = Vector3.zero;
	Vector3					m_boneEndPos = Vector3.zero;

	/// <summary>
	/// The helpers are looked up by path and used without a null check, so they must exist in the
	/// scene.
	/// </summary>
	void Start() {
		if(ETrailType.ETrail_Camera == TrailObjType)
		{
			MainCamera = GameObject.Find("MainCamera");

			m_Camera2Obj = GameObject.Find("CommonScript/CameraGroup/CameraParent");
			m_Camera2Obj.transform.localPosition = Vector3.zero;
			m_Target2Obj = GameObject.Find("CommonScript/CameraGroup/CameraParent2");
			m_Target2Obj.transform.localPosition = Vector3.zero;
		}
		else if(ETrailType.ETrail_Target == TrailObjType)
		{
			MainCamera = gameObject;

			m_Camera2Obj = GameObject.Find("CommonScript/CameraGroup/TargetParent");
			m_Camera2Obj.transform.localPosition = Vector3.zero;
			m_Target2Obj = GameObject.Find("CommonScript/CameraGroup/TargetParent2");
			m_Target2Obj.transform.localPosition = Vector3.zero;
		}
		
		GameObject cameraObj = GameObject.Find("/CommonScript/CameraControl");
		if(null != cameraObj) {
			CameraControlScript = cameraObj.GetComponent<CameraAutoControl>();
		}
		
		cameraObj = GameObject.Find("/CommonScript/CameraGroup");
		if(null != cameraObj) {
			m_CameraTrailMgr = cameraObj.GetComponent<CameraPathTrailMgr>();
		}
	}
	
	/// <summary>
	/// Both modes zero the local positions of both helpers.
	/// </summary>
	public void ResetPos()
	{
		if(ETrailType.ETrail_Camera == TrailObjType)
		{
			m_Camera2Obj.transform.localPosition = Vector3.zero;
			m_Target2Obj.transform.localPosition = Vector3.zero;
			return;
		}
		else if(ETrailType.ETrail_Target == TrailObjType)
		{
			m_Camera2Obj.transform.localPosition = Vector3.zero;
			m_Target2Obj.transform.localPosition = Vector3.zero;
			return;
		}
	}

	/// <summary>
	/// iTween's oncomplete reaches this by name on this object; the callback runs only in camera
	/// mode.
	/// </summary>
	public void OnMoveEnd() {
		StopTrail();

		if(ETrailType.ETrail_Camera == TrailObjType) {
			if(null != MoveEndCallback) {
				MoveEndCallback();
			}
		}
	}

	public void SetFollowObj(DancePlayer obj, Vector3 pos) {
		m_FollowObj = obj;
		m_OffsetPos = pos;
	}

	private static int		nCameraIndex = 0;
	public void Play(float fTimeMulti, MoveCameraCallback callback) {
        nCameraIndex++;
		ResetPlayerBonePos();
		MoveEndCallback = callback;

		Hashtable TrailParams = iTween.Hash("OrientToPath", OrientToPath, "easetype", PathMoveType.ToString(), "MoveToPath", SmoothToFirstNode);

		// Example: PathMoveTime 3 with multiplier 1 gives 2.9 seconds; anything below 0.1 becomes
		// 0.1, so the default of -1 still plays for 0.1 seconds.
		m_PlayTime = fTimeMulti * PathMoveTime;
		if(m_PlayTime < 0.1) {
			m_PlayTime = 0.1f;
		}
		else {
			m_PlayTime -= 0.1f;
		}

        float fRotateFirstNodeTime = RotateToFirstNode?RotateFirstNodeTime:0;
		// The move is shortened by the first-node rotation time so that both fit inside the play
		// time.
		TrailParams.Add("time", m_PlayTime - fRotateFirstNodeTime);
		
		if(null != LookTarget) {
			TrailParams.Add("looktarget", m_Target2Obj.transform);
		}
		TrailParams.Add("oncomplete", "OnMoveEnd");
		TrailParams.Add("oncompletetarget", gameObject);
		TrailParams.Add("oncompleteparams", this);
		
		if(null != m_Camera2Obj) {
			if(PathObjects.Length > 0 && PathObjects[0] != null) {
				if(null != CameraControlScript && ETrailType.ETrail_Camera == TrailObjType) {
					// Pauses the drift camera for the play time, so its Update and LateUpdate
					// leave the camera alone.
					CameraControlScript.SetOutsideControlTime(m_PlayTime);
				}

				TrailParams.Add("path", PathObjects);

				m_bPlayTrail = true;
				if(null != m_CameraTrailMgr) {
					m_CameraTrailMgr.AddPathTrail(this, TrailObjType);
				}

				// With a first-node rotation, the helper turns to the first node's angles and the
				// move waits for Update; otherwise the helper snaps to the first node and the move
				// starts now.
				if(RotateToFirstNode && (PathObjects.Length > 0))
				{
					Vector3 endAngle = PathObjects[0].eulerAngles;
					iTween.RotateTo(m_Camera2Obj, endAngle, RotateFirstNodeTime);

					m_fWaitMovePathTime = RotateFirstNodeTime;
					m_WaitMovePathObj = m_Camera2Obj;
					m_WaitMovePathHash = TrailParams;
				}
				else
				{
					Vector3 v = m_Camera2Obj.transform.localEulerAngles;
					if(null != LookTarget && ETrailType.ETrail_Camera == TrailObjType) {
						m_Camera2Obj.transform.LookAt(LookTarget.transform);
					}

                    m_Camera2Obj.transform.localPosition = PathObjects[0].transform.localPosition;
                    iTween.MoveTo(m_Camera2Obj, TrailParams);
				}
			}
			else if(ManualNodes.Length > 0) {
				if(null != CameraControlScript && ETrailType.ETrail_Camera == TrailObjType) {
					CameraControlScript.SetOutsideControlTime(m_PlayTime);
				}
				
				TrailParams.Add("path", ManualNodes);
				iTween.MoveTo(m_Camera2Obj, TrailParams);
			}
		}
	}
	
	/// <summary>
	/// Clears the play flag, unregisters from the manager and stops tweens on both helpers.
	/// </summary>
	public void StopTrail() {
		m_bPlayTrail = false;
		if(null != m_CameraTrailMgr) {
			m_CameraTrailMgr.DeletaPathTrail(this, TrailObjType);
		}
		
		iTween.Stop(m_Camera2Obj);
		iTween.Stop(m_Target2Obj);
	}

	/// <summary>
	/// Starts a new smoothing segment: the old goal becomes the start and the bone's current local
	/// position the new goal; with no followed player both are zero.
	/// </summary>
	void ResetPlayerBonePos() {
		if(null != m_FollowObj) {
			m_boneStartPos = m_boneEndPos;
			m_boneEndPos = m_FollowObj.RootBone.localPosition;
		}
		else {
			m_boneStartPos = Vector3.zero;
			m_boneEndPos = Vector3.zero;
		}
		m_refreshBoneTime = 0;
		m_bonePos = m_boneStartPos;
		m_bonePos.y = 0;
	}

	void Update() {
		if(!GlobalFunction.isUpdateCamera())
			return;
		if(!m_bPlayTrail)
			return;

		// Once the countdown passes zero, the held-back tween starts once and is cleared, and the
		// counter stays negative until the next held-back Play.
		if(m_fWaitMovePathTime >= 0) {
			m_fWaitMovePathTime -= Time.deltaTime;
			if(m_fWaitMovePathTime <= 0) {
				if(null != m_WaitMovePathObj && null != m_WaitMovePathHash) {
					iTween.MoveTo(m_WaitMovePathObj, m_WaitMovePathHash);
				}
				m_WaitMovePathHash = null;
				m_WaitMovePathObj = null;
			}
		}

		if(null != m_FollowObj) {
			if(m_refreshBoneTime <= 0.5f) {
				m_refreshBoneTime += Time.deltaTime;
				// Example: start (0, 0) and end (1, 2) in x/z at 0.25 seconds give (0.5, 1).
				m_bonePos.x = (m_boneEndPos.x - m_boneStartPos.x) * (m_refreshBoneTime / 0.5f) + m_boneStartPos.x;
				m_bonePos.z = (m_boneEndPos.z - m_boneStartPos.z) * (m_refreshBoneTime / 0.5f) + m_boneStartPos.z;
			}
			else {
				// After 0.5 seconds a new segment begins, so the offset trails the bone by one
				// segment.
				ResetPlayerBonePos();
			}
		}
	}

	/// <summary>
	/// Unity does not call this itself; it only runs when invoked explicitly.
	/// </summary>
	public void UpdateManually()
	{
		if(!GlobalFunction.isUpdateCamera())
			return;
		if(!m_bPlayTrail)
			return;

		Vector3 elayerpos = Vector3.zero;
		if(null != m_FollowObj) {
			elayerpos = m_FollowObj.PlayerPos;
		}

		Vector3 v1 = MainCamera.transform.localPosition;
		Vector3 v2 = MainCamera.transform.localEulerAngles;

		// Driven position is the helper position plus the smoothed bone x/z, the player position
		// and the fixed offset.
		MainCamera.transform.localPosition = m_Camera2Obj.transform.localPosition + m_bonePos + elayerpos + m_OffsetPos;

		if(null != LookTarget && ETrailType.ETrail_Camera == TrailObjType) {
			// In camera mode the helper aims at the target helper, and the camera copies the
			// helper's local angles.
			m_Camera2Obj.transform.LookAt(m_Target2Obj.transform);
			MainCamera.transform.localEulerAngles = m_Camera2Obj.transform.localEulerAngles;
		}

		if(null != LookTarget) {
			// The target helper moves after the aim, so the aim uses where it was left on the
			// previous call.
			m_Target2Obj.transform.localPosition = LookTarget.localPosition;
		}
	}
}
