// Stands in for NGUI: SpringPosition, pulls an object's local position towards a target each frame
// and reports every step (onPositionChanged) and the arrival (onFinished).
using UnityEngine;

public class SpringPosition : IgnoreTimeScale
{
    public delegate void OnFinished(SpringPosition spring);
    public delegate void OnPositionChanged(Transform trans);

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public bool ignoreTimeScale = false;
    public OnFinished onFinished;
    public OnPositionChanged onPositionChanged;

    void Update()
    {
        float delta = ignoreTimeScale ? UpdateRealTimeDelta() : Time.deltaTime;
        Transform trans = transform;
        trans.localPosition = NGUIMath.SpringLerp(trans.localPosition, target, strength, delta);
        if ((target - trans.localPosition).magnitude < 0.01f)
        {
            trans.localPosition = target;
            enabled = false;
        }
        if (onPositionChanged != null) onPositionChanged(trans);
        if (!enabled && onFinished != null) onFinished(this);
    }

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength, OnPositionChanged changed, OnFinished finished)
    {
        SpringPosition sp = go.GetComponent<SpringPosition>();
        if (sp == null) sp = go.AddComponent<SpringPosition>();
        sp.target = pos;
        sp.strength = strength;
        sp.onPositionChanged = changed;
        sp.onFinished = finished;
        if (!sp.enabled) sp.enabled = true;
        return sp;
    }
}
