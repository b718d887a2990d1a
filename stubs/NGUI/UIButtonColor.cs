// Stands in for NGUI: UIButtonColor, tints the target's widget while the button is pressed.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public GameObject tweenTarget;
    public Color pressed = new Color(0.72f, 0.72f, 0.72f, 1f);
    public float duration = 0.2f;

    protected Color mColor;
    protected bool mStarted = false;

    public Color defaultColor
    {
        get
        {
            Init();
            return mColor;
        }
        set
        {
            Init();
            mColor = value;
        }
    }

    protected void Init()
    {
        if (mStarted) return;
        mStarted = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        UIWidget widget = tweenTarget.GetComponent<UIWidget>();
        mColor = (widget != null) ? widget.color : Color.white;
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (!enabled) return;
        Init();
        TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : mColor);
    }
}
