// Stands in for NGUI: UICenterOnChild, scrolls the draggable panel above it so that one of its
// children sits at the centre of the clip rectangle: the nearest one after a drag, or the one
// asked for by index. With Forward set, MsgTarget's FunName method is sent the index of the
// centred child.
using System.Collections.Generic;
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    const float springStrength = 8f;

    /// <summary>
    /// Send the index of the centred child to MsgTarget's FunName.
    /// </summary>
    public bool Forward = false;
    public GameObject MsgTarget;
    public string FunName;

    /// <summary>
    /// Index of the centred child among the active children (in grid order).
    /// </summary>
    public int CenterIndex = 0;

    /// <summary>
    /// How far the last centring moved the panel.
    /// </summary>
    public Vector3 OffsetPos = Vector3.zero;

    UIDraggablePanel mDrag;

    void OnEnable()
    {
        Recenter();
    }

    void OnDragFinished()
    {
        if (enabled) Recenter();
    }

    List<Transform> Children()
    {
        UIGrid grid = GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.ReBuildList();
            return new List<Transform>(grid.TransList);
        }
        List<Transform> list = new List<Transform>();
        Transform trans = transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform t = trans.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    bool FindPanel()
    {
        if (mDrag == null)
        {
            mDrag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
            if (mDrag == null) return false;
            mDrag.onDragFinished = OnDragFinished;
        }
        return mDrag.panel != null;
    }

    Vector3 PanelCenter()
    {
        Vector4 clip = mDrag.panel.clipRange;
        return mDrag.panel.transform.TransformPoint(new Vector3(clip.x, clip.y, 0f));
    }

    /// <summary>
    /// Centres the child nearest to the middle of the clip rectangle.
    /// </summary>
    public void Recenter()
    {
        if (!FindPanel()) return;
        List<Transform> children = Children();
        if (children.Count == 0) return;

        Vector3 center = PanelCenter();
        float min = float.MaxValue;
        int closest = 0;
        for (int i = 0; i < children.Count; i++)
        {
            float sqrDist = Vector3.SqrMagnitude(children[i].position - center);
            if (sqrDist < min)
            {
                min = sqrDist;
                closest = i;
            }
        }
        CenterOn(children, closest, false);
    }

    public void MoveIndex(int index)
    {
        if (FindPanel()) CenterOn(Children(), index, false);
    }

    public void ImmediateMoveIndex(int index)
    {
        if (FindPanel()) CenterOn(Children(), index, true);
    }

    void CenterOn(List<Transform> children, int index, bool instant)
    {
        if (children.Count == 0) return;
        index = Mathf.Clamp(index, 0, children.Count - 1);
        CenterIndex = index;

        Transform panelTrans = mDrag.panel.transform;
        Vector3 offset = panelTrans.InverseTransformPoint(children[index].position) - panelTrans.InverseTransformPoint(PanelCenter());
        offset.z = 0f;
        OffsetPos = -offset;
        if (instant)
        {
            mDrag.DisableSpring();
            mDrag.MoveRelative(-offset, 1);
            OnCentered();
        }
        else
        {
            SpringPanel sp = SpringPanel.Begin(mDrag.gameObject, panelTrans.localPosition - offset, springStrength);
            sp.onFinished = OnCentered;
        }
    }

    void OnCentered()
    {
        if (Forward && MsgTarget != null && !string.IsNullOrEmpty(FunName))
        {
            MsgTarget.SendMessage(FunName, CenterIndex, SendMessageOptions.DontRequireReceiver);
        }
    }
}
