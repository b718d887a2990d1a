// Stands in for NGUI: TweenTransform, moves, turns and scales an object from one transform's
// place to another's.
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (from == null || to == null) return;
        transform.position = from.position * (1f - factor) + to.position * factor;
        transform.localScale = from.localScale * (1f - factor) + to.localScale * factor;
        transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
    {
        TweenTransform comp = UITweener.Begin<TweenTransform>(go, duration);
        comp.from = from;
        comp.to = to;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
