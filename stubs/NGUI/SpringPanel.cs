// Stands in for NGUI: SpringPanel, pulls a clipped panel towards a target position each frame,
// moving its clip rectangle the opposite way so the content scrolls.
using UnityEngine;

public class SpringPanel : IgnoreTimeScale
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIDraggablePanel mDrag;

    void Update()
    {
        float delta = UpdateRealTimeDelta();
        if (mDrag == null) mDrag = GetComponent<UIDraggablePanel>();
        Vector3 before = transform.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, delta);
        if ((target - after).magnitude < 0.01f)
        {
            after = target;
            enabled = false;
        }
        if (mDrag != null) mDrag.MoveRelative(after - before, 1);
        else transform.localPosition = after;
        if (!enabled && onFinished != null) onFinished();
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        if (!sp.enabled) sp.enabled = true;
        return sp;
    }
}
