// Stands in for NGUI: UITable, lays its active children out by the bounds of their widgets, one
// after another in rows of 'columns' (0: one row per child, a vertical list), with padding, in name
// order when sorted.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public int columns = 0;
    public Vector2 padding = Vector2.zero;
    public bool sorted = false;
    public bool hideInactive = true;
    public bool repositionNow = false;

    void Start()
    {
        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    static int SortByName(Transform a, Transform b) { return string.Compare(a.name, b.name, System.StringComparison.Ordinal); }

    public List<Transform> children
    {
        get
        {
            List<Transform> list = new List<Transform>();
            Transform myTrans = transform;
            for (int i = 0; i < myTrans.childCount; i++)
            {
                Transform child = myTrans.GetChild(i);
                if (child != null && child.gameObject && (!hideInactive || child.gameObject.activeSelf)) list.Add(child);
            }
            if (sorted) NGUITools.InsertionSort(list, SortByName);
            return list;
        }
    }

    /// <summary>
    /// Places each child so that its widgets' top-left corner starts where the previous cell
    /// ended; a row is as high as its highest cell and a column as wide as its widest.
    /// </summary>
    public void Reposition()
    {
        List<Transform> list = children;
        if (list.Count == 0) return;

        int cols = (columns > 0) ? columns : 1;
        int rows = (list.Count + cols - 1) / cols;
        Bounds[] bounds = new Bounds[list.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];

        for (int i = 0; i < list.Count; i++)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i], list[i]);
            Vector3 scale = list[i].localScale;
            b.min = Vector3.Scale(b.min, scale);
            b.max = Vector3.Scale(b.max, scale);
            bounds[i] = b;
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b.size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b.size.y);
        }

        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols; c++)
            {
                int i = r * cols + c;
                if (i >= list.Count) break;
                Bounds b = bounds[i];
                Transform t = list[i];
                Vector3 pos = t.localPosition;
                pos.x = x + padding.x - b.min.x;
                pos.y = -(y + padding.y) - b.max.y;
                t.localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }

        UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (drag != null) drag.UpdateScrollbars(true);
    }
}
