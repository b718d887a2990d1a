/*
 * Shows a long friend list with a small fixed pool of FriendInfoSummary rows that are rebound as
 * the panel scrolls. Start clones a template enough times to cover the clipped height plus two
 * spare rows. A dummy background is scaled to the full list height so the drag panel can scroll
 * its whole length. OnPanelMove turns the panel offset into a first visible index, rotates the
 * pool and calls RepositionFriendList to bind each pooled row to its friend. UpdateFriendList
 * stores the data and defers layout to the end of the frame, after which visible friends are
 * reported and the default row is clicked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[AddComponentMenu("welroro/Friend/FriendListCtrl")]
public class FriendListCtrl : MonoBehaviour
{
    /// <summary>
    /// Pooled rows beyond those that fit in the clip height.
    /// </summary>
    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2;
 
    private UIGrid gridFriendList;
    private FriendInfoSummary cboFriendInfoSummaryTemplate;
    private UIPanel clipPanel;
    private UIDraggablePanel dragPanel;
 
    private Transform dragPanelTransform;
    private float fDragPanelOriPosY;
    /// <summary>
    /// Pool size; with a 400-unit clip height and 100-unit cells it is 400/100 + 2 = 6.
    /// </summary>
    private int maxVisibleSummaryCount;
 
    private GameObject objHugeDummyBackground;
 
    /// <summary>
    /// Pool in display order: the first node shows friend currFirstVisibleIndex, the next node the
    /// following friend, and so on.
    /// </summary>
    private LinkedList<FriendInfoSummary> listFriendSummary = new LinkedList<FriendInfoSummary>();
    private List<FriendInfo> listFriendInfo;
 
    /// <summary>
    /// Char id clicked after each deferred layout, when it is non-zero and currently bound to a
    /// pooled row.
    /// </summary>
    public long defSelId
    {
        get;
        set;
    }
 
    public delegate void OnFriendVisible(long charId);
    public OnFriendVisible onFriendVisibleCallBack;
 
    public int friendCount
    {
        get { return null == listFriendInfo ? 0 : listFriendInfo.Count; }
    }
 
    public OnCtrlClickCallBack onCtrlClickCallBack;
 
    /// <summary>
    /// Index into listFriendInfo of the friend bound to the first pooled row; OnPanelMove keeps it
    /// between 0 and friendCount minus the pool size.
    /// </summary>
    private int currFirstVisibleIndex;
 
    /// <summary>
    /// Clears every pooled row's selection, then applies the given state to the row bound to
    /// charId; friends not bound to a row are unaffected.
    /// </summary>
    public void SelectFriendSummary(long charId, bool selected)
    {
        foreach (var friendSummary in listFriendSummary)
        {
            if (null == friendSummary) continue;
            friendSummary.Selected = false;
            if (friendSummary.CharId == charId)
            {
                friendSummary.Selected = selected;
            }
        }
    }
 
    public void UpdateFriendList(List<FriendInfo> listInfo, OnCtrlClickCallBack clickCallBack)
    {
        // Ignored while hidden, so a list sent then is neither stored nor laid out.
        if (!gameObject.activeInHierarchy) return;
        this.listFriendInfo = listInfo;
        this.onCtrlClickCallBack = clickCallBack;
 
        if (null != gridFriendList && null != objHugeDummyBackground)
        {
            Vector3 scale = objHugeDummyBackground.transform.localScale;
            // The dummy background spans the whole list, e.g. 50 friends with 100-unit cells gives
            // 5000, so the drag panel scrolls as if every row existed.
            scale.y = gridFriendList.cellHeight * friendCount;
            objHugeDummyBackground.transform.localScale = scale;
        }
 
        StartCoroutine(RepositionFriendListCoroutine());
        if (null != gridFriendList)
        {
            gridFriendList.repositionNow = true;
        }
    }
 
    private IEnumerator RepositionFriendListCoroutine()
    {
        // Layout waits for the end of the frame, then binds rows, reports visible friends and
        // clicks the default row.
        yield return new WaitForEndOfFrame();
        RepositionFriendList();
        OnPanelDragFinished();
        if (defSelId != 0)
        {
            FriendInfoSummary infoSummary = GetFriendInfoSummary(defSelId);
            if (null != infoSummary)
            {
                infoSummary.OnClick();
            }
        }
    }
 
    private void RepositionFriendList()
    {
        long lastSelectCharId = FriendInfoSummary.LastSelectCharId;
        int showIndex = 0;
        foreach (var item in listFriendSummary)
        {
            if (null == item) continue;
 
            // With first index 2, pooled rows get friends 2, 3, 4 and so on; rows past the end of
            // the list are hidden.
            int realIndex = currFirstVisibleIndex + showIndex;
            bool visible = realIndex < friendCount;
            item.onClickCallBack = onCtrlClickCallBack;
            // Zero-padded names such as 0003 keep the sorted grid's alphabetical order equal to
            // list order.
            item.gameObject.name = StringFormat.Format("{0:0000}", realIndex + 1);
            // Activated before setInfo because most summary setters skip inactive rows.
            item.gameObject.SetActive(visible);
            if (visible)
            {
                FriendInfo info = listFriendInfo[realIndex];
                item.setInfo(info);
                // Reselects whichever row now shows the remembered id, so the selection follows
                // the friend rather than the pooled object.
                bool selected = lastSelectCharId != 0 && item.CharId == lastSelectCharId;
                item.Selected = selected;
                item.InRoom = info.InRoom;
            }
            showIndex++;
        }
 
        if (null != gridFriendList)
        {
            // For first index 2 and 100-unit cells, the grid is given -200 before Reposition.
            gridFriendList.mDefalutFirstY = -currFirstVisibleIndex*gridFriendList.cellHeight;
            gridFriendList.sorted = true;
            gridFriendList.Reposition();
            if (null != dragPanel && !dragPanel.shouldMoveVertically)
            {
                dragPanel.RestrictWithoutBoundsV(false);
            }
        }
    }
 
    public void MoveToTop()
    {
        if (null != dragPanel)
        {
            dragPanel.RestrictWithoutBoundsV(true);
            // Takes the current panel y as the new scroll origin for OnPanelMove, so offsets are
            // measured from here.
            if (null != dragPanelTransform) fDragPanelOriPosY = dragPanelTransform.localPosition.y;
            currFirstVisibleIndex = 0;
        }
    }
    public void ClearFriendList()
    {
        // Destroys pooled rows from the back until the pool is empty.
        while (listFriendSummary.Count > 0)
        {
            FriendInfoSummary summary = listFriendSummary.Last.Value;
            if (null != summary)
            {
                DestroyImmediate(summary.gameObject);
            }
            listFriendSummary.RemoveLast();
        }
    }
 
    public FriendInfoSummary GetFriendInfoSummary(long id)
    {
        foreach (var item in listFriendSummary)
        {
            if (null != item && item.CharId == id)
            {
                return item;
            }
        }
        return null;
    }
 
    FriendInfoSummary CreateNewFriendInfoSummary()
    {
        // Clones the template under its own parent. The summary may be null if the clone lacks the
        // component, and Start still adds it to the pool.
        GameObject go = NGUITools.AddCloneChild(cboFriendInfoSummaryTemplate.gameObject.transform.parent.gameObject,cboFriendInfoSummaryTemplate.gameObject);
        FriendInfoSummary summary = go.GetComponent<FriendInfoSummary>();
        if (null != summary)
        {
            summary.Online = false;
        }
        return summary;
    }
 
    void Awake()
    {
        gridFriendList = NGUITools.FindChildComponent<UIGrid>(gameObject, "Offset");
        objHugeDummyBackground = NGUITools.FindChild(gameObject, "HugeDummyBackground");
        cboFriendInfoSummaryTemplate = NGUITools.FindChildComponent<FriendInfoSummary>(gameObject, "Offset/Friend0");
        // The template stays active while the pool is cloned and is hidden in Start afterwards.
        if (null != cboFriendInfoSummaryTemplate)
        {
            cboFriendInfoSummaryTemplate.gameObject.SetActive(true);
        }
 
        clipPanel = gameObject.GetComponent<UIPanel>();
        if (null != clipPanel)
        {
            dragPanel = gameObject.GetComponent<UIDraggablePanel>();
            if (null != dragPanel)
            {
                if (dragPanel.disableDragIfFits)
                {
                    // The drag limit callback is hooked only when the panel is set to disable
                    // dragging when content fits.
                    dragPanel.onDragBeginLimit = OnDragBeginLimit;
                }
                dragPanel.onPanelMove = OnPanelMove;
                dragPanel.onSpringFinished = OnPanelDragFinished;
            }
        }
    }
 
    void Start()
    {
        if (null == dragPanel || null == clipPanel)
        {
            return;
        }
        dragPanelTransform = dragPanel.gameObject.transform;
        fDragPanelOriPosY = dragPanelTransform.localPosition.y;
 
        maxVisibleSummaryCount = (int)(clipPanel.clipRange.w/gridFriendList.cellHeight) + MAX_INVISIBLE_SUMMARY_COUNT;
        for (int i = 0; i < maxVisibleSummaryCount; ++i )
        {
            FriendInfoSummary summary = CreateNewFriendInfoSummary();
            if (null != summary)
            {
               summary.gameObject.SetActive(false);
            }
            listFriendSummary.AddLast(summary);
        }
 
        if (null != cboFriendInfoSummaryTemplate)
        {
            cboFriendInfoSummaryTemplate.gameObject.SetActive(false);
        }
        // a list given before the summaries were made (the screen shows it as it opens) is laid out now
        if (null != listFriendInfo)
        {
            StartCoroutine(RepositionFriendListCoroutine());
        }
    }
 
    bool OnDragBeginLimit()
    {
        // True once the list has at least as many friends as the rows that fit, e.g. 4 or more
        // with a pool of 6.
        return friendCount >= maxVisibleSummaryCount - MAX_INVISIBLE_SUMMARY_COUNT;
    }
 
    void OnPanelDragFinished()
    {
        if (null == clipPanel)
        {
            return;
        }
 
        // Reports the id of each pooled row whose name label lies inside the clip area.
        foreach (var item in listFriendSummary)
        {
            if (null == item || null == item.nameLabel)
            {
                continue;
            }
 
            bool visible = clipPanel.IsVisible(item.nameLabel);
            if(visible && null != onFriendVisibleCallBack)
            {
                onFriendVisibleCallBack(item.CharId);
            }
        }
    }
 
    void OnPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == dragPanelTransform || null == gridFriendList)
        {
            return;
        }
 
        float dragPanelCurrentPos = dragPanelTransform.localPosition.y;
 
        // Offset range: 50 friends, a pool of 6 and 100-unit cells give 0 to 4400 above the
        // origin.
        float maxDeltaPosY = friendCount > maxVisibleSummaryCount ? (friendCount - maxVisibleSummaryCount)*gridFriendList.cellHeight : 0;
        dragPanelCurrentPos = Mathf.Clamp(dragPanelCurrentPos, fDragPanelOriPosY, fDragPanelOriPosY + maxDeltaPosY);
 
        float deltaPos = dragPanelCurrentPos - fDragPanelOriPosY;
        // An offset of 250 gives first index 2 and, from 0, a deltaIndex of 2.
        int newFirstVisibleIndex = (int)(deltaPos / gridFriendList.cellHeight);
        int deltaIndex = newFirstVisibleIndex - currFirstVisibleIndex;
        currFirstVisibleIndex = newFirstVisibleIndex;
        int maxFirstIndex = friendCount > maxVisibleSummaryCount ? friendCount - maxVisibleSummaryCount : 0;
        if (currFirstVisibleIndex > maxFirstIndex)
        {
            currFirstVisibleIndex = maxFirstIndex;
        }
        if (currFirstVisibleIndex < 0)
        {
            currFirstVisibleIndex = 0;
        }
 
        if (deltaIndex != 0)
        {
            bool isForward = deltaIndex > 0;
            int deltaMove = Mathf.Abs(deltaIndex);
            // Rotates the pool by deltaIndex nodes so rows that scrolled out are reused at the
            // other end. A jump of a whole pool or more skips rotation, and every row is rebound
            // anyway.
            if (deltaMove < maxVisibleSummaryCount)
            {
                if (isForward)
                {
                    for (int i = 0; i < deltaMove; i++)
                    {
                        FriendInfoSummary summaryInfo = listFriendSummary.First.Value;
                        listFriendSummary.RemoveFirst();
                        listFriendSummary.AddLast(summaryInfo);
                    }
                }
                else
                {
                    for (int i = 0; i < deltaMove; i++)
                    {
                        FriendInfoSummary summaryInfo = listFriendSummary.Last.Value;
                        listFriendSummary.RemoveLast();
                        listFriendSummary.AddFirst(summaryInfo);
                    }
                }
            }
            // Runs only when the first index changed.
            RepositionFriendList();
        }
    }
}
