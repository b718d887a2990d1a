/*
 * Turns two-finger pinches and mouse scrolling into width changes on the linked
 * PhotoPickHandleCtrl. Update keeps the last positions of both touches and sends the change in
 * their distance whenever either finger moves.
 */
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/PickerHandleEvent")]
public class PickerHandleEvent : MonoBehaviour
{
	public PhotoPickHandleCtrl ctrl;

	private UIDragPanelContents dragContents;

	private bool touchTwo;

	private Vector2 vLastTouchPos1 = Vector2.zero;

	private Vector2 vLastTouchPos2 = Vector2.zero;

	private void Start()
	{
		dragContents = base.gameObject.GetComponent<UIDragPanelContents>();
	}

	private void OnPress(bool pressed)
	{
		// Seeds the reference positions when a press arrives with exactly two touches down.
		if (pressed && Input.touchCount == 2)
		{
			vLastTouchPos1 = Input.GetTouch(0).position;
			vLastTouchPos2 = Input.GetTouch(1).position;
		}
		if (pressed && Input.touchCount == 2)
		{
			touchTwo = true;
		}
	}

	/// <summary>
	/// The first frame with two or more touches seeds the positions, so the first delta is not
	/// measured from stale ones. A spread from 200 to 260 pixels adds 60 to the width. Fewer than
	/// two touches resets the flag.
	/// </summary>
	private void Update()
	{
		if (Input.touchCount > 1)
		{
			if (!touchTwo)
			{
				vLastTouchPos1 = Input.GetTouch(0).position;
				vLastTouchPos2 = Input.GetTouch(1).position;
				touchTwo = true;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				Vector2 position = Input.GetTouch(0).position;
				Vector2 position2 = Input.GetTouch(1).position;
				float enlargeSize = getEnlargeSize(vLastTouchPos1, vLastTouchPos2, position, position2);
				if (null != ctrl)
				{
					ctrl.OnDragScale(new Vector2(enlargeSize, enlargeSize));
				}
				vLastTouchPos1 = position;
				vLastTouchPos2 = position2;
			}
		}
		else
		{
			touchTwo = false;
		}
	}

	/// <summary>
	/// One scroll unit becomes 100 units of width.
	/// </summary>
	private void OnScroll(float delta)
	{
		if (null != ctrl)
		{
			ctrl.OnDragScale(new Vector2(delta * 100f, delta * 100f));
		}
	}

	/// <summary>
	/// Positive when the fingers spread, negative when they pinch.
	/// </summary>
	private float getEnlargeSize(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
	{
		float num = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
		float num2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
		return num2 - num;
	}
}
