/*
 * Drives a carousel of mode items that are children of this object. Init records each active
 * child's rest position, scale and box collider, sorted by the number in its name. Each drag gives
 * every item a target slot (the neighbour's rest slot), steps it toward that target, and rotates
 * all targets one place when any item gets close. A release tweens every item to its current
 * target.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectModePannel : MonoBehaviour
{
    /// <summary>
    /// Sorted by name number; MoveLstLeft and MoveLstRight reach indices 0 to 7, so the list needs
    /// at least eight entries.
    /// </summary>
    private List<MoveObjAttribute> m_MoveObjAttributeLst = new List<MoveObjAttribute>();
    public float m_fClipRange = 5000;
    /// <summary>
    /// Set to the drag delta while dragging and zeroed on release.
    /// </summary>
    Vector2 m_fStep = Vector2.zero;
    /// <summary>
    /// 1 for a drag with positive x, 0 otherwise, including zero x.
    /// </summary>
    int MouseDirection = -1;
    /// <summary>
    /// True until the first drag assigns initial targets; a release before that does nothing.
    /// </summary>
    bool bFirstOpen = true;
    /// <summary>
    /// Direction of the previous drag, -1 before any; a change triggers a one-place target
    /// rotation.
    /// </summary>
    int TargetDirection = -1;

    /// <summary>
    /// Rest state of an item plus the target position, scale and collider size it is heading
    /// toward.
    /// </summary>
    class MoveObjAttribute
    {
        public Vector3 normalPos = Vector3.zero;
        public Vector3 normalScale = Vector3.zero;
        public Vector3 nextPos = Vector3.zero;
        public Transform Obj = null;
        public Vector3 nextScale = Vector3.zero;
        public bool bArrive = false;
        public BoxCollider box = null;
        public Vector3 nextBoxSize = Vector3.zero;
    }

    public Vector2 fStep
    {
        get { return m_fStep; }
        set { m_fStep = value; }
    }

    void Awake()
    {
        Init();
    }

    void Init()
    {
        Transform parent = transform;

        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            // Inactive children are left out of the carousel entirely.
            if (!child.gameObject.activeSelf)
            {
                continue;
            }

            MoveObjAttribute moveAttribute = new MoveObjAttribute();
            moveAttribute.normalPos = child.localPosition;
            moveAttribute.normalScale = child.localScale;
            moveAttribute.Obj = child;
            // Each active child needs a box collider, since its size is read and written on every
            // drag.
            moveAttribute.box = (BoxCollider)child.collider;

            m_MoveObjAttributeLst.Add(moveAttribute);
        }

        // Names must be "Mode" plus an integer, e.g. Mode3, or the sort's int.Parse throws.
        m_MoveObjAttributeLst.Sort(SortByName);
    }

    public void OnPress(bool pressed)
    {
        if (!pressed)
        {
            // Release ends the drag and sends each item smoothly to its target.
            fStep = Vector2.zero;
            fixModePos();
        }
    }

    public void OnDrag(Vector2 delta)
    {
        fStep = delta;
        MouseDirection = delta.x > 0 ? 1 : 0;

        if (bFirstOpen)
        {
            if (MouseDirection == 1)
            {
                // Dragging right: each item targets the next item's rest slot and the last wraps
                // to item 0's, e.g. item 2 heads to item 3's slot.
                for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
                {
                    if (i + 1 < m_MoveObjAttributeLst.Count)
                    {
                        m_MoveObjAttributeLst[i].nextPos = m_MoveObjAttributeLst[i + 1].normalPos;
                        m_MoveObjAttributeLst[i].nextScale = m_MoveObjAttributeLst[i + 1].normalScale;
                        m_MoveObjAttributeLst[i].nextBoxSize = m_MoveObjAttributeLst[i + 1].box.size;
                    }
                    else
                    {
                        m_MoveObjAttributeLst[m_MoveObjAttributeLst.Count - 1].nextPos = m_MoveObjAttributeLst[0].normalPos;
                        m_MoveObjAttributeLst[m_MoveObjAttributeLst.Count - 1].nextScale = m_MoveObjAttributeLst[0].normalScale;
                        m_MoveObjAttributeLst[m_MoveObjAttributeLst.Count - 1].nextBoxSize = m_MoveObjAttributeLst[0].box.size;
                    }
                }
            }
            else
            {
                // Dragging left: each item targets the previous item's rest slot and item 0 wraps
                // to the last item's.
                for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
                {
                    if (i == 0)
                    {
                        m_MoveObjAttributeLst[i].nextPos = m_MoveObjAttributeLst[m_MoveObjAttributeLst.Count - 1].normalPos;
                        m_MoveObjAttributeLst[i].nextScale = m_MoveObjAttributeLst[m_MoveObjAttributeLst.Count - 1].normalScale;
                        m_MoveObjAttributeLst[i].nextBoxSize = m_MoveObjAttributeLst[m_MoveObjAttributeLst.Count - 1].box.size;
                    }
                    else
                    {
                        m_MoveObjAttributeLst[i].nextPos = m_MoveObjAttributeLst[i - 1].normalPos;
                        m_MoveObjAttributeLst[i].nextScale = m_MoveObjAttributeLst[i - 1].normalScale;
                        m_MoveObjAttributeLst[i].nextBoxSize = m_MoveObjAttributeLst[i - 1].box.size;
                    }
                }
            }

            bFirstOpen = false;
        }
        else if (MouseDirection != TargetDirection)
        {
            // Reversing direction rotates the targets one place back. After a first right drag
            // item 2 heads to item 3's slot; a left drag then gives it item 1's target, item 2's
            // own slot.
            if (MouseDirection == 1)
            {
                MoveLstRight();
            }
            else
            {
                MoveLstLeft();
            }
        }
        // Recorded after the check above, so only a change between consecutive drags triggers a
        // rotation.
        TargetDirection = MouseDirection;

        for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
        {
            // Position moves a tenth of the remaining gap per drag event, while scale and collider
            // size jump straight to the target values.
            Vector3 nextObjPos = MovePosstion(m_MoveObjAttributeLst[i].Obj.localPosition, m_MoveObjAttributeLst[i].nextPos);
            m_MoveObjAttributeLst[i].Obj.localPosition = nextObjPos;
            m_MoveObjAttributeLst[i].Obj.localScale = m_MoveObjAttributeLst[i].nextScale;
            m_MoveObjAttributeLst[i].box.size = m_MoveObjAttributeLst[i].nextBoxSize;
            float fDistance = Vector3.Distance(m_MoveObjAttributeLst[i].Obj.localPosition, m_MoveObjAttributeLst[i].nextPos);
            ClientLog.Instance.LogErrorEx(fDistance.ToString());
            // Within 10 units counts as arrived; the flag stays set until the next rotation clears
            // it.
            if (fDistance <= 10)
            {
                m_MoveObjAttributeLst[i].bArrive = true;
            }
        }

        // One arrived item is enough to advance the whole carousel.
        bool bNextStep = false;
        for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
        {
            if (m_MoveObjAttributeLst[i].bArrive)
            {
                bNextStep = true;
                break;
            }
            else
                bNextStep = false;
        }
        // Targets rotate one more place in the drag direction, so a long drag keeps cycling items
        // through the slots.
        if (bNextStep)
        {
            if (MouseDirection == 1)
            {
                MoveLstRight();
            }
            else
            {
                MoveLstLeft();
            }

            for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
            {
                m_MoveObjAttributeLst[i].bArrive = false;


                // Scale is set at once to the new target's scale.
                m_MoveObjAttributeLst[i].Obj.localScale = m_MoveObjAttributeLst[i].nextScale;

            }

        }

        ChangeScale();
    }

    /// <summary>
    /// Returns pos moved one tenth of the way to nextpos, e.g. from (0,0,0) toward (100,0,0) it
    /// returns (10,0,0), so each call closes 10% of the remaining gap.
    /// </summary>
    Vector3 MovePosstion(Vector3 pos, Vector3 nextpos)
    {
        float fDistance = Vector3.Distance(nextpos, pos);

        Vector3 IncreasePos = nextpos - pos;

        // A zero gap normalizes to a zero vector in Unity, so pos comes back unchanged.
        IncreasePos.Normalize();

        Vector3 temp = IncreasePos * fDistance / 10;

        pos = pos + temp;

        return pos;
    }

    void fixModePos()
    {
        // Before the first drag no targets exist, so nothing is tweened.
        if (bFirstOpen)
        {
            return;
        }
        for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
        {
            float fDistance = Vector3.Distance(m_MoveObjAttributeLst[i].Obj.localPosition, m_MoveObjAttributeLst[i].nextPos);
            // Each item tweens over 0.5 seconds to its target position; scale is not tweened here.
            TweenPosition.Begin(m_MoveObjAttributeLst[i].Obj.gameObject, 0.5f, m_MoveObjAttributeLst[i].nextPos);
        }
    }

    /// <summary>
    /// Passes every target one place up the list: items 1 to 7 take the target of the item before
    /// them, and item 0 takes item 7's.
    /// </summary>
    void MoveLstLeft()
    {
        Vector3 temp = m_MoveObjAttributeLst[0].nextPos;
        Vector3 tempScale = m_MoveObjAttributeLst[0].nextScale;
        Vector3 tempBoxSize = m_MoveObjAttributeLst[0].nextBoxSize;

        // Item 0's old values are saved first because its slot is overwritten before item 1 reads
        // them.
        m_MoveObjAttributeLst[0].nextPos = m_MoveObjAttributeLst[7].nextPos;
        m_MoveObjAttributeLst[0].nextScale = m_MoveObjAttributeLst[7].nextScale;
        m_MoveObjAttributeLst[0].nextBoxSize = m_MoveObjAttributeLst[7].nextBoxSize;

        m_MoveObjAttributeLst[7].nextPos = m_MoveObjAttributeLst[6].nextPos;
        m_MoveObjAttributeLst[7].nextScale = m_MoveObjAttributeLst[6].nextScale;
        m_MoveObjAttributeLst[7].nextBoxSize = m_MoveObjAttributeLst[6].nextBoxSize;

        m_MoveObjAttributeLst[6].nextPos = m_MoveObjAttributeLst[5].nextPos;
        m_MoveObjAttributeLst[6].nextScale = m_MoveObjAttributeLst[5].nextScale;
        m_MoveObjAttributeLst[6].nextBoxSize = m_MoveObjAttributeLst[5].nextBoxSize;

        m_MoveObjAttributeLst[5].nextPos = m_MoveObjAttributeLst[4].nextPos;
        m_MoveObjAttributeLst[5].nextScale = m_MoveObjAttributeLst[4].nextScale;
        m_MoveObjAttributeLst[5].nextBoxSize = m_MoveObjAttributeLst[4].nextBoxSize;

        m_MoveObjAttributeLst[4].nextPos = m_MoveObjAttributeLst[3].nextPos;
        m_MoveObjAttributeLst[4].nextScale = m_MoveObjAttributeLst[3].nextScale;
        m_MoveObjAttributeLst[4].nextBoxSize = m_MoveObjAttributeLst[3].nextBoxSize;

        m_MoveObjAttributeLst[3].nextPos = m_MoveObjAttributeLst[2].nextPos;
        m_MoveObjAttributeLst[3].nextScale = m_MoveObjAttributeLst[2].nextScale;
        m_MoveObjAttributeLst[3].nextBoxSize = m_MoveObjAttributeLst[2].nextBoxSize;

        m_MoveObjAttributeLst[2].nextPos = m_MoveObjAttributeLst[1].nextPos;
        m_MoveObjAttributeLst[2].nextScale = m_MoveObjAttributeLst[1].nextScale;
        m_MoveObjAttributeLst[2].nextBoxSize = m_MoveObjAttributeLst[1].nextBoxSize;

        m_MoveObjAttributeLst[1].nextPos = temp;
        m_MoveObjAttributeLst[1].nextScale = tempScale;
        m_MoveObjAttributeLst[1].nextBoxSize = tempBoxSize;
    }

    /// <summary>
    /// Passes every target one place down the list: items 0 to 6 take the target of the item after
    /// them, and item 7 takes item 0's old target.
    /// </summary>
    void MoveLstRight()
    {
        Vector3 temp = m_MoveObjAttributeLst[0].nextPos;
        Vector3 tempScale = m_MoveObjAttributeLst[0].nextScale;
        Vector3 tempBoxSize = m_MoveObjAttributeLst[0].nextBoxSize;

        m_MoveObjAttributeLst[0].nextPos = m_MoveObjAttributeLst[1].nextPos;
        m_MoveObjAttributeLst[0].nextScale = m_MoveObjAttributeLst[1].nextScale;
        m_MoveObjAttributeLst[0].nextBoxSize = m_MoveObjAttributeLst[1].nextBoxSize;

        m_MoveObjAttributeLst[1].nextPos = m_MoveObjAttributeLst[2].nextPos;
        m_MoveObjAttributeLst[1].nextScale = m_MoveObjAttributeLst[2].nextScale;
        m_MoveObjAttributeLst[1].nextBoxSize = m_MoveObjAttributeLst[2].nextBoxSize;

        m_MoveObjAttributeLst[2].nextPos = m_MoveObjAttributeLst[3].nextPos;
        m_MoveObjAttributeLst[2].nextScale = m_MoveObjAttributeLst[3].nextScale;
        m_MoveObjAttributeLst[2].nextBoxSize = m_MoveObjAttributeLst[3].nextBoxSize;

        m_MoveObjAttributeLst[3].nextPos = m_MoveObjAttributeLst[4].nextPos;
        m_MoveObjAttributeLst[3].nextScale = m_MoveObjAttributeLst[4].nextScale;
        m_MoveObjAttributeLst[3].nextBoxSize = m_MoveObjAttributeLst[4].nextBoxSize;

        m_MoveObjAttributeLst[4].nextPos = m_MoveObjAttributeLst[5].nextPos;
        m_MoveObjAttributeLst[4].nextScale = m_MoveObjAttributeLst[5].nextScale;
        m_MoveObjAttributeLst[4].nextBoxSize = m_MoveObjAttributeLst[5].nextBoxSize;

        m_MoveObjAttributeLst[5].nextPos = m_MoveObjAttributeLst[6].nextPos;
        m_MoveObjAttributeLst[5].nextScale = m_MoveObjAttributeLst[6].nextScale;
        m_MoveObjAttributeLst[5].nextBoxSize = m_MoveObjAttributeLst[6].nextBoxSize;

        m_MoveObjAttributeLst[6].nextPos = m_MoveObjAttributeLst[7].nextPos;
        m_MoveObjAttributeLst[6].nextScale = m_MoveObjAttributeLst[7].nextScale;
        m_MoveObjAttributeLst[6].nextBoxSize = m_MoveObjAttributeLst[7].nextBoxSize;

        m_MoveObjAttributeLst[7].nextPos = temp;
        m_MoveObjAttributeLst[7].nextScale = tempScale;
        m_MoveObjAttributeLst[7].nextBoxSize = tempBoxSize;
    }

    void ChangeScale()
    {
        for (int i = 0; i < m_MoveObjAttributeLst.Count; i++)
        {

        }
    }

    /// <summary>
    /// Orders items by the integer left after removing "Mode" from the object name, so Mode2 sorts
    /// before Mode10.
    /// </summary>
    int SortByName(MoveObjAttribute a, MoveObjAttribute b)
    {
        string szNameA = a.Obj.name;
        szNameA = szNameA.Replace("Mode", string.Empty);

        // Any name whose remainder is not an integer makes int.Parse throw during Init.
        int intNameA = int.Parse(szNameA);

        string szNameB = b.Obj.name;
        szNameB = szNameB.Replace("Mode", string.Empty);

        int intNameB = int.Parse(szNameB);

        // Returns 1, 0 or -1 as List.Sort expects, giving ascending order.
        if (intNameA > intNameB)
        {
            return 1;
        }
        else if (intNameA == intNameB)
            return 0;
        else
            return -1;
    }
}
