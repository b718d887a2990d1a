// Stands in for NGUI: UIPanel, the container of widgets that may clip them to a rectangle
// (clipRange: centre x, y and width, height in the panel's space). It answers which widgets are
// visible and how far content lies outside the clip rectangle.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = Vector4.zero;
    [SerializeField] Vector2 mClipSoftness = new Vector2(40f, 40f);

    public UIDrawCall.Clipping clipping
    {
        get { return mClipping; }
        set { mClipping = value; }
    }

    public Vector4 clipRange
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipSoftness
    {
        get { return mClipSoftness; }
        set { mClipSoftness = value; }
    }

    /// <summary>
    /// The clip rectangle as min/max corners in the panel's space.
    /// </summary>
    void GetClipArea(out Vector2 min, out Vector2 max)
    {
        min = new Vector2(mClipRange.x - mClipRange.z * 0.5f, mClipRange.y - mClipRange.w * 0.5f);
        max = new Vector2(mClipRange.x + mClipRange.z * 0.5f, mClipRange.y + mClipRange.w * 0.5f);
    }

    /// <summary>
    /// Whether an active widget lies at least partly inside the clip rectangle.
    /// </summary>
    public bool IsVisible(UIWidget w)
    {
        if (w == null || !w.gameObject.activeInHierarchy) return false;
        if (mClipping == UIDrawCall.Clipping.None) return true;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, w.cachedTransform);
        Vector2 min, max;
        GetClipArea(out min, out max);
        return b.max.x >= min.x && b.min.x <= max.x && b.max.y >= min.y && b.min.y <= max.y;
    }

    public bool IsInClipRange(UIWidget w)
    {
        return IsVisible(w);
    }

    /// <summary>
    /// How far content with the given bounds must move to come inside the clip rectangle.
    /// </summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector2 cMin, cMax;
        GetClipArea(out cMin, out cMax);
        Vector3 offset = Vector3.zero;
        offset.x = ConstrainAxis(min.x, max.x, cMin.x, cMax.x);
        offset.y = ConstrainAxis(min.y, max.y, cMin.y, cMax.y);
        return offset;
    }

    static float ConstrainAxis(float min, float max, float areaMin, float areaMax)
    {
        if (max - min > areaMax - areaMin)
        {
            // Content larger than the area: its edges must lie outside the area's
            if (min > areaMin) return areaMin - min;
            if (max < areaMax) return areaMax - max;
            return 0f;
        }
        if (min < areaMin) return areaMin - min;
        if (max > areaMax) return areaMax - max;
        return 0f;
    }

    /// <summary>
    /// How far each edge of the content lies inside that edge of the clip rectangle: x left, y top,
    /// z right, w bottom (negative when the content goes beyond that edge).
    /// </summary>
    public Vector4 CalculateInvConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector2 cMin, cMax;
        GetClipArea(out cMin, out cMax);
        return new Vector4(min.x - cMin.x, cMax.y - max.y, cMax.x - max.x, min.y - cMin.y);
    }

    /// <summary>
    /// Moves the target so that its widgets lie inside the clip rectangle.
    /// </summary>
    public bool ConstrainTargetToBounds(Transform target, bool immediate)
    {
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
        Vector3 offset = CalculateConstrainOffset(b.min, b.max);
        if (offset.magnitude > 0f)
        {
            MoveTarget(target, offset);
            return true;
        }
        return false;
    }

    void MoveTarget(Transform target, Vector3 panelOffset)
    {
        Vector3 world = transform.TransformPoint(panelOffset) - transform.TransformPoint(Vector3.zero);
        target.position = target.position + world;
    }

    /// <summary>
    /// Puts the target at the top edge of the clip rectangle and, with fit, stretches its height
    /// to the rectangle's.
    /// </summary>
    public void ConstrainTargetToBoundsV(Transform target, bool immediate, bool fit)
    {
        if (fit)
        {
            Vector3 scale = target.localScale;
            scale.y = mClipRange.w;
            target.localScale = scale;
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
        MoveTarget(target, new Vector3(0f, mClipRange.y + mClipRange.w * 0.5f - b.max.y, 0f));
    }

    /// <summary>
    /// Puts the target at the left edge of the clip rectangle and, with fit, stretches its width
    /// to the rectangle's.
    /// </summary>
    public void ConstrainTargetToBoundsH(Transform target, bool immediate, bool fit)
    {
        if (fit)
        {
            Vector3 scale = target.localScale;
            scale.x = mClipRange.z;
            target.localScale = scale;
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
        MoveTarget(target, new Vector3(mClipRange.x - mClipRange.z * 0.5f - b.min.x, 0f, 0f));
    }
}
