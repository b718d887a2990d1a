// Stands in for NGUI: UIButtonTween, on a click plays the tweens of tweenTarget forward, or back
// when they are already forward.
using UnityEngine;

public class UIButtonTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public bool includeChildren = false;

    bool mForward = false;

    void OnClick()
    {
        if (!enabled) return;
        GameObject go = (tweenTarget == null) ? gameObject : tweenTarget;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        mForward = !mForward;
        foreach (UITweener tw in tweens) tw.Play(mForward);
    }
}
