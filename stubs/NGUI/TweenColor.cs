// Stands in for NGUI: TweenColor, changes the colour of the object's widget from 'from' to 'to'.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget mWidget;

    /// <summary>
    /// Only widgets are coloured here; NGUI's TweenColor also tints a Light or a renderer's
    /// material when there is no widget.
    /// </summary>
    public Color color
    {
        get
        {
            if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>();
            return (mWidget != null) ? mWidget.color : Color.black;
        }
        set
        {
            if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>();
            if (mWidget != null) mWidget.color = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        color = Color.Lerp(from, to, factor);
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
        comp.from = comp.color;
        comp.to = color;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
