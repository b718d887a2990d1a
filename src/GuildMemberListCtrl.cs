/*
 * Virtualized guild member list: a fixed pool of summary rows, cloned from a template in Start, is
 * reused as the panel scrolls. OnPanelMove turns the drag position into the index of the first
 * visible member and rotates the pooled rows. RepositionGuildMemberList then binds each row to
 * currFirstVisibleIndex plus its place in the pool and offsets the grid to that index. A dummy
 * background sized to the full member count gives the panel its scroll range, and rows near the
 * loaded end ask GuildLogicMain for more members.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// 工会成员列表裁剪滚动，并队顶部显示的成员排序
/// </summary>
public class GuildMemberListCtrl : MonoBehaviour
{
    private UIGrid gridGuildMemberList;
    private GuildMemberInfoSummary cboGuildMemberInfoSummaryTemplate;

    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2; //list显示的多余的个数的限制

    private UIPanel clipPanel;
    private UIDraggablePanel dragPanel;
    private Transform dragPanelTransform;
    /// <summary>
    /// The panel y that corresponds to index 0; OnPanelMove measures scrolling from it, and
    /// MoveToTop resets it.
    /// </summary>
    private float fDragPanelOriPosY;

    /// <summary>
    /// Pooled rows in display order, top to bottom; OnPanelMove rotates them rather than creating
    /// new ones.
    /// </summary>
    private LinkedList<GuildMemberInfoSummary> listGuildMemberSummary = new LinkedList<GuildMemberInfoSummary>();

    private int maxVisibleSummaryCount;

    /// <summary>
    /// Char id of the member to select after a rebuild; it is updated to whichever row
    /// RepositionGuildMemberList marks as selected.
    /// </summary>
    public long defSelId { get; set; }

    /// <summary>
    /// Scaled to cellHeight times the member count so the dragged content spans the whole list, not
    /// just the pool.
    /// </summary>
    private GameObject objHugeDummyBackground;
    private List<ZenmeTec.GuildMemInfo> listGuildMemberInfo; //公会所有成员的列表
    public OnGuildMemberCtrlClickCallBack onGuildMemberCtrlClickCallBack;

    public int guildMemberCount
    {
        get { return null == listGuildMemberInfo ? 0 : listGuildMemberInfo.Count; }
    }

    //当前第一个显示的召唤师的索引
    private int currFirstVisibleIndex = 0;

    #region Interface of GuildMemberInfoSummary

    /// <summary>
    /// Only rows currently bound are touched: each one is cleared, and a row whose CharId matches
    /// takes the given state.
    /// </summary>
    public void SelectGuildMemberSummary(long charId, bool selected)
    {
        //当前列表中先全取消地选中
        foreach (var item in listGuildMemberSummary)
        {
            if (null == item)
            {
                continue;
            }
            item.Selected = false;
            if (item.CharId == charId)
            {
                item.Selected = selected;
            }
        }
    }

    #endregion


    /// <summary>
    /// 更新公会成员列表
    /// </summary>
    /// <param name="listInfo">GuildMemInfo列表</param>
    public void UpdateGuildMemberList(List<ZenmeTec.GuildMemInfo> listInfo, OnGuildMemberCtrlClickCallBack clickCallBack)
    {
        // Unity cannot start a coroutine on an inactive GameObject, so an inactive list ignores
        // the update and keeps its old data.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        listGuildMemberInfo = listInfo;
        onGuildMemberCtrlClickCallBack = clickCallBack;

        if (null != gridGuildMemberList && null != objHugeDummyBackground)
        {
            Vector3 scale = objHugeDummyBackground.transform.localScale;
            scale.y = gridGuildMemberList.cellHeight * guildMemberCount;
            objHugeDummyBackground.transform.localScale = scale;
        }

        StartCoroutine(RepositionGuildMemberListCoroutine());

        if (null != gridGuildMemberList)
        {
            gridGuildMemberList.repositionNow = true;
        }
    }

    IEnumerator RepositionGuildMemberListCoroutine()
    {
        // Waits until the end of the frame, after this frame's updates have run with repositionNow
        // set, before binding rows.
        yield return new WaitForEndOfFrame();

        RepositionGuildMemberList();
        OnPanelDragFinished();

        // Replays a click on the default member's row so the selection's handlers run again; it
        // does nothing if that member has no row in the pool.
        if (defSelId != 0)
        {
            var summary = GetGuildMemberInfoSummary(defSelId);
            if (null != summary)
            {
                summary.OnClick();
            }
        }
    }

    private void RepositionGuildMemberList()
    {
        // This value is static across instances; 0 means nothing has been chosen yet, in which
        // case the first bound row becomes the selection.
        long lastSelCharId = GuildMemberInfoSummary.LastSelectCharId;  //用于定位一次被选择后切换的问题

        int nOffset = 0;
        foreach (var item in listGuildMemberSummary)
        {
            if (null == item)
            {
                continue;
            }

            int nCurrIndex = currFirstVisibleIndex + nOffset; //当前行对应的logic索引
            // Rows past the member count are hidden, e.g. 3 members in a 7-row pool show only rows
            // 0–2.
            bool bActivate = nCurrIndex < guildMemberCount;
            item.onGuildMemberClickCallBack = onGuildMemberCtrlClickCallBack;
            // Names are the 1-based index written with four digits, e.g. index 11 becomes 0012, so
            // the sorted grid orders rows by member index.
            item.gameObject.name = StringFormat.Format("{0:0000}", nCurrIndex + 1);
            item.gameObject.SetActive(bActivate);
            if (bActivate)
            {
                ZenmeTec.GuildMemInfo info = listGuildMemberInfo[nCurrIndex];
                // A missing entry leaves the row with its old content and skips both the selection
                // step and the fetch check.
                if (info == null || info.PlayBaseInfo == null)
                {
                    nOffset++;
                    continue;
                }

                if (item.CharId != info.PlayBaseInfo.CharId)
                {
                    item.setInfo(info);
                }
                if (0 == lastSelCharId)
                {
                    lastSelCharId = item.CharId;
                }
                bool bSelected = lastSelCharId != 0 && item.CharId == lastSelCharId;
                item.Selected = bSelected;
                if (bSelected)
                {
                    defSelId = item.CharId;
                }
            }

            //如果最后一条离列表最底部还有10列，则向后台请求更多数据
            if ((listGuildMemberInfo.Count - nCurrIndex) < 10 && listGuildMemberInfo.Count < GuildLogicMain.Instance.GuildMemListMaxCount)
            {
                // Asks for more members once fewer than 10 loaded entries lie at or after this
                // row's index, while the loaded count is below the guild maximum. For example, 30
                // loaded with row index 22 leaves 8, so a request is sent.
                GuildLogicMain.Instance.AskMoreGuildMemberList();
            }

            nOffset++;
        }

        if (null != gridGuildMemberList)
        {
            // Gives the grid a starting y of minus the first visible index times cellHeight, e.g.
            // index 5 with cellHeight 80 gives -400.
            gridGuildMemberList.mDefalutFirstY = -currFirstVisibleIndex * gridGuildMemberList.cellHeight;
            gridGuildMemberList.sorted = true;
            gridGuildMemberList.Reposition();
            if (null != dragPanel && !dragPanel.shouldMoveVertically)
            {
                dragPanel.RestrictWithoutBoundsV(false, true);
            }
        }
    }

    /// <summary>
    /// Calls RestrictWithoutBoundsV, then takes the current y as the new index-0 baseline and
    /// resets the first visible index.
    /// </summary>
    public void MoveToTop()
    {
        if (null != dragPanel)
        {
            dragPanel.RestrictWithoutBoundsV(true, true);
            if (null != dragPanelTransform)
            {
                fDragPanelOriPosY = dragPanelTransform.localPosition.y;
            }
            currFirstVisibleIndex = 0;
        }
    }

    public void ClearGuildMemberList()
    {
        //销毁所有Summary中的GameObject
        while (listGuildMemberSummary.Count > 0)
        {
            // Rows are destroyed from the end. The pool stays empty until InitSummary builds a new
            // one, so the repositioning below binds nothing.
            GuildMemberInfoSummary summary = listGuildMemberSummary.Last.Value;
            if (null != summary)
            {
                GameObject.DestroyImmediate(summary.gameObject);
            }
            listGuildMemberSummary.RemoveLast();
        }

        //重置成员记录最后选择成员id
        GuildMemberInfoSummary.LastSelectCharId = 0;

        RepositionGuildMemberList();
        MoveToTop();
    }

    /// <summary>
    /// Searches only pooled rows, so members scrolled out of view are not found.
    /// </summary>
    public GuildMemberInfoSummary GetGuildMemberInfoSummary(long id)
    {
        foreach (var item in listGuildMemberSummary)
        {
            if (null != item && item.CharId == id)
            {
                return item;
            }
        }
        return null;
    }

    private GuildMemberInfoSummary CreateNewGuildMemberInfoSummary()
    {
        //克隆模板创建新的Summary
        GameObject newInstance = NGUITools.AddCloneChild(this.cboGuildMemberInfoSummaryTemplate.gameObject.transform.parent.gameObject, this.cboGuildMemberInfoSummaryTemplate.gameObject);
        GuildMemberInfoSummary newInfoSummary = newInstance.GetComponent<GuildMemberInfoSummary>();
        return newInfoSummary;
    }

    private void Awake()
    {
        gridGuildMemberList = NGUITools.FindChildComponent<UIGrid>(this.gameObject, "Offset");

        objHugeDummyBackground = NGUITools.FindChild(this.gameObject, "HugeDummyBackground");

        cboGuildMemberInfoSummaryTemplate = NGUITools.FindChildComponent<GuildMemberInfoSummary>(this.gameObject, "Offset/GuildMember0");
        if (null != cboGuildMemberInfoSummaryTemplate)
        {
            cboGuildMemberInfoSummaryTemplate.gameObject.SetActive(true);
        }

        clipPanel = this.gameObject.GetComponent<UIPanel>();
        if (null != clipPanel)
        {
            dragPanel = this.gameObject.GetComponent<UIDraggablePanel>();
            if (null != dragPanel)
            {
                // The drag limit is installed only when the panel disables dragging for content
                // that fits.
                if (dragPanel.disableDragIfFits)
                {
                    dragPanel.onDragBeginLimit = OnDragBeginLimit;
                }
                dragPanel.onPanelMove = OnPanelMove;
                dragPanel.onSpringFinished = OnPanelDragFinished;
            }
        }
    }

    private void Start()
    {
        InitSummary();
    }

    public void InitSummary()
    {
        if (null == dragPanel || null == clipPanel)
        {
            return;
        }

        dragPanelTransform = this.dragPanel.gameObject.transform;
        fDragPanelOriPosY = dragPanelTransform.localPosition.y;

        // The pool holds the rows that fit the clip height plus MAX_INVISIBLE_SUMMARY_COUNT: a
        // clip height of 400 and cellHeight 80 give 5 + 2 = 7 rows.
        maxVisibleSummaryCount = (int)(clipPanel.clipRange.w / gridGuildMemberList.cellHeight) + MAX_INVISIBLE_SUMMARY_COUNT; //最上面最后二个是看不到的    
        for (int i = 0; i < maxVisibleSummaryCount; i++)
        {
            GuildMemberInfoSummary summary = CreateNewGuildMemberInfoSummary();
            if (null != summary)
            {
                summary.gameObject.SetActive(false);
            }
            listGuildMemberSummary.AddLast(summary);
        }

        if (null != cboGuildMemberInfoSummaryTemplate)
        {
            cboGuildMemberInfoSummaryTemplate.gameObject.SetActive(false);
        }
    }

    #region OnPanelDrag相关
    /// <summary>
    /// Returns true once the members at least fill the rows that fit the clip area, e.g. 5 or more
    /// with 7 pooled rows.
    /// </summary>
    private bool OnDragBeginLimit()
    {
        return guildMemberCount >= maxVisibleSummaryCount - MAX_INVISIBLE_SUMMARY_COUNT;
    }

    private void OnPanelDragFinished()
    {
        if (null == clipPanel)
        {
            return;
        }
        foreach (var item in listGuildMemberSummary)
        {
            if (null == item || null == item.nameLabel)
            {
                continue;
            }
        }
    }

    void OnPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == dragPanelTransform || null == gridGuildMemberList)
        {
            return;
        }

        float fDragPanelPosY = dragPanelTransform.localPosition.y;
        // The scroll range covers the members beyond the pool: 20 members, 7 rows and cellHeight
        // 80 allow 13 × 80 = 1040 above the baseline.
        float fLogicPanelHeightOffset = (guildMemberCount > maxVisibleSummaryCount) ? (guildMemberCount - maxVisibleSummaryCount) * gridGuildMemberList.cellHeight : 0;
        fDragPanelPosY = Mathf.Clamp(fDragPanelPosY, fDragPanelOriPosY, fDragPanelOriPosY + fLogicPanelHeightOffset);
        float fOffsetY = fDragPanelPosY - fDragPanelOriPosY;
        // Truncates to whole rows: 250 past the baseline with cellHeight 80 gives index 3.
        int nFirstVisibleIndex = (int)(fOffsetY / gridGuildMemberList.cellHeight);
        int nOffset = nFirstVisibleIndex - currFirstVisibleIndex; //正数为向上滚动，负数为向下滚动
        currFirstVisibleIndex = nFirstVisibleIndex;

        int nCurrMaxAccessableIndex = (guildMemberCount > maxVisibleSummaryCount) ? guildMemberCount - maxVisibleSummaryCount : 0;
        if (currFirstVisibleIndex > nCurrMaxAccessableIndex)
        {
            currFirstVisibleIndex = nCurrMaxAccessableIndex;
        }
        if (currFirstVisibleIndex < 0)
        {
            currFirstVisibleIndex = 0;
        }

        if (0 != nOffset)
        {
            bool bFromBottom = nOffset > 0;
            int nAbsOffset = Mathf.Abs(nOffset);
            // A jump of a full pool or more needs no rotation, since every row is rebound anyway.
            // Smaller moves rotate rows so those still visible keep their members; going from
            // index 1 to 3, for example, moves the top two rows to the bottom.
            if (nAbsOffset < maxVisibleSummaryCount)
            {
                if (bFromBottom)
                {
                    for (int i = 0; i < nAbsOffset; i++)
                    {
                        GuildMemberInfoSummary topSummary = listGuildMemberSummary.First.Value;
                        listGuildMemberSummary.RemoveFirst();
                        listGuildMemberSummary.AddLast(topSummary);
                    }
                }
                else
                {
                    for (int i = 0; i < nAbsOffset; i++)
                    {
                        if (null != listGuildMemberSummary.Last)
                        {
                            GuildMemberInfoSummary bottomSummary = listGuildMemberSummary.Last.Value;
                            listGuildMemberSummary.RemoveLast();
                            listGuildMemberSummary.AddFirst(bottomSummary);
                        }
                    }
                }
            }
            RepositionGuildMemberList();
        }

        return;
    }
    #endregion


    /// <summary>
    /// 重设成员信息
    /// </summary>
    /// <param name="info"></param>
    public void ResetInfo(ZenmeTec.GuildMemInfo info)
    {
        if (info == null || info.PlayBaseInfo == null || info.PlayBaseInfo.CharId == 0)
            return;
        // Only a member currently bound to a row is refreshed.
        GuildMemberInfoSummary gmi = GetGuildMemberInfoSummary(info.PlayBaseInfo.CharId);
        if (gmi != null)
            gmi.setInfo(info);
    }
    /// <summary>
    /// 删除一条信息
    /// </summary>
    /// <param name="nCharId"></param>
    public void RemoveInfo(long nCharId)
    {
        if (nCharId == 0)
            return;
        // Destroys that member's row and drops it from the pool, which then holds one row fewer;
        // the member data list is left untouched.
        GuildMemberInfoSummary gmi = GetGuildMemberInfoSummary(nCharId);
        if (gmi != null)
        {
            if (null != gmi)
            {
                // 销毁节点
                GameObject.DestroyImmediate(gmi.gameObject);
            }
            //从链条中移除
            listGuildMemberSummary.Remove(gmi); //列表不是特别长，线性查找下
        }
    }
}
