// Stands in for NGUI: UIDraggablePanel, scrolls the content of a clipped panel. Dragging moves the
// panel (and its clip rectangle the other way); on release the content springs back inside the
// clip rectangle. The game's hooks are told of presses, moves, hits on the border and the end of a
// drag or a spring.
using UnityEngine;

public class UIDraggablePanel : IgnoreTimeScale
{
    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public delegate bool OnDragBeginLimit();
    public delegate void OnDragFinished();
    public delegate void OnHitBorder(Vector3 direction);
    public delegate void OnMoveReset();
    public delegate void OnPanelMove(ref Vector3 offset, int nflag);
    public delegate void OnPanelPress(bool pressed);

    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits = false;
    public Vector3 scale = Vector3.one;
    public float momentumAmount = 35f;

    /// <summary>
    /// Asked before a drag starts, where one is set; false keeps the content still.
    /// </summary>
    public OnDragBeginLimit onDragBeginLimit;
    public OnDragFinished onDragFinished;
    public OnDragFinished onSpringFinished;
    public OnHitBorder onHitBorder;
    public OnMoveReset onMoveReset;
    public OnPanelMove onPanelMove;
    public OnPanelPress onPanelPress;

    UIPanel mPanel;
    Bounds mBounds;
    bool mCalculatedBounds = false;
    bool mPressed = false;
    bool mDragging = false;
    Vector3 mMomentum = Vector3.zero;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            return mPanel;
        }
    }

    /// <summary>
    /// Bounds of the content in the panel's space.
    /// </summary>
    public Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
            }
            return mBounds;
        }
    }

    public bool shouldMoveHorizontally
    {
        get
        {
            float size = bounds.size.x;
            if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f;
            return size > panel.clipRange.z;
        }
    }

    public bool shouldMoveVertically
    {
        get
        {
            float size = bounds.size.y;
            if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f;
            return size > panel.clipRange.w;
        }
    }

    bool shouldMove
    {
        get
        {
            if (onDragBeginLimit != null) return onDragBeginLimit();
            if (!disableDragIfFits) return true;
            return shouldMoveHorizontally || shouldMoveVertically;
        }
    }

    /// <summary>
    /// Forgets the content bounds so they are measured again.
    /// </summary>
    public void ReCalculatedBound()
    {
        mCalculatedBounds = false;
    }

    public bool isSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        return sp != null && sp.enabled;
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
    }

    public bool IsMoving()
    {
        return mDragging || mMomentum.magnitude > 0.01f || isSpring();
    }

    /// <summary>
    /// Moves the content by the offset (in the panel's space), then tells onPanelMove, whose
    /// handlers read the content's new position; nflag tells the move's cause (0 a drag, 1 a
    /// spring or a restriction).
    /// </summary>
    public void MoveRelative(Vector3 relative, int nflag)
    {
        transform.localPosition += relative;
        Vector4 cr = panel.clipRange;
        cr.x -= relative.x;
        cr.y -= relative.y;
        panel.clipRange = cr;
        if (onPanelMove != null) onPanelMove(ref relative, nflag);
    }

    public void MoveRelative(Vector3 relative)
    {
        MoveRelative(relative, 0);
    }

    /// <summary>
    /// Moves the content by the offset, then lets it spring back inside the clip rectangle.
    /// </summary>
    public void Move(Vector3 relative)
    {
        MoveRelative(relative, 0);
        RestrictWithinBounds(false);
    }

    /// <summary>
    /// Brings the content back inside the clip rectangle, at once or with a spring.
    /// </summary>
    public bool RestrictWithinBounds(bool instant)
    {
        Bounds b = bounds;
        Vector3 constraint = panel.CalculateConstrainOffset(b.min, b.max);
        if (!shouldMoveHorizontally) constraint.x = 0f;
        if (!shouldMoveVertically) constraint.y = 0f;
        if (constraint.magnitude > 0.001f)
        {
            if (onHitBorder != null) onHitBorder(-constraint);
            MoveTo(transform.localPosition + constraint, instant);
            mMomentum = Vector3.zero;
            return true;
        }
        return false;
    }

    public bool RestrictWithinBounds(bool instant, out Vector3 momentum)
    {
        bool moved = RestrictWithinBounds(instant);
        momentum = mMomentum;
        return moved;
    }

    /// <summary>
    /// Restricts like RestrictWithinBounds(instant) after measuring the content again when
    /// recalculate is set.
    /// </summary>
    public bool RestrictWithinBounds(bool instant, bool recalculate)
    {
        if (recalculate) mCalculatedBounds = false;
        return RestrictWithinBounds(instant);
    }

    void MoveTo(Vector3 pos, bool instant)
    {
        if (instant)
        {
            DisableSpring();
            MoveRelative(pos - transform.localPosition, 1);
        }
        else
        {
            SpringPanel sp = SpringPanel.Begin(gameObject, pos, 13f);
            sp.onFinished = SpringFinished;
        }
    }

    void SpringFinished()
    {
        if (onSpringFinished != null) onSpringFinished();
    }

    /// <summary>
    /// Puts the top of the content at the top of the clip rectangle (the bottom at the bottom when
    /// top is false), whatever the content's height.
    /// </summary>
    public void RestrictWithoutBoundsV(bool instant, bool top)
    {
        mCalculatedBounds = false;
        Bounds b = bounds;
        Vector4 cr = panel.clipRange;
        float offset = top ? (cr.y + cr.w * 0.5f) - b.max.y : (cr.y - cr.w * 0.5f) - b.min.y;
        MoveTo(transform.localPosition + new Vector3(0f, offset, 0f), instant);
    }

    public void RestrictWithoutBoundsV(bool instant)
    {
        RestrictWithoutBoundsV(instant, true);
    }

    /// <summary>
    /// Puts the left edge of the content at the left of the clip rectangle.
    /// </summary>
    public void RestrictWithoutBoundsH(bool instant)
    {
        mCalculatedBounds = false;
        Bounds b = bounds;
        Vector4 cr = panel.clipRange;
        float offset = (cr.x - cr.z * 0.5f) - b.min.x;
        MoveTo(transform.localPosition + new Vector3(offset, 0f, 0f), instant);
    }

    /// <summary>
    /// Scrolls back to the start: the content's top-left corner at the clip rectangle's.
    /// </summary>
    public void ResetPosition()
    {
        mCalculatedBounds = false;
        DisableSpring();
        Bounds b = bounds;
        Vector4 cr = panel.clipRange;
        Vector3 offset = Vector3.zero;
        if (shouldMoveHorizontally) offset.x = (cr.x - cr.z * 0.5f) - b.min.x;
        if (shouldMoveVertically) offset.y = (cr.y + cr.w * 0.5f) - b.max.y;
        MoveRelative(offset, 1);
        mCalculatedBounds = false;
        if (onMoveReset != null) onMoveReset();
    }

    /// <summary>
    /// Press on the content (from UIDragPanelContents): starts or ends a drag.
    /// </summary>
    public void Press(bool pressed)
    {
        if (!enabled || !gameObject.activeInHierarchy) return;
        if (onPanelPress != null) onPanelPress(pressed);
        if (pressed)
        {
            mCalculatedBounds = false;
            mPressed = shouldMove;
            if (!mPressed) return;
            mMomentum = Vector3.zero;
            DisableSpring();
        }
        else if (mPressed)
        {
            mPressed = false;
            mDragging = false;
            if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None && dragEffect == DragEffect.MomentumAndSpring)
            {
                RestrictWithinBounds(false);
            }
            if (onDragFinished != null) onDragFinished();
        }
    }

    /// <summary>
    /// Drag on the content by a screen delta (one pixel to one unit, times scale).
    /// </summary>
    public void Drag(Vector2 delta)
    {
        if (!mPressed || !enabled || !gameObject.activeInHierarchy) return;
        mDragging = true;
        Vector3 offset = new Vector3(delta.x * scale.x, delta.y * scale.y, 0f);
        if (!shouldMoveHorizontally) offset.x = 0f;
        if (!shouldMoveVertically) offset.y = 0f;
        mMomentum = Vector3.Lerp(mMomentum, offset * (0.01f * momentumAmount), 0.67f);
        MoveRelative(offset, 0);
        if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None && dragEffect != DragEffect.MomentumAndSpring)
        {
            RestrictWithinBounds(true);
        }
    }

    public void UpdateScrollbars(bool recalculateBounds)
    {
        if (recalculateBounds) mCalculatedBounds = false;
    }

    void LateUpdate()
    {
        if (mPressed || mMomentum.magnitude < 0.01f)
        {
            return;
        }
        float delta = UpdateRealTimeDelta();
        Vector3 step = NGUIMath.SpringLerp(Vector3.zero, mMomentum, 9f, delta);
        mMomentum -= step;
        MoveRelative(step, 0);
        if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(false);
        if (mMomentum.magnitude < 0.01f) mMomentum = Vector3.zero;
    }
}
