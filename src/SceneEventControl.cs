/*
 * Runs one scripted scene event, chosen by VideoEventType, when Play is called or a press arrives:
 * moving the main camera or another object along an iTween path, playing a chain of animations, or
 * switching objects on and off, optionally with an alpha fade. OnPress starts the event and stores
 * any state still running, and Update advances it each frame: the next animation, the fade ratio,
 * and a move held back until a first rotation ends. When Play supplies a callback, a path move
 * calls it back through iTween's oncomplete and OnMoveEnd.
 */
using UnityEngine;
using System.Collections;

public class SceneEventControl : MonoBehaviour
{
	public enum ESceneEventType
	{
		EVENT_TYPE_NONE,
		EVENT_TYPE_CAM_PATH,
		EVENT_TYPE_ANIM,
		EVENT_TYPE_VISIBLE,
		EVENT_TYPE_VISIBLE_UI,
		EVENT_TYPE_MOVE_OBJECT,
	}
	
	public ESceneEventType 	VideoEventType = ESceneEventType.EVENT_TYPE_NONE;

	/// <summary>
	/// Found by the name MainCamera in Awake; if absent, camera path events move nothing.
	/// </summary>
	GameObject				MainCamera;

	public GameObject					PathMoveObject; //本来是prefab, 但是现在gameobject，其实目的是要控制某个物体按照路径移动

	public string				PathName = string.Empty;

	public string 				PathMoveType = "linear"; // 插值类型
	public float				PathMoveTime = -1.0f;
	public float				PathMoveSpeed = -1.0f;		//速度

	public bool					SmoothToFirstNode; // 是否平滑地移动到起始节点
	public bool					OrientToPath = false;		// 相机运动过程中按照路径旋转
	public bool					RotateToFirstNode = false;	// 移动前相机旋转到节点方向
	public float				RotateFirstNodeTime = 0.1f;	// 旋转时间

	public Transform			LookTarget;	// 看向的目标，会与覆盖OrientToPath

	public Vector3[]			ManualNodes; // 手工设置节点
	public Transform[]			PathObjects; // 通过选择路径物体节点
	
	public string[] 			PlayAnim; // 播放的动画
	public string 				NextAnim; // 下一个动画
	
	public GameObject[]			BecomeVisible; // 这些控件可见
	public GameObject[]			BecomeUnvisible; // 这些控件不可见

	public float				UIVisibleTime = 1.0f;
	
	/// <summary>
	/// -1 means no animation chain is running; otherwise the index into PlayAnim now playing.
	/// </summary>
	private int					m_iPlayAnimIndex = -1;
	/// <summary>
	/// -1 means no UI fade is running; from 0 it counts seconds since the fade began.
	/// </summary>
	private float				m_fCurVisibleTime = -1.0f;	//UI当前可见时间

	CameraAutoControl			CameraControlScript;

	/// <summary>
	/// Seconds left before the stored hash is passed to iTween.MoveTo on the stored object.
	/// </summary>
	private float				m_fWaitMovePathTime = 0.0f;
	private Hashtable			m_WaitMovePathHash;
	private GameObject			m_WaitMovePathObj;
	
	
	void Awake()
	{
		MainCamera = GameObject.Find("MainCamera");
		// If this object is missing, camera moves still run but CameraAutoControl is not told how
		// long they take.
		GameObject tempObj = GameObject.Find("/CommonScript/CameraControl");
		if(null != tempObj)
			CameraControlScript = tempObj.GetComponent<CameraAutoControl>();
		
	}
	
	void Start()
	{

	}

	public delegate void MoveCameraCallback();
	MoveCameraCallback MoveEndCallback;

	//播放场景控制
	public void Play(MoveCameraCallback callback)
	{
		// The callback is kept for later presses too, since only Play ever replaces it.
		MoveEndCallback = callback;
		OnPress(true);
	}

	//路径移动结束
	public void OnMoveEnd()
	{
		// Called by iTween on move completion; it is only registered when a callback was set.
		MoveEndCallback();
	}
	
