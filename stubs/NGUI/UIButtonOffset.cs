// Stands in for NGUI: UIButtonOffset, moves the target by an offset while the button is pressed.
using UnityEngine;

public class UIButtonOffset : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 pressed = new Vector3(2f, -2f);
    public float duration = 0.2f;

    Vector3 mPos;
    bool mStarted = false;

    void OnPress(bool isPressed)
    {
        if (!enabled) return;
        if (!mStarted)
        {
            mStarted = true;
            if (tweenTarget == null) tweenTarget = transform;
            mPos = tweenTarget.localPosition;
        }
        TweenPosition.Begin(tweenTarget.gameObject, duration, isPressed ? mPos + pressed : mPos).method = UITweener.Method.EaseInOut;
    }
}
