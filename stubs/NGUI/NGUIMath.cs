// Stands in for NGUI: NGUIMath, the spring interpolation used by moving panels and the bounds of
// the widgets under a transform.
using UnityEngine;

public static class NGUIMath
{
    /// <summary>
    /// Frame-rate independent spring step: the part of the way to cover in deltaTime.
    /// </summary>
    public static float SpringLerp(float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        deltaTime = 0.001f * strength;
        float cumulative = 0f;
        for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, deltaTime);
        return cumulative;
    }

    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    /// <summary>
    /// Bounds of every active widget under the transform, in the transform's own space.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans);
    }

    /// <summary>
    /// Bounds of every active widget under 'child', in the space of 'root'.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
    {
        UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);

        Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);

        foreach (UIWidget w in widgets)
        {
            Vector3 min, max;
            w.GetLocalCorners(out min, out max);
            Transform t = w.cachedTransform;
            Vector3[] corners =
            {
                new Vector3(min.x, min.y, 0f),
                new Vector3(min.x, max.y, 0f),
                new Vector3(max.x, max.y, 0f),
                new Vector3(max.x, min.y, 0f),
            };
            foreach (Vector3 c in corners)
            {
                Vector3 v = root.InverseTransformPoint(t.TransformPoint(c));
                vMax = Vector3.Max(v, vMax);
                vMin = Vector3.Min(v, vMin);
            }
        }

        Bounds b = new Bounds(vMin, Vector3.zero);
        b.Encapsulate(vMax);
        return b;
    }
}