	/// <summary>
	/// Only the press-down edge starts an event; a release does nothing.
	/// </summary>
	void OnPress(bool isPressed)
	{
		if (!isPressed)
			return;
		
		if(VideoEventType == ESceneEventType.EVENT_TYPE_CAM_PATH)
		{
			// The camera and object branches build the same iTween options; only the moved object
			// and the camera control timing differ.
			Hashtable ht = iTween.Hash("OrientToPath",OrientToPath, "easetype", PathMoveType, "MoveToPath",SmoothToFirstNode);
			// A positive speed wins; otherwise the time is used, even at its default of -1.
			if(PathMoveSpeed > 0.0f)
				ht.Add("speed", PathMoveSpeed);
			else
				ht.Add("time", PathMoveTime);
			
			if(null != LookTarget)
				ht.Add("looktarget", LookTarget);

			// iTween calls OnMoveEnd by name on this object, which then runs the stored callback.
			if(MoveEndCallback != null)
			{
				ht.Add("oncomplete", "OnMoveEnd");
				ht.Add("oncompletetarget", this.gameObject);
				ht.Add("oncompleteparams", this);
			}
			
			if(null != MainCamera)
			{
				// Path sources are tried in order: a named iTweenPath, then PathObjects, then
				// ManualNodes. Only the first non-empty one is used.
				if(PathName.Length > 0)
				{
					Vector3[] tempLst = iTweenPath.GetPath(PathName);
					// A named path with no points moves nothing; it does not fall back to the
					// other sources.
					if(tempLst.Length > 0)
					{
						if(null != CameraControlScript)
							CameraControlScript.SetOutsideControlTime(PathMoveTime);
						
						ht.Add("path", tempLst);
						iTween.MoveTo(MainCamera, ht);
					}
				}
				else if(PathObjects.Length > 0)
				{
					if(null != CameraControlScript)
					{
						// With a first rotation the camera is busy longer, e.g. 2.0 + 0.1 = 2.1
						// seconds for the defaults with a 2 second move.
						CameraControlScript.SetOutsideControlTime(RotateToFirstNode ? PathMoveTime + RotateFirstNodeTime : PathMoveTime);
					}
					
					ht.Add("path", PathObjects);
					
					// The move is held back: RotateTo turns toward the first node's angles, and
					// Update starts the stored move after RotateFirstNodeTime.
					if(RotateToFirstNode && PathObjects.Length > 0)
					{
						Vector3 firstNodeAngles = PathObjects[0].eulerAngles;
						iTween.RotateTo(MainCamera, firstNodeAngles, RotateFirstNodeTime);
						
						m_fWaitMovePathTime = RotateFirstNodeTime;
						m_WaitMovePathObj = MainCamera;
						m_WaitMovePathHash = ht;
					}
					else
						iTween.MoveTo(MainCamera, ht);
						
				}
				else if(ManualNodes.Length > 0)
				{
					if(null != CameraControlScript)
						CameraControlScript.SetOutsideControlTime(PathMoveTime);
					
					ht.Add("path", ManualNodes);
					iTween.MoveTo(MainCamera, ht);
				}
			}
		}
		
		// This plain if starts the chain that the other types use; since a type matches only one
		// branch, a camera event never also runs these.
		if(VideoEventType == ESceneEventType.EVENT_TYPE_MOVE_OBJECT)
		{
			Hashtable ht = iTween.Hash("OrientToPath",OrientToPath, "easetype", PathMoveType, "MoveToPath",SmoothToFirstNode);
			if(PathMoveSpeed > 0.0f)
				ht.Add("speed", PathMoveSpeed);
			else
				ht.Add("time", PathMoveTime);
			
			if(null != LookTarget)
				ht.Add("looktarget", LookTarget);
			
			if(null != PathMoveObject)
			{
				if(PathName.Length > 0)
				{
					Vector3[] tempLst = iTweenPath.GetPath(PathName);
					if(tempLst.Length > 0)
					{
						ht.Add("path", tempLst);
						iTween.MoveTo(PathMoveObject, ht);
					}
				}
				else if(PathObjects.Length > 0)
				{
					ht.Add("path", PathObjects);
					
					if(RotateToFirstNode && PathObjects.Length > 0)
					{
						Vector3 firstNodeAngles = PathObjects[0].eulerAngles;
						iTween.RotateTo(PathMoveObject, firstNodeAngles, RotateFirstNodeTime);
						
						m_fWaitMovePathTime = RotateFirstNodeTime;
						m_WaitMovePathObj = PathMoveObject;
						m_WaitMovePathHash = ht;
					}
					else
						iTween.MoveTo(PathMoveObject, ht);
				}
				else if(ManualNodes.Length > 0)
				{
					ht.Add("path", ManualNodes);
					iTween.MoveTo(PathMoveObject, ht);
				}
			}
		}
		else if(VideoEventType == ESceneEventType.EVENT_TYPE_ANIM)
		{
			// Starts the chain at index 0 with a 0.5 second crossfade; Update moves through the
			// rest.
			if(PlayAnim.Length > 0)
			{
				m_iPlayAnimIndex = 0;
				animation.CrossFade(PlayAnim[m_iPlayAnimIndex], 0.5f);
			}
		}
		else if(VideoEventType == ESceneEventType.EVENT_TYPE_VISIBLE)
		{
			int nCount = BecomeVisible.Length;
			for(int i = 0 ; i < nCount ; i ++)
			{
				BecomeVisible[i].SetActive(true);
			}
			
			nCount = BecomeUnvisible.Length;
			for(int i = 0 ; i < nCount ; i ++)
			{
				BecomeUnvisible[i].SetActive(false);
			}
		}
		else if(VideoEventType == ESceneEventType.EVENT_TYPE_VISIBLE_UI)
		{
			// Visible objects are switched on at alpha 0; Update fades them in and BecomeUnvisible
			// out over UIVisibleTime.
			m_fCurVisibleTime = 0.0f;
			
			int nCount = BecomeVisible.Length;
			for(int i = 0 ; i < nCount ; i ++)
			{
				BecomeVisible[i].SetActive(true);
				RecursiveSetUIAlpha(BecomeVisible[i], 0.0f);
			}
		}
	}
	
