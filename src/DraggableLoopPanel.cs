/*
 * Lays out the active children of this object as a looping strip of fixed-size cells along one
 * axis, and lets them be dragged, wrapped around and snapped back onto whole cells. Init collects
 * the children and their base scales, and Reposition places them around cell 0. OnDrag moves and
 * rescales every item, wrapping any item that leaves the strip to the opposite end. OnPress(false)
 * tweens all items onto whole cells, and a quick short drag pushes them one extra cell. The item
 * in cell 0 becomes the current index, which is reported by SendMessage and callbacks. MoveIndex
 * and MoveIndexMulti simulate press, drag and release; MoveIndexMulti does it through a state
 * machine that Update steps.
 */
using UnityEngine;
using System.Collections.Generic;
using System; 

[AddComponentMenu("welroro/CommonCtrl/Draggable Loop Panel")]
[ExecuteInEditMode]
public class DraggableLoopPanel : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    private enum DragState
    {
        Begin,
        Moving,
        End,
        Invalid,
        Instant,
    }

    public delegate void OnDragFinished();

    /// <summary>
    /// Picks the axis everywhere: horizontal uses x and cellWidth, vertical uses y and cellHeight.
    /// </summary>
    public Arrangement arrangement = Arrangement.Horizontal;
    /// <summary>
    /// Multiplier applied to each drag delta before the items move.
    /// </summary>
    public float moveSpeed = 1f;
    /// <summary>
    /// Release speed, in accumulated drag units per second, above which a drag shorter than half a
    /// cell still advances one cell.
    /// </summary>
    public float criticalSpeed = 1f;
    /// <summary>
    /// Sum of all drag deltas since the last press. Its sign picks the flick direction, and
    /// together with the press time it gives the release speed.
    /// </summary>
    Vector2 vDragAccumulate = Vector2.zero;
    public int cellWidth = 200;
    public int cellHeight = 200;
    public bool sorted = false;
    /// <summary>
    /// Number of cells on each side of the centre that shrink step by step. With 0, every item
    /// keeps its base scale.
    /// </summary>
    public int cellScaleCount = 0;
    public float cellScale = 0.2f;

    /// <summary>
    /// Largest distance the gradual automated move drags in one frame.
    /// </summary>
    public Vector2 dragSpeed = new Vector2(30, 30);
    /// <summary>
    /// Distance still left to drag for the automated move that Update runs.
    /// </summary>
    Vector2 dragDelta = Vector2.zero;
    DragState dragState = DragState.Invalid;

    /// <summary>
    /// Set when Reposition is requested before Start; Update then performs it.
    /// </summary>
    public bool repositionNow = false;

    /// <summary>
    /// When both this and funcName are set, this object receives funcName with the current index
    /// after every drag step and release.
    /// </summary>
    public GameObject msgTarget;

    public String funcName;

    int currIndex;

    GameObject objCurrObject;

    bool mStarted = false;

    public List<Transform> TransList { get { return lstTrans; } }

    public int CurrIndex { get { return currIndex; } set { currIndex = value; } }

    public GameObject CurrObject { get { return objCurrObject; } }

    public OnDragFinished onDragFinished;
    public OnDragFinished onSpringFinished;

    /// <summary>
    /// Length of the whole loop (cell size times item count) and half of it. Positions are wrapped
    /// into roughly minus to plus clipHalf.
    /// </summary>
    float clipRange = 0;
    float clipHalf = 0;

    /// <summary>
    /// realtimeSinceStartup at the last press; the release speed is measured from it.
    /// </summary>
    float pressTime = 0;

    /// <summary>
    /// Base scales, in the same order as lstTrans. An item's scale is always its base scale times a
    /// factor, so factors never compound.
    /// </summary>
    List<Vector3> lstScales = new List<Vector3>();
    List<Transform> lstTrans = new List<Transform>();

    void Awake()
    {
        Init();
    }

    // Use this for initialization
    void Start()
    {
        mStarted = true;
        Reposition();
    }

    public void Reposition()
    {
        // Before Start this only sets the flag, and Update performs the reposition later.
        if (!mStarted)
        { 
            repositionNow = true;
            return;
        }

        Transform tr = transform;
        // childCount includes inactive children while the list holds only active ones. Any
        // inactive child therefore makes this rebuild the list every time.
        if (tr.childCount != lstTrans.Count)
        {
            Init();
        }

        clipRange = (arrangement == Arrangement.Horizontal) ? (cellWidth * lstTrans.Count) : (cellHeight * lstTrans.Count);
        clipHalf = clipRange * 0.5f;

        int col = 0;
        int row = 0;

        // Items past the middle are shifted back by the whole loop, so the strip is centred on
        // item 0. For example, 5 items of width 200 give a loop of 1000 and positions 0, 200, 400,
        // -400, -200.
        int from = lstTrans.Count / 2;

        for (int i = 0, ilen = lstTrans.Count; i < ilen; ++i)
        {
            Transform trans = lstTrans[i];
            bool isNeg = (i > from) ? true : false;

            float oldZ = trans.localPosition.z;
            // row is always 0, so horizontal items stay on y = 0. Vertical items run downward
            // along -y.
            trans.localPosition = (arrangement == Arrangement.Horizontal) ?
                new Vector3(cellWidth * col - (isNeg ? clipRange : 0f), -cellWidth * row, oldZ) :
                new Vector3(cellWidth * row, -cellHeight * col + (isNeg ? clipRange : 0f), oldZ);
            trans.localScale = lstScales[i];

            ++col;
        }

        // In play mode, a simulated release snaps the items onto cells and sets their scales by
        // distance from the centre.
        if ( Application.isPlaying)
        {
            OnPress(false);
        }
    }

    /// <summary>
    /// Moves a position by the scaled delta and wraps it back into the loop. Integer division
    /// truncates toward zero. With a loop of 1000 (half 500), x = 650 gives 1150/1000 = 1 and
    /// becomes -350, while x = -650 gives -1 and becomes 350. Positions within ±clipHalf are left
    /// unchanged.
    /// </summary>
    Vector3 MovePosition(Vector3 vPos, Vector2 delta)
    {
        int dirFlag = 0;

        if (arrangement == Arrangement.Horizontal)
        {
            vPos.x += delta.x * moveSpeed;

            if (vPos.x > clipHalf)
            {
                dirFlag = ((int)(vPos.x + clipHalf) / (int)clipRange);
                vPos.x -= dirFlag * clipRange;
            }
            else if (vPos.x < -clipHalf)
            {
                dirFlag = ((int)(vPos.x - clipHalf) / (int)clipRange);
                vPos.x -= dirFlag * clipRange;
            }
        }
        else
        {
            vPos.y += delta.y * moveSpeed;

            if (vPos.y > clipHalf)
            {
                dirFlag = ((int)(vPos.y + clipHalf) / (int)clipRange);
                vPos.y -= dirFlag * clipRange;
            }
            else if (vPos.y < -clipHalf)
            {
                dirFlag = ((int)(vPos.y - clipHalf) / (int)clipRange);
                vPos.y -= dirFlag * clipRange;
            }
        }
        return vPos;
    }

    /// <summary>
    /// Rounds a position to the nearest cell index by adding half a cell away from zero and
    /// truncating: width 200 and x = 250 give 350/200, which is cell 1. The increment on exact
    /// multiples only matters below zero. There x = -100 becomes -199, giving cell 0 instead of -1,
    /// so exact negative half-cells round toward zero while positive ones round away.
    /// </summary>
    int GetPositionCellIndex(Vector3 vPos)
    {
        int iCellIndex = 0;

        if (arrangement == Arrangement.Horizontal)
        {
            float fHalfCellWidth = cellWidth * 0.5f;
            float fAddOffset = (vPos.x > 0) ? fHalfCellWidth : -fHalfCellWidth;
            float fPosWithOffset = vPos.x + fAddOffset;

            if ((int)fPosWithOffset % cellWidth == 0)
            {
                ++fPosWithOffset;
            }

            iCellIndex = (int)(fPosWithOffset / cellWidth);
        }
        else
        {
            float fHalfCellHeight = cellHeight * 0.5f;
            float fAddOffset = (vPos.y > 0) ? fHalfCellHeight : -fHalfCellHeight;
            float fPosWithOffset = vPos.y + fAddOffset;

            if ((int)fPosWithOffset % cellHeight == 0)
            {
                ++fPosWithOffset;
            }

            iCellIndex = (int)(fPosWithOffset / cellHeight);
        }

        return iCellIndex;
    }

    /// <summary>
    /// Target position of a cell. Only the axis component is set, and it is positive for positive
    /// indexes in both arrangements.
    /// </summary>
    Vector3 GetCellPostion(int cellIndex)
    {
        Vector3 pos = Vector3.zero;

        if (arrangement == Arrangement.Horizontal)
        {
            pos.x = cellIndex * cellWidth;
        }
        else
        {
            pos.y = cellIndex * cellHeight;
        }

        return pos;

    }

    /// <summary>
    /// Scale factor for a cell: 1 minus |index| times cellScale, up to cellScaleCount cells out,
    /// then a constant one step smaller. With count 2 and step 0.2 the factors are 1, 0.8, 0.6,
    /// then 0.4 beyond.
    /// </summary>
    float GetCellScale(int cellIndex)
    {
        float fScale = 1f;
        int iCellInde = Mathf.Abs(cellIndex);

        if (cellScaleCount > 0)
        {
            if (iCellInde <= cellScaleCount)
            {
                fScale = 1f - iCellInde * cellScale;
            }
            else
            {
                fScale = 1f - (cellScaleCount + 1) * cellScale;
                // If the far-cell factor would be zero or below, far items fall back to full size
                // instead.
                if (fScale <= 0.001)
                {
                    fScale = 1f;
                }
            }
        }
        return fScale;
    }

    /// <summary>
    /// Blends the scale of the item's own cell with the scale of the neighbour it leans toward,
    /// weighted by how far off centre the item is, as a fraction of a cell. Width 200 and x = 260:
    /// the item is in cell 1 at 200, its neighbour is cell 2 and t = 0.3. With the factors above
    /// this gives Lerp(0.8, 0.6, 0.3) = 0.74.
    /// </summary>
    float GetPositionScale(Vector3 vPos)
    {
        int iCellIndex = GetPositionCellIndex(vPos);
        int iCellAbsIndex = Mathf.Abs(iCellIndex);

        float fCurrCellScale = GetCellScale(iCellIndex);
        float fScale = 0;

        if (arrangement == Arrangement.Horizontal)
        {
            float fCellPosX = iCellIndex * cellWidth;

            int iNearCellIndex = 0;
            float fNearCellScale = 0f;
            float t = 0f;
            if (vPos.x > fCellPosX)
            {
                iNearCellIndex = iCellIndex + 1;
            }
            else
            {
                iNearCellIndex = iCellIndex - 1;
            }
            t = (Mathf.Abs(vPos.x - fCellPosX)) / cellWidth;

            fNearCellScale = GetCellScale(iNearCellIndex);
            fScale = Mathf.Lerp(fCurrCellScale, fNearCellScale, t);
        }
        else
        {
            float fCellPosY = iCellIndex * cellHeight;

            int iNearCellIndex = 0;
            float fNearCellScale = 0f;
            float t = 0f;
            if (vPos.y > fCellPosY)
            {
                iNearCellIndex = iCellIndex + 1;
            }
            else
            {
                iNearCellIndex = iCellIndex - 1;
            }
            t = (Mathf.Abs(vPos.y - fCellPosY)) / cellHeight;

            fNearCellScale = GetCellScale(iNearCellIndex);
            fScale = Mathf.Lerp(fCurrCellScale, fNearCellScale, t);
        }
        return fScale;
    }

    /// <summary>
    /// Moves every item by the same delta and rescales each from its base scale. Any item that
    /// lands in cell 0 becomes current, and the index is reported after each step. The automated
    /// moves drive this same method.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        vDragAccumulate += delta;

        // Lets NGUI decide from the drag distance whether this touch still counts as a click.
        if (UICamera.currentTouch != null)
            UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

        for (int i = 0, ilen = lstTrans.Count; i < ilen; ++i)
        {
            Transform trans = lstTrans[i];
            TweenPosition tweenPos = trans.gameObject.GetComponent<TweenPosition>();
            // A snap tween still running from the last release is jumped to its end and stopped.
            // The drag then starts from the tween's target, and the tween cannot pull the items
            // back.
            if (null != tweenPos && tweenPos.enabled)
            {
                tweenPos.Sample(1.0f, true);
                tweenPos.enabled = false;
            }

            TweenScale tweenScale = trans.gameObject.GetComponent<TweenScale>();
            if (null != tweenScale && tweenScale.enabled)
            {
                tweenScale.Sample(1.0f, true);
                tweenScale.enabled = false;
            }

            Vector3 vPos = trans.localPosition;
            Vector3 vScale = lstScales[i];


            vPos = MovePosition(vPos, delta);
            vScale *= GetPositionScale(vPos);

            int iCellIndex = GetPositionCellIndex(vPos);
            if (iCellIndex == 0)
            {
                StoreCurrIndex(trans);
            }

            trans.localPosition = vPos;
            trans.localScale = vScale;
        }

        SendMainIndexMsg();
    }

    /// <summary>
    /// Rebuilds the layout from the first item's position, placing item i exactly i cells further
    /// along and wrapping it, which removes accumulated drift. It then tweens each item to its
    /// nearest whole cell and matching scale over 0.2 s. An empty list skips the loop, so the null
    /// anchor is never read.
    /// </summary>
    void OnReleaseTween(float fSpeed, float delta)
    {

        Transform tCenterTransform = (lstTrans.Count > 0) ? lstTrans[0] : null;

        for (int i = 0, ilen = lstTrans.Count; i < ilen; ++i)
        {
            Transform trans = lstTrans[i];
            Vector3 vPos = tCenterTransform.localPosition;
            if (arrangement == Arrangement.Horizontal)
            {
                vPos.x += i * cellWidth;
            }
            else
            {
                vPos.y += i * cellHeight;
            }

            vPos = MovePosition(vPos, Vector2.zero);
            trans.localPosition = vPos;

            Vector3 vScale = lstScales[i];

            int iCellIndex = GetPositionCellIndex(vPos);

            if (arrangement == Arrangement.Horizontal)
            {
                float fHalfCellWidth = cellWidth * 0.5f;

                // Flick rule: a fast drag shorter than half a cell moves every item one cell in
                // the drag direction. Width 200 and 60 units in 0.1 s give a speed of 600. With
                // criticalSpeed 1 that passes the threshold, and 60 < 100, so the items shift one
                // cell instead of springing back.
                if (Mathf.Abs(fSpeed) > criticalSpeed && Mathf.Abs(delta) < fHalfCellWidth)
                {
                    iCellIndex += vDragAccumulate.x > 0 ? 1 : -1;
                }
            }
            else
            {
                float fHalfCellHeight = cellHeight * 0.5f;

                if (Mathf.Abs(fSpeed) > criticalSpeed && Mathf.Abs(delta) < fHalfCellHeight)
                {
                    iCellIndex += vDragAccumulate.y > 0 ? 1 : -1;
                }
            }


            vScale *= GetCellScale(iCellIndex);
            TweenScale.Begin(trans.gameObject, 0.2f, vScale);

            vPos = GetCellPostion(iCellIndex);
            TweenPosition tp = TweenPosition.Begin(trans.gameObject, 0.2f, vPos);

            // Only the item bound for cell 0 gets the finish hook, so onSpringFinished fires once
            // per release.
            if (iCellIndex == 0)
            {
                StoreCurrIndex(trans);

                if (onSpringFinished != null)
                {
                    tp.onFinished = OnTweenFinished;
                }
            }
        }
    }

    /// <summary>
    /// A press starts a new measurement. A release turns the accumulated drag and the elapsed real
    /// time into a speed, snaps the items, reports the index and raises onDragFinished.
    /// </summary>
    public void OnPress(bool pressed)
    {
        if (pressed)
        {
            pressTime = Time.realtimeSinceStartup;
            vDragAccumulate = Vector2.zero;

            // Pressing also drops any automated move queued for Update.
            dragState = DragState.Invalid;
        }
        else
        {
            float fDeltaTime = Time.realtimeSinceStartup - pressTime;
            Vector2 vSpeed = vDragAccumulate / fDeltaTime;
            float fSpeed = (arrangement == Arrangement.Horizontal) ? vSpeed.x : vSpeed.y;
            float fDelta = (arrangement == Arrangement.Horizontal) ? vDragAccumulate.x : vDragAccumulate.y;

            OnReleaseTween(fSpeed, fDelta);

            SendMainIndexMsg();

            if (onDragFinished != null)
            {
                onDragFinished();
            }
        }
    }

    /// <summary>
    /// Rebuilds the item list from the active children, in hierarchy order or by name, and records
    /// their base scales. It resets the current index to 0 and the current object to the first
    /// item, or null if there are none. clipRange here counts all children, inactive ones included;
    /// Reposition recomputes it from the list.
    /// </summary>
    public void Init()
    {
        Transform tr = transform;
        clipRange = (arrangement == Arrangement.Horizontal) ? (cellWidth * tr.childCount) : (cellHeight * tr.childCount);
        clipHalf = clipRange * 0.5f;

        lstTrans.Clear();
        lstScales.Clear();


        if (sorted)
        {
            for (int i = 0; i < tr.childCount; i++)
            {
                Transform trans = tr.GetChild(i);
                if (false == trans.gameObject.activeSelf)
                    continue;

                lstTrans.Add(trans);
            }

            lstTrans.Sort(SortByName);
        }
        else
        {
            for (int i = 0; i < tr.childCount; i++)
            {
                Transform trans = tr.GetChild(i);
                if (false == trans.gameObject.activeSelf)
                    continue;

                lstTrans.Add(trans);
            }
        }
        // Base scales are captured at this moment, so every later factor multiplies whatever scale
        // the items have now.
        lstTrans.ForEach((Transform trans) =>
        {
            lstScales.Add(trans.localScale);
        });

        currIndex = 0;
        objCurrObject = (lstTrans.Count == 0) ? null : lstTrans[0].gameObject;
    }

   
    /// <summary>
    /// Moves exactly one cell toward iIndex, whatever the distance: currIndex 3 and iIndex 1 give
    /// iSpace 2 and a +1 drag. The one-unit drag is released at once, so its speed is large and it
    /// is far shorter than half a cell. With criticalSpeed forced to 1, it counts as a flick.
    /// </summary>
    public void MoveIndex(int iIndex)
    {
        int iSpace = currIndex - iIndex;
        if (iSpace == 0)
        {
            return;
        }
       Vector2 vDelta = Vector2.zero;
       if (arrangement == Arrangement.Horizontal)
       {
           vDelta.x = iSpace > 0 ? 1f : -1f;
       }
       else
       {
           vDelta.y = iSpace > 0 ? 1f : -1f;
       }

       float backUpSpeed = criticalSpeed;
       //只是为同步指针显示
       criticalSpeed = 1;
       OnPress(true);
       OnDrag(vDelta);
       OnPress(false);

       criticalSpeed = backUpSpeed;
    }

    /// <summary>
    /// Queues a move of iSpace = currIndex - iIndex cells. The move is either done in one drag on
    /// the next Update or stepped over several frames. It does nothing if the panel is already at
    /// iIndex or there is no current item.
    /// </summary>
    public void MoveIndexMulti(int iIndex, bool instant)
    {
        int iSpace = currIndex - iIndex;
        if (iSpace == 0)
        {
            return;
        }

        GameObject obj = CurrObject;
        if (null == obj )
        {
            return;
        }

        // The Vector3 cell position is passed on as a Vector2 drag delta.
        Vector3 vNext = GetCellPostion(iSpace);
        if (instant)
        {
            MoveIndexInstant(vNext);
        }
        else
        {
            MoveIndexGradual(vNext);
        }
    }

    /// <summary>
    /// Only queues the move; Update performs the whole drag on the next frame.
    /// </summary>
    public void MoveIndexInstant(Vector2 delta)
    {
        dragState = DragState.Instant;

        dragDelta = delta;
    }

    void MoveIndexInstantImpl(Vector2 delta)
    {
        OnPress(true);
        OnDrag(delta);
        OnPress(false);
    }

    /// <summary>
    /// Shortens the drag by just under half a cell. The items then stop where they still round to
    /// the target cell, and the release spring covers the rest. Width 200 and 2 cells: 400 - 99 =
    /// 301. An item at 0 reaches 301, rounds to cell 2 and tweens to 400. Since 301 is not under
    /// half a cell, no flick adds another cell.
    /// </summary>
    void MoveIndexGradual(Vector2 delta)
    {

        if (arrangement == Arrangement.Horizontal)
        {
            float fHalfCellWidth = cellWidth * 0.5f;
            if (delta.x > 0)
            {
                delta.x -= fHalfCellWidth - 1;
            }
            else
            {
                delta.x += fHalfCellWidth - 1;
            }
        }
        else
        {
            float fHalfCellHeight = cellHeight * 0.5f;
            if (delta.y > 0)
            {
                delta.y -= fHalfCellHeight - 1;
            }
            else
            {
                delta.y += fHalfCellHeight - 1;
            }
        }

        dragDelta = delta;
        dragState = DragState.Begin;
    }

    // Update is called once per frame
    void Update()
    {
        // In the editor the list is rebuilt first, so added or removed children are picked up.
        if (repositionNow)
        {
            if (!Application.isPlaying)
            {
                Init();
            }

            repositionNow = false;
            Reposition();
        }


        // Automated move state machine: Begin presses, Moving drags at most dragSpeed per frame,
        // End releases, and Instant does all three in one frame. Each path ends in Invalid.
        if (dragState != DragState.Invalid)
        {
            if (dragState == DragState.Begin)
            {
                OnPress(true);

                // Must come after OnPress(true), which itself resets the state to Invalid.
                dragState = DragState.Moving;
            }
            else if (dragState == DragState.Moving)
            {
                //move conntrol
                if (arrangement == Arrangement.Horizontal)
                {
                    // For example, 301 with dragSpeed 30 gives ten frames of 30, then a final 1
                    // and End. Passing the whole dragSpeed vector also adds its other component to
                    // vDragAccumulate, but only the active axis is ever read.
                    if (dragDelta.x > 0)
                    {
                        if (dragDelta.x > dragSpeed.x)
                        {
                            OnDrag(dragSpeed);
                            dragDelta.x -= dragSpeed.x;
                        }
                        else
                        {
                            OnDrag(dragDelta);
                            dragDelta.x = 0;

                            dragState = DragState.End;
                        }

                    }
                    else
                    {
                        if (-dragDelta.x > dragSpeed.x)
                        {
                            OnDrag(-dragSpeed);
                            dragDelta.x += dragSpeed.x;
                        }
                        else
                        {
                            OnDrag(dragDelta);
                            dragDelta.x = 0;

                            dragState = DragState.End;
                        }
                    }
                }
                else
                {
                    if (dragDelta.y > 0)
                    {
                        if (dragDelta.y > dragSpeed.y)
                        {
                            OnDrag(dragSpeed);
                            dragDelta.y -= dragSpeed.y;
                        }
                        else
                        {
                            OnDrag(dragDelta);
                            dragDelta.y = 0;

                            dragState = DragState.End;
                        }

                    }
                    else
                    {
                        if (-dragDelta.y > dragSpeed.y)
                        {
                            OnDrag(-dragSpeed);
                            dragDelta.y += dragSpeed.y;
                        }
                        else
                        {
                            OnDrag(dragDelta);
                            dragDelta.y = 0;

                            dragState = DragState.End;
                        }
                    }
                }
            }
            else if (dragState == DragState.End)
            {
                // Uses the same forced threshold as MoveIndex.
                float fSpeed = criticalSpeed;
                //只为同步头像显示
                criticalSpeed = 1;
                OnPress(false);
                criticalSpeed = fSpeed;

                dragState = DragState.Invalid;
            }
            else if (dragState == DragState.Instant)
            {

                MoveIndexInstantImpl(dragDelta);

                dragState = DragState.Invalid;
            }
        }
    }

    void SendMainIndexMsg()
    {
        if (null != msgTarget && !String.IsNullOrEmpty(funcName))
        {
            // DontRequireReceiver means no error is raised when the target lacks the method.
            msgTarget.SendMessage(funcName, CurrIndex, SendMessageOptions.DontRequireReceiver);
        }
    }

    void StoreCurrIndex(Transform t)
    {
        // IndexOf returns -1 for a transform that is not in the list.
        currIndex = lstTrans.IndexOf(t);
        objCurrObject = (null == t) ? null : t.gameObject;
    }


    void OnTweenFinished(UITweener tw)
    {
        if (onSpringFinished != null)
        {
            onSpringFinished();
        }
    }

    /// <summary>
    /// A null argument returns -1 whichever side it is on. Otherwise this uses the culture-aware
    /// string.Compare, so "Item10" sorts before "Item2".
    /// </summary>
    public static int SortByName(Transform a, Transform b)
    {
        if (null == a || null == b)
        {
            return -1;
        }

        return string.Compare(a.name, b.name);
    }
}
