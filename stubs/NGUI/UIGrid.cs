// Stands in for NGUI: UIGrid, lays its active children out in cells of cellWidth x cellHeight,
// in rows (Horizontal) or columns (Vertical) of maxPerLine, starting at (mDefalutFirstX,
// mDefalutFirstY). Children are taken in name order when sorted. TransList holds the laid-out
// children in their order.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow = false;
    public bool sorted = false;
    public bool hideInactive = true;

    /// <summary>
    /// Position of the first cell.
    /// </summary>
    public float mDefalutFirstX = 0f;
    public float mDefalutFirstY = 0f;

    List<Transform> mTransList = new List<Transform>();

    public List<Transform> TransList { get { return mTransList; } }

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    static int SortByName(Transform a, Transform b) { return string.Compare(a.name, b.name, System.StringComparison.Ordinal); }

    /// <summary>
    /// Collects the children to lay out, in order.
    /// </summary>
    public void ReBuildList()
    {
        mTransList.Clear();
        Transform myTrans = transform;
        for (int i = 0; i < myTrans.childCount; i++)
        {
            Transform t = myTrans.GetChild(i);
            if (t != null && (!hideInactive || t.gameObject.activeSelf)) mTransList.Add(t);
        }
        if (sorted) NGUITools.InsertionSort(mTransList, SortByName);
    }

    /// <summary>
    /// Local position of the cell with the given index.
    /// </summary>
    public Vector3 GetChildPos(int index)
    {
        int x = 0;
        int y = 0;
        if (maxPerLine > 0)
        {
            x = index % maxPerLine;
            y = index / maxPerLine;
        }
        else
        {
            x = index;
        }
        if (arrangement == Arrangement.Horizontal) return new Vector3(mDefalutFirstX + cellWidth * x, mDefalutFirstY - cellHeight * y, 0f);
        return new Vector3(mDefalutFirstX + cellWidth * y, mDefalutFirstY - cellHeight * x, 0f);
    }

    public void Reposition()
    {
        ReBuildList();
        for (int i = 0; i < mTransList.Count; i++)
        {
            Transform t = mTransList[i];
            Vector3 pos = GetChildPos(i);
            pos.z = t.localPosition.z;
            t.localPosition = pos;
        }

        UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (drag != null) drag.UpdateScrollbars(true);
    }
}
