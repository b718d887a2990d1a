// Stands in for NGUI: UIButtonRotation, turns the target while the button is pressed.
using UnityEngine;

public class UIButtonRotation : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 pressed = Vector3.zero;
    public float duration = 0.2f;

    Quaternion mRot;
    bool mStarted = false;

    void OnPress(bool isPressed)
    {
        if (!enabled) return;
        if (!mStarted)
        {
            mStarted = true;
            if (tweenTarget == null) tweenTarget = transform;
            mRot = tweenTarget.localRotation;
        }
        TweenRotation.Begin(tweenTarget.gameObject, duration, isPressed ? mRot * Quaternion.Euler(pressed) : mRot).method = UITweener.Method.EaseInOut;
    }
}
