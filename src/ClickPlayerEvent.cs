/*
 * Fires the ClickPlayer event with mPlayer when this object's collider is clicked.
 */
using UnityEngine;

public class ClickPlayerEvent : MonoBehaviour {
	public DancePlayer mPlayer;
	private void OnMouseDown()
	{
		EventMgr.Instance.FireEvent(EEventType.ClickPlayer,mPlayer);
	}
}