	void Update()
	{
		//下一个动画
		if(m_iPlayAnimIndex != -1 && !animation.isPlaying)
		{
			// With PlayAnim {a, b}: a plays, then b, then NextAnim, after which the index returns
			// to -1.
			m_iPlayAnimIndex ++;
			if(m_iPlayAnimIndex >= PlayAnim.Length)
			{
				m_iPlayAnimIndex = -1;
				
				animation.CrossFade(NextAnim, 0.5f);
			}
			else
				animation.CrossFade(PlayAnim[m_iPlayAnimIndex], 0.5f);
		}
		
		//UI可见控制
		if(VideoEventType == ESceneEventType.EVENT_TYPE_VISIBLE_UI && m_fCurVisibleTime > -0.001f)
		{
			// A threshold of -0.001 treats a timer of exactly 0 as running. A UIVisibleTime of 0
			// ends the fade on the first frame, before any division.
			m_fCurVisibleTime += Time.deltaTime;
			if(m_fCurVisibleTime >= UIVisibleTime)
			{
				// On finishing, visible objects sit at full alpha and the others are switched off
				// at alpha 0.
				m_fCurVisibleTime = -1.0f;
				int nCount = BecomeVisible.Length;
				for(int i = 0 ; i < nCount ; i ++)
				{
					RecursiveSetUIAlpha(BecomeVisible[i], 1.0f);
				}
				
				nCount = BecomeUnvisible.Length;
				for(int i = 0 ; i < nCount ; i ++)
				{
					BecomeUnvisible[i].SetActive(false);
					RecursiveSetUIAlpha(BecomeUnvisible[i], 0.0f);
				}
			}
			else
			{
				int nCount = BecomeVisible.Length;
				for(int i = 0 ; i < nCount ; i ++)
				{
					// For UIVisibleTime 1.0 and 0.25 seconds elapsed: visible objects get alpha
					// 0.25 and the others 0.75.
					RecursiveSetUIAlpha(BecomeVisible[i], m_fCurVisibleTime / UIVisibleTime);
				}
				
				nCount = BecomeUnvisible.Length;
				for(int i = 0 ; i < nCount ; i ++)
				{
					RecursiveSetUIAlpha(BecomeUnvisible[i], 1 - m_fCurVisibleTime / UIVisibleTime);
				}
			}
		}
		//旋转完毕，开始移动路径点
		if(m_fWaitMovePathTime > 0.0f)
		{
			// Counted down in frame time, so the move starts on the first frame at or after the
			// rotation time.
			m_fWaitMovePathTime -= Time.deltaTime;
			if(m_fWaitMovePathTime <= 0.0f)
			{
				// The stored hash already holds its path and callback options from OnPress.
				if(null != m_WaitMovePathObj && null != m_WaitMovePathHash)
					iTween.MoveTo(m_WaitMovePathObj, m_WaitMovePathHash);
				m_WaitMovePathHash = null;
				m_WaitMovePathObj = null;
			}
		}
	}
	
	/// <summary>
	/// Sets the alpha of the UIWidget on Obj and on every descendant, depth first, keeping each
	/// widget's RGB. Objects without a widget are only walked through.
	/// </summary>
	public static void RecursiveSetUIAlpha(GameObject Obj, float fAlpha)
	{
		UIWidget tempWidget = Obj.GetComponent<UIWidget>();
		if(null != tempWidget)
		{
			tempWidget.color = new Color(tempWidget.color.r, tempWidget.color.g, tempWidget.color.b, fAlpha);
		}

		foreach (Transform child in Obj.transform)
		{
			RecursiveSetUIAlpha(child.gameObject, fAlpha);
		}
	}
}
