// Stands in for NGUI: UIWidget, the base of every drawn element. It keeps its colour, pivot and
// depth and reports its size (relativeSize scaled by the transform) so layouts and bounds work.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    [SerializeField] Color mColor = Color.white;
    [SerializeField] Pivot mPivot = Pivot.Center;
    [SerializeField] int mDepth = 0;

    Transform mTrans;
    UIPanel mPanel;

    public Transform cachedTransform
    {
        get
        {
            if (mTrans == null) mTrans = transform;
            return mTrans;
        }
    }

    public Color color
    {
        get { return mColor; }
        set
        {
            mColor = value;
        }
    }

    public float alpha
    {
        get { return mColor.a; }
        set
        {
            Color c = mColor;
            c.a = value;
            color = c;
        }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            mPivot = value;
        }
    }

    public int depth
    {
        get { return mDepth; }
        set
        {
            mDepth = value;
        }
    }

    public virtual Material material { get; set; }

    public virtual Texture mainTexture
    {
        get { Material mat = material; return (mat != null) ? mat.mainTexture : null; }
        set { }
    }

    /// <summary>
    /// Size of the widget before the transform's scale; 1x1 for sprites and textures.
    /// </summary>
    public virtual Vector2 relativeSize { get { return Vector2.one; } }

    /// <summary>
    /// Offset of the widget's top-left corner from its pivot, in relative units.
    /// </summary>
    public Vector2 pivotOffset
    {
        get
        {
            Vector2 v = Vector2.zero;
            if (mPivot == Pivot.Top || mPivot == Pivot.Center || mPivot == Pivot.Bottom) v.x = -0.5f;
            else if (mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight) v.x = -1f;
            if (mPivot == Pivot.Left || mPivot == Pivot.Center || mPivot == Pivot.Right) v.y = 0.5f;
            else if (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight) v.y = 1f;
            return v;
        }
    }

    /// <summary>
    /// The widget's corners in its own space (relative size times the pivot offset).
    /// </summary>
    public void GetLocalCorners(out Vector3 min, out Vector3 max)
    {
        Vector2 size = relativeSize;
        Vector2 offset = pivotOffset;
        float x0 = offset.x * size.x;
        float y1 = offset.y * size.y;
        min = new Vector3(x0, y1 - size.y, 0f);
        max = new Vector3(x0 + size.x, y1, 0f);
    }

    /// <summary>
    /// Asks for the widget to be drawn again; nothing is drawn here.
    /// </summary>
    public virtual void MarkAsChanged() { }

    public virtual void MakePixelPerfect()
    {
        Vector3 pos = cachedTransform.localPosition;
        pos.x = Mathf.RoundToInt(pos.x);
        pos.y = Mathf.RoundToInt(pos.y);
        pos.z = Mathf.RoundToInt(pos.z);
        cachedTransform.localPosition = pos;
    }

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) CheckParent();
            return mPanel;
        }
    }

    /// <summary>
    /// Finds the panel above the widget again, as NGUI does when a widget is moved.
    /// </summary>
    public void CheckParent()
    {
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
    }
}
