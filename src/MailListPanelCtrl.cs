/*
 * Implements a recycled scrolling mail list on NGUI. Awake sizes a fixed pool of item views from
 * the clip height and clones them from a template. As the draggable panel moves, OnPanelMove turns
 * its vertical offset into a first visible data index and rotates pool entries between the ends of
 * the linked list. RepositionMailList then binds each entry to listMailData at its index and lays
 * out the grid. UpdateMailList must supply the data after Awake, and entries reaching the end of
 * the data ask MailLogic for more mail.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MailListPanelCtrl : MonoBehaviour {
    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2;
    private UIGrid mailGrid;
    private UIPanel clipPanel;
    private UIDraggablePanel dragPanel;
    private MailSingleItem cboMailSummaryTemplate;
    private Transform dragPanelTransform;
    private float fDragPanelOriPosY;

    private int maxVisibleSummaryCount;
    /// <summary>
    /// Node order is display order: the first node shows listMailData[currFirstVisibleIndex], and
    /// each following node shows the next index.
    /// </summary>
    private LinkedList<MailSingleItem> listMailSummary = new LinkedList<MailSingleItem>();
    /// <summary>
    /// Scaled in UpdateMailList to the full list height, so the drag bounds cover every mail and
    /// not just the pooled rows.
    /// </summary>
    private GameObject objHugeDummyBackground;

    public delegate void OnMailVisible(long MailId);
    public OnMailVisible onMailVisibleCallBack = null;
    public OnCtrlClickCallBack onCtrlClickCallBack;

    public long defSelId { get; set; }

    private List<MailLogic.MailDataInfo> listMailData;
    public int MailDataCount {
        get {
            return listMailData==null?0: listMailData.Count;
        }
    }

    private int currFirstVisibleIndex = 0;
    private float LastPanelPosY = 0;

    #region MonoBehaviour
    void Awake() {
        mailGrid = NGUITools.FindChildComponent<UIGrid>(gameObject, "Offset");
        objHugeDummyBackground = NGUITools.FindChild(gameObject, "HugeDummyBackground");
        cboMailSummaryTemplate = NGUITools.FindChildComponent<MailSingleItem>(gameObject, "Offset/MailItem");
        if (null != cboMailSummaryTemplate) {
            // The template is active while the pool is cloned from it and is hidden again at the
            // end of Awake.
            cboMailSummaryTemplate.gameObject.SetActive(true);
        }

        clipPanel = this.gameObject.GetComponent<UIPanel>();
        if (null != clipPanel) {

            dragPanel = this.gameObject.GetComponent<UIDraggablePanel>();
            if (null != dragPanel) {
                if (dragPanel.disableDragIfFits) {
                    dragPanel.onDragBeginLimit = OnDragBeginLimit;
                }

                dragPanel.onPanelMove = OnPanelMove;
                dragPanel.onSpringFinished = OnPanelDragFinished;
            }
        }

        // If any of these is missing, Awake stops here, the pool stays empty and nothing is ever
        // displayed.
        if (null == dragPanel || null == clipPanel || null == mailGrid) {
            return;
        }

        dragPanelTransform = dragPanel.gameObject.transform;
        // Scroll distance is measured from this resting Y, so a value of zero means the list is at
        // the top.
        fDragPanelOriPosY = dragPanelTransform.localPosition.y;

        // Example: a clip height of 400 and cellHeight of 100 give 4 + 2 = 6 entries; the two
        // extras cover part-visible rows at both edges while scrolling.
        maxVisibleSummaryCount = (int)(clipPanel.clipRange.w / mailGrid.cellHeight) + 2;
        for (int i = 0; i < maxVisibleSummaryCount; i++) {
            MailSingleItem newMail = CreateNewMailSummary();
            if (null != newMail) {
                newMail.gameObject.SetActive(false);
            }
            listMailSummary.AddLast(newMail);
        }

        if (null != cboMailSummaryTemplate) {
            cboMailSummaryTemplate.gameObject.SetActive(false);
        }
    }

    void Start() {

    }
    #endregion

    #region function
    private MailSingleItem CreateNewMailSummary() {
        // The clone is parented beside the template under the grid object, so the grid lays it
        // out.
        GameObject newMailItem = NGUITools.AddCloneChild(cboMailSummaryTemplate.gameObject.transform.parent.gameObject,
                                                        cboMailSummaryTemplate.gameObject);
        if (null == newMailItem) {
            return null;
        }
        MailSingleItem msIns = newMailItem.GetComponent<MailSingleItem>();
        return msIns;
    }

    private bool OnDragBeginLimit() {
        // With 6 pooled entries, this returns true once there are 4 or more mails.
        return MailDataCount >= (maxVisibleSummaryCount - MAX_INVISIBLE_SUMMARY_COUNT);
    }

    private void OnPanelDragFinished() {
        if (null == clipPanel) {
            return;
        }

        foreach (MailSingleItem entry in listMailSummary) {

        }
    }

    //向上拖动为 正
    private void OnPanelMove(ref Vector3 offset, int nflag) {
        if (null == dragPanelTransform || null == mailGrid) {
            return;
        }

        float dragPanelPosY = dragPanelTransform.localPosition.y;

        //上移为正  
        float offsetY = MailDataCount > maxVisibleSummaryCount ? (MailDataCount - maxVisibleSummaryCount) * mailGrid.cellHeight : 0;
        dragPanelPosY = Mathf.Clamp(dragPanelPosY, fDragPanelOriPosY, fDragPanelOriPosY + offsetY);

        float fDragY = dragPanelPosY - fDragPanelOriPosY;
        //+:向上
        //-:向下
        int firstDragCount = (int)(fDragY / mailGrid.cellHeight);
        // The row delta is taken before clamping and decides how far the pool rotates.
        int offsetDragCount = firstDragCount - currFirstVisibleIndex;

        currFirstVisibleIndex = firstDragCount;
        //排除头与尾的误差
        int MaxScroll = MailDataCount > this.maxVisibleSummaryCount ? MailDataCount - this.maxVisibleSummaryCount : 0;
        if (currFirstVisibleIndex > MaxScroll) currFirstVisibleIndex = MaxScroll;
        if (currFirstVisibleIndex < 0) currFirstVisibleIndex = 0;

        // The grid is re-laid out only when the first visible row actually changes.
        if (offsetDragCount == 0) {
            return;
        }

        bool isMoveFirstToLast = offsetDragCount > 0 ? true : false;

        int absDragCount = Mathf.Abs(offsetDragCount);
        // A jump of at least the pool size skips rotation, because every entry is rebound by
        // position in RepositionMailList anyway.
        if (absDragCount < maxVisibleSummaryCount) {
            if (listMailSummary == null) return;
            if (isMoveFirstToLast) {
                for (int i = 0; i < absDragCount; i++) {
                    // Scrolling up moves head entries that left the top to the tail so they can
                    // show the next rows; the else branch does the reverse.
                    MailSingleItem first = listMailSummary.First.Value;
                    listMailSummary.RemoveFirst();
                    listMailSummary.AddLast(first);
                }
            }
            else {
                for (int i = 0; i < absDragCount; i++) {
                    MailSingleItem last = listMailSummary.Last.Value;
                    listMailSummary.RemoveLast();
                    listMailSummary.AddFirst(last);
                }
            }
        }

        RepositionMailList();
    }

    private void RepositionMailList() {
        long currSel = MailSingleItem.LastSelectMailId;

        int i = 0;
        foreach (MailSingleItem msEntry in listMailSummary) {
            if (null == msEntry) {
                continue;
            }
            int dataIndex = currFirstVisibleIndex + i;
            bool bVisible = dataIndex < MailDataCount;
            msEntry.onClickCallBack = onCtrlClickCallBack;
            // The name is the zero-padded 1-based data index (index 6 becomes "0007"), which gives
            // the sorted grid its order.
            msEntry.gameObject.name = StringFormat.Format("{0:0000}", dataIndex + 1);
            msEntry.gameObject.SetActive(bVisible);
            if (bVisible) {
                MailLogic.MailDataInfo setData = listMailData[dataIndex];
                // Returning here also skips the grid layout below for this pass.
                if (setData == null) {
                    return;
                }
                if (msEntry.setMailSingleItemData.mailItem == null) {
                    return;
                }
                // Data is reassigned only when the mail changes, so entries that stay on the same
                // mail are not refreshed.
                if (msEntry.setMailSingleItemData.mailItem.MailId != setData.mailItem.MailId) {
                    msEntry.setMailSingleItemData = setData;
                }

                bool setSel = currSel != 0 && msEntry.MailID == currSel;
                msEntry.Selected = setSel;
            }

            // True for the last data item and for hidden entries past it. Example: with 20 mails,
            // index 19 gives 1, and MailLogic is asked for more while bAskMoreMailLst is set.
            if ((listMailData.Count - dataIndex) <= 1 && MailLogic.Instance.bAskMoreMailLst) {
                MailLogic.Instance.QueryMailListMsg();                
            }
            i++;
        }

        if (null != mailGrid) {
            // Shifts the grid start down by the scrolled rows, so the entry for index 3 sits three
            // cells below the top of the content.
            mailGrid.mDefalutFirstY = -currFirstVisibleIndex * mailGrid.cellHeight;
            mailGrid.sorted = true;
            mailGrid.Reposition();

            // When the content does not need vertical movement, the panel is snapped back inside
            // its bounds.
            if (null != dragPanel && !dragPanel.shouldMoveVertically) {
                dragPanel.RestrictWithoutBoundsV(false, true);
            }
        }
    }

    private void RepositionMailListCoroutine() {
        RepositionMailList();
        OnPanelDragFinished();

        // 选中默认选项
        if (defSelId != 0) {
            // Only a pooled entry currently bound to defSelId is found, so a default selection
            // that is scrolled out of view is not clicked.
            MailSingleItem msItem = GetMailSummary(defSelId);
            if (null != msItem) {
                msItem.OnClick();
            }
        }
    }

    private void MoveToTop() {
        if (null != dragPanel) {
            // The resting Y is re-read after the snap, so later offsets are measured from the new
            // top.
            dragPanel.RestrictWithoutBoundsV(true, true);
            if (null != dragPanelTransform) {
                fDragPanelOriPosY = dragPanelTransform.localPosition.y;
            }
            currFirstVisibleIndex = 0;
        }
    }

    public void UpdateMailList(List<MailLogic.MailDataInfo> listInfo, OnCtrlClickCallBack clickCallBack) {
        // While the object is hidden, the call is ignored entirely and the new data is not stored.
        if (!gameObject.activeInHierarchy) {
            return;
        }

        listMailData = listInfo;
        onCtrlClickCallBack = clickCallBack;

        if (null != mailGrid && null != objHugeDummyBackground) {
            Vector3 v3Scale = objHugeDummyBackground.transform.localScale;
            // Example: 20 mails with cellHeight 100 give a background 2000 units tall.
            v3Scale.y = mailGrid.cellHeight * MailDataCount;
            objHugeDummyBackground.transform.localScale = v3Scale;
        }

        RepositionMailListCoroutine();

        if (null != mailGrid) {
            mailGrid.repositionNow = true;
        }
    }

    public void ClearMailList() {
        // Destroys every pooled view and leaves the pool empty; Awake is the only code that
        // refills it.
        while (listMailSummary.Count > 0) {
            MailSingleItem entry = listMailSummary.Last.Value;
            if (null != entry) {
                UnityEngine.Object.DestroyImmediate(entry.gameObject);
            }
            listMailSummary.RemoveLast();
        }
        MailSingleItem.LastSelectMailId = 0;
    }

    public MailSingleItem GetMailSummary(long mailID) {
        // Searches only pooled entries, so only mails that are currently bound to a view can
        // match.
        foreach (MailSingleItem entry in listMailSummary) {
            if (null != entry && entry.MailID == mailID) {
                return entry;
            }
        }
        return null;
    }

    public void ResetInfo(MailLogic.MailDataInfo info) {
        if (info == null || info.mailItem == null) {
            return;
        }
        MailSingleItem item = GetMailSummary(info.mailItem.MailId);
        if (item != null) {
            item.setMailSingleItemData = info;
        }
    }

    public void RemoveInfo(long mailID) {
        if (mailID <= 0)
            return;
        // Chooses the entry to select after removal. For active entries A, B, C with B removed, C
        // is chosen; for A, B with B last, A is kept. If the id is not found, the last active
        // entry is chosen.
        MailSingleItem preSelectMail = null;
        //删除项是否移到底部（是否有下一个）
        bool bNotLastest = false;
        foreach (MailSingleItem entry in listMailSummary) {
            // Hidden entries carry no mail for this page, so they are skipped.
            if (entry.gameObject.activeInHierarchy == false)
                continue;
            //要被删除的邮件项
            if (bNotLastest == false && entry.MailID == mailID) {
                bNotLastest = true;
                continue;
            }
            preSelectMail = entry;
            //已找到，提前中断循环
            if (bNotLastest) {
                break;
            }
        }

        if (preSelectMail != null) {
            preSelectMail.Selected = true;
            MailLogic.Instance.CurSelectMailItemID = preSelectMail.MailID;
        }

        Vector3 v = Vector3.zero;
        // The offset argument is not read; this re-runs the row calculation from the panel's
        // current position and re-lays out only if the first row changed.
        OnPanelMove(ref v, 1);
    }
    #endregion
}
