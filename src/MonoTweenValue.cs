/*
 * A UITweener that moves a float in a straight line from `from` to `to` and writes it into the
 * fill amount of the UIFilledSprite on the same object, as used for prop cooldown bars.
 */
using UnityEngine;

/// <summary>
/// Tween the fill amount of a filled sprite.
/// </summary>
public class MonoTweenValue : UITweener
{
    public float from;

    public float to;

    public float Value;

    public UIFilledSprite m_Sprite;

    void Awake()
    {
        m_Sprite = gameObject.GetComponent<UIFilledSprite>();
    }

    /// <summary>
    /// Linear blend, e.g. from 1 to 0 at factor 0.25 gives 0.75; without a sprite only Value
    /// changes.
    /// </summary>
    protected override void OnUpdate(float factor, bool isFinished)
    {
        Value = from * (1.0f - factor) + to * factor;
        if (null != m_Sprite) m_Sprite.fillAmount = Value;
    }
  

    /// <summary>
    /// The sprite shows the start value at once. A duration of zero or less jumps straight to the
    /// end value and disables the tween. nSrc is read but never written back.
    /// </summary>
    static public MonoTweenValue Begin(GameObject go, ref float nSrc, float duration, float nTarget)
    {
        MonoTweenValue comp = UITweener.Begin<MonoTweenValue>(go, duration);
        comp.from = nSrc;
        comp.to = nTarget;
        comp.Value = nSrc;
        if (null != comp.m_Sprite) comp.m_Sprite.fillAmount = nSrc;

        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }


    /// <summary>
    /// Works like the other Begin, but also stores the finish callback and its user parameter.
    /// </summary>
    static public MonoTweenValue Begin(GameObject go, ref float nSrc, float duration, float nTarget, OnFinished Finished, object param)
    {
        MonoTweenValue comp = UITweener.Begin<MonoTweenValue>(go, duration);
        comp.from = nSrc;
        comp.to = nTarget;
        comp.Value = nSrc;
        comp.onFinished = Finished;
        comp.mUserParam = param;
        if (null != comp.m_Sprite) comp.m_Sprite.fillAmount = nSrc;

        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
    
}
