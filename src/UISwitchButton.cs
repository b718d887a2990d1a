/*
 * Two-state switch whose knob, target, travels between mBeginPos and mEndPos while a filled
 * foreground sprite shows the fraction travelled. A short press toggles the state; a drag moves
 * the knob, clamped to the two ends, and release springs it to the nearer end. When an animated
 * spring finishes, the state is read back from the knob's position and sent to mEventRecv through
 * SendMessage using the method named in Function.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/UISwitchButton")]
[ExecuteInEditMode]
public class UISwitchButton : IgnoreTimeScale
{
	public Vector3 mBeginPos = Vector3.zero;
	public Vector3 mEndPos = Vector3.zero;
	public GameObject mEventRecv; //响应事件
	public float momentumAmount = 35f;
	public bool mSwitch = false;			//开关状态
	public Transform mForeground;
	public Transform target;
	public string Function = "SwitchChanged"; //响应函数
	public Vector3 scale = Vector3.one;
	public bool ResetNow = false;			//无动画复位

	private Vector3 mMomentum = Vector3.zero;
	private Plane mPlane;
	private Vector3 mLastPos;
	private bool mPressed = false;
	private UIFilledSprite mFGFilled;
	private float mDist;
	private bool bSpringFinished = false;
	private float mBtnDownTime;//区分touch和drag
	private Vector2 mDownPos; //大于10个像素则不算touch
	void Start()
	{
		mFGFilled = mForeground.GetComponent<UIFilledSprite>();
		// The fill fraction divides by this, so the two ends need different x values.
		mDist = mEndPos.x - mBeginPos.x;
		Reset(true);
	}

	/// <summary>
	/// With bIm true a strength-100 spring with no finish callback is used, so the state is neither
	/// re-derived nor sent; with false a slower strength-8 spring is started and SpringPosFinish
	/// reports the result when it ends.
	/// </summary>
	public void Reset(bool bIm)
	{
		if(bIm)
		{
			if(mSwitch)
			{
				SpringPosition.Begin(target.gameObject, mEndPos, 100f, OnTargetChanged, null);
			}
			else
			{
				SpringPosition.Begin(target.gameObject, mBeginPos, 100f, OnTargetChanged, null);
			}
		}
		else
		{
			if(mSwitch)
			{
				SpringPosition.Begin(target.gameObject, mEndPos, 8f, OnTargetChanged, SpringPosFinish);
			}
			else
			{
				SpringPosition.Begin(target.gameObject, mBeginPos, 8f, OnTargetChanged, SpringPosFinish);
			}
		}
		mFGFilled.MarkAsChanged();
	}

	void Update ()
	{
			if(ResetNow)
			{
				// Cleared before Reset so the inspector flag triggers exactly one immediate snap.
				ResetNow = false;
				Reset(true);
			}
    }

	void OnClick()
	{
		mSwitch = !mSwitch;
		// The listener is told here and told again by SpringPosFinish once the animation ends.
		Reset(false);
		if(null != mEventRecv)
		{
			ClientLog.Instance.LogErrorEx("UISwitchButton : " + mSwitch);
			mEventRecv.SendMessage(Function, mSwitch, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnPress (bool pressed)
	{
		if (pressed && enabled)
		{
			mBtnDownTime = Time.time;
			mDownPos	 = UICamera.currentTouch.pos;
			mLastPos = UICamera.lastHit.point;
			mPlane = new Plane(target.rotation * Vector3.back, mLastPos);

			SpringPosition sp = target.GetComponent<SpringPosition>();
			// Stops any running spring so it does not pull the knob against the finger.
			if (sp != null) sp.enabled = false;
		}
		else
		{
			// A release within 0.2 s and under 10 pixels from the press point counts as a tap; for
			// example, 0.15 s and 4 pixels toggles, while 0.3 s springs to the nearer end.
			if(((Time.time - mBtnDownTime) < 0.2f) && (Vector2.Distance(UICamera.currentTouch.pos,mDownPos) < 10f))
			{
				OnClick();
			}
			else
			{
				if (momentumAmount > 0f) Recenter();
			}
		}	
	}

	void OnDrag (Vector2 delta)
	{
		if (enabled && NGUITools.GetActive(gameObject))
		{
			{
				Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);
				float dist = 0f;
				// The knob moves by the world-space change between successive hits of the touch
				// ray on mPlane.
				if (mPlane.Raycast(ray, out dist))
				{
					Vector3 currentPos = ray.GetPoint(dist);
					Vector3 offset = currentPos - mLastPos;
					mLastPos = currentPos;
					
					if (offset.x != 0f || offset.y != 0f || offset.z != 0f)
					{
						MoveTarget(offset);
					}
				}
			}
		}
	}

	void LateUpdate ()
	{
		if (mPressed && !UICamera.currentTouch.current.activeSelf)
		{
			mPressed = false;
			if (momentumAmount > 0f) Recenter();
		}
	}

	void MoveTarget (Vector3 offset)
	{
		target.position += offset;	

		// Pushing past either end snaps x onto that end, clears momentum and stops the spring, so
		// the fill never leaves the 0–1 range.
		if ((offset.x > 0 && target.localPosition.x >= mEndPos.x) || (offset.x < 0 && target.localPosition.x <= mBeginPos.x))
		{
			mMomentum = Vector3.zero;
			if(offset.x > 0)
			{
				target.localPosition = new Vector3(mEndPos.x, target.localPosition.y, target.localPosition.z);
			}
			else
			{
				target.localPosition = new Vector3(mBeginPos.x, target.localPosition.y, target.localPosition.z);
			}
			SpringPosition sp = target.GetComponent<SpringPosition>();
			if (sp != null) sp.enabled = false;
		}
		// With begin x −20 and end x 20, mDist is 40, so a knob at x 10 gives a fill of 0.75.
		float amountShown = (target.localPosition.x - mBeginPos.x) / mDist;		
		mFGFilled.fillAmount = amountShown;
		mFGFilled.MarkAsChanged();
	}

	void Recenter ()
	{		
		Vector3 pos = target.transform.localPosition;
		// The end nearest the momentum-adjusted position wins by squared distance; a tie goes to
		// mEndPos.
		Vector3 nextPos = pos - mMomentum * (momentumAmount * 0.1f);
		mMomentum = Vector3.zero;
		float distBegin = Vector3.SqrMagnitude(mBeginPos - nextPos);
		float distEnd = Vector3.SqrMagnitude(mEndPos - nextPos);
		Vector3 mTmp = mEndPos;
		if(distBegin < distEnd)
		{
			mTmp = mBeginPos;
		}

		SpringPosition.Begin(target.gameObject, mTmp, 8f, OnTargetChanged, SpringPosFinish);
	}

	void OnTargetChanged(Transform trans)
	{
		// Same fill formula as MoveTarget, so the fill tracks the knob while the spring moves it.
		float amountShown = (target.localPosition.x - mBeginPos.x) / mDist;		
		mFGFilled.fillAmount = amountShown;
		mFGFilled.MarkAsChanged();
	}

	void SpringPosFinish(SpringPosition spring)
	{		
		Vector3 pos = target.transform.localPosition;
		Vector3 nextPos = pos - mMomentum * (momentumAmount * 0.1f);
		mMomentum = Vector3.zero;
		float distBegin = Vector3.SqrMagnitude(mBeginPos - nextPos);
		float distEnd = Vector3.SqrMagnitude(mEndPos - nextPos);
		// A knob nearer mBeginPos means off; otherwise, including a tie, on.
		mSwitch = true;
		if(distBegin < distEnd)
		{
			mSwitch = false;
		}
		
		if(null != mEventRecv)
		{
			ClientLog.Instance.LogErrorEx("UISwitchButton : " + mSwitch);
			mEventRecv.SendMessage(Function, mSwitch, SendMessageOptions.DontRequireReceiver);
		}
	}
}
