// Stands in for NGUI: UIButton, a coloured button that can be switched off (isEnabled), which
// turns off its collider so that touches no longer reach it, and shows disabledColor.
using UnityEngine;

public class UIButton : UIButtonColor
{
    public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    public bool isEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col == null) col = gameObject.AddComponent<BoxCollider>();
            if (col.enabled != value)
            {
                col.enabled = value;
                Init();
                TweenColor.Begin(tweenTarget, 0f, value ? mColor : disabledColor);
            }
        }
    }

    protected override void OnPress(bool isPressed)
    {
        if (isEnabled) base.OnPress(isPressed);
    }
}
