/*
 * Shows a scrolling guild list with a fixed pool of reused rows instead of one row per guild.
 * InitSummary clones a template row enough times to fill the clip area plus two spares, and a
 * dummy background scaled to the full list height gives the draggable panel its scroll range. As
 * the panel moves, OnPanelMove turns the scroll offset into the index of the first visible guild
 * and rotates the pool. RepositionGuildList then binds each row to the guild at that index plus
 * its position, hides rows past the end, keeps the shared selection and asks GuildLogicMain for
 * more guilds near the end. UpdateGuildList supplies new data and triggers that pass at the end of
 * the frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;

/// <summary>
/// 公会列表 总控制器
/// </summary>
public class GuildListCtrl : MonoBehaviour
{
    public delegate void OnGuildVisible(long charId);

    /// <summary>
    /// Extra pooled rows beyond the number of whole rows that fit in the clip area.
    /// </summary>
    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2;

    /// <summary>
    /// Pooled rows in display order; the first node is bound to currFirstVisibleIndex.
    /// </summary>
    LinkedList<GuildInfoSummary> listGuildSummary = new LinkedList<GuildInfoSummary>();

    UIGrid gridGuildList = null;
    GuildInfoSummary cboGuildInfoSummaryTemplate = null;
    UIPanel clipPanel = null;
    UIDraggablePanel dragPanel = null;
    Transform dragPanelTransform = null;
    /// <summary>
    /// Panel Y recorded in InitSummary or MoveToTop, the origin from which scroll offsets are
    /// measured.
    /// </summary>
    float fDragPanelOriPosY = 0f;
    int maxVisibleSummaryCount = 0;
    GameObject objHugeDummyBackground = null;
    List<GuildBaseInfo> listGuildInfo = null;

    public OnGuildVisible onGuildVisibleCallBack = null;
    public OnGuildCtrlClickCallBack onCtrlClickCallBack = null;

    /// <summary>
    /// Id of the guild to select after the next reposition; RepositionGuildList updates it to the
    /// selected row's id.
    /// </summary>
    public long defSelId
    {
        get;
        set;
    }

    public int GuildCount
    {
        get { return listGuildInfo == null ? 0 : listGuildInfo.Count; }
    }

    /// <summary>
    /// Index into listGuildInfo of the guild shown by the first pooled row.
    /// </summary>
    int currFirstVisibleIndex = 0;
    
    public void UpdateGuildList(List<GuildBaseInfo> listInfo, OnGuildCtrlClickCallBack clickCallBack)
    {
        // Unity cannot start a coroutine on an inactive object, so an inactive list ignores the
        // update and keeps its old data.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        listGuildInfo = listInfo;
        onCtrlClickCallBack = clickCallBack;

        if (null != gridGuildList && null != objHugeDummyBackground)
        {
            Vector3 v3 = objHugeDummyBackground.transform.localScale;
            // The dummy background is as tall as all entries together, e.g. 25 guilds with
            // cellHeight 100 give 2500, so the panel can scroll over entries that have no pooled
            // row.
            v3.y = gridGuildList.cellHeight * GuildCount;
            objHugeDummyBackground.transform.localScale = v3;
        }
        StartCoroutine(RepositionGuildListCoroutine());

        if (null != gridGuildList)
        {
            gridGuildList.repositionNow = true;
        }
    }
    System.Collections.IEnumerator RepositionGuildListCoroutine()
    {
        // Waiting for the end of the frame comes before rows are bound. After binding, defSelId's
        // row is clicked so the selection callback fires, provided that guild is bound to a pooled
        // row.
        yield return new WaitForEndOfFrame();
        RepositionGuildList();
        OnPanelDragFinished();
        if(defSelId != 0)
        {
            GuildInfoSummary summary = GetGuildInfoSummary(defSelId);
            if(null != summary)
            {
                summary.OnClick();
            }
        }
	}
    void RepositionGuildList()
    {
        // 0 means no selection yet; the first visible row with a guild then becomes selected.
        long currSelId = GuildInfoSummary.LastSelectGuildId;

        int fillIndex = 0;
        foreach (GuildInfoSummary summary in listGuildSummary)
        {
            if (null == summary)
            {
                continue;
            }
            int index = currFirstVisibleIndex + fillIndex;
            bool bVisible = index < GuildCount;
            summary.onClickCallBack = onCtrlClickCallBack;

            // Names like "0007" for index 6 make the sorted grid order rows by list position after
            // the pool has been rotated.
            summary.name = string.Format("{0:0000}", index + 1);
            summary.gameObject.SetActive(bVisible);

            if (bVisible)
            {
                GuildBaseInfo info = listGuildInfo[index];
                // Rebinding is skipped when the row already shows this guild, so rows kept by a
                // rotation are not redrawn; an id of 0 always rebinds.
                if (summary.GuildId != info.GuildId || info.GuildId == 0)
                {
                    summary.setInfo(info);
                }
                if(currSelId == 0)
                {
                    currSelId =  summary.GuildId;
                }
                bool bSeleted = (currSelId != 0 && summary.GuildId == currSelId);
                summary.Selected = bSeleted;

                if (bSeleted)
                {
                    defSelId = summary.GuildId;
                }
            }
            // Asks for more guilds when fewer than 10 remain after this row's index (e.g. 30
            // loaded and index 22), while fewer than GuildListMaxCount are loaded and the list is
            // not ordered by guild id. The check runs for each pooled row, so one pass may ask
            // more than once.
            if(listGuildInfo.Count - index < 10 
                && listGuildInfo.Count < GuildLogicMain.Instance.GuildListMaxCount 
                && GuildLogicMain.Instance.GuildListQueryType != GuildSortType.GuildId)
            {
                GuildLogicMain.Instance.AskMoreGuildList();
            }
            fillIndex++;
        }
        if (null != gridGuildList)
        {
            // Shifts the grid's first cell by one cell height per skipped entry, e.g. first index
            // 3 with cellHeight 100 gives -300, so the pooled rows sit where those entries belong
            // over the dummy background.
            gridGuildList.mDefalutFirstY = -currFirstVisibleIndex * gridGuildList.cellHeight;
            gridGuildList.sorted = true;
            gridGuildList.Reposition();
            if (null != dragPanel && !dragPanel.shouldMoveVertically)
            {
                dragPanel.RestrictWithoutBoundsV(false, true);
            }
        }
    }
    

    public void MoveToTop()
    {
        if (null != dragPanel)
        {
            // After restricting, the panel's position becomes the new origin and the list restarts
            // from the first entry.
            dragPanel.RestrictWithoutBoundsV(true, true);
            if (null != dragPanelTransform)
            {
                fDragPanelOriPosY = dragPanelTransform.localPosition.y;
            }
            currFirstVisibleIndex = 0;
        }
    }
    public void ClearGuildList()
    {
        // Destroys every pooled row from the end and resets the shared selection; the pool is left
        // empty, so InitSummary must run again before rows can be shown.
        while (listGuildSummary.Count > 0)
        {
            GuildInfoSummary obj = listGuildSummary.Last.Value;
            if (null != obj)
            {
                UnityEngine.Object.DestroyImmediate(obj.gameObject);
            }
            listGuildSummary.RemoveLast();
        }
        GuildInfoSummary.LastSelectGuildId = 0;
        RepositionGuildList();
        MoveToTop();
    }
    /// <summary>
    /// Searches only the pooled rows, so a guild not currently bound to a row gives null.
    /// </summary>
    public GuildInfoSummary GetGuildInfoSummary(long id)
    {
        foreach (GuildInfoSummary summary in listGuildSummary)
        {
            if (null != summary && summary.GuildId == id)
            {
                return summary;
            }
        }
        return null;
    }
    GuildInfoSummary CreateNewGuildInfoSummary()
    {
        // Clones are added under the template's parent, the grid, so they take part in its layout.
        GameObject newObj = NGUITools.AddCloneChild(cboGuildInfoSummaryTemplate.gameObject.transform.parent.gameObject
           , cboGuildInfoSummaryTemplate.gameObject);

        GuildInfoSummary newSummary = newObj.GetComponent<GuildInfoSummary>();
        return newSummary;
    }
    void Awake()
    {
        gridGuildList = NGUITools.FindChildComponent<UIGrid>(gameObject, "Offset");
        objHugeDummyBackground = NGUITools.FindChild(gameObject, "HugeDummyBackground");
        cboGuildInfoSummaryTemplate = NGUITools.FindChildComponent<GuildInfoSummary>(gameObject, "Offset/GuildObj");
        if (null != cboGuildInfoSummaryTemplate)
        {
            // The template is activated so its clones start active and run their Awake lookups;
            // InitSummary hides it afterwards so it is not a list row.
            cboGuildInfoSummaryTemplate.gameObject.SetActive(true);
        }

        clipPanel = gameObject.GetComponent<UIPanel>();
        if (null != clipPanel)
        {
            dragPanel = gameObject.GetComponent<UIDraggablePanel>();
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
    void Start()
    {
        InitSummary();
    }
    public void InitSummary()
    {

        // Builds the pool once; it returns if a panel is missing or the pool is already filled.
        if (null == dragPanel || null == clipPanel || listGuildSummary.Count != 0)
        {
            return;
        }
        dragPanelTransform = dragPanel.gameObject.transform;
        fDragPanelOriPosY = dragPanelTransform.localPosition.y;
        // For example a clip height of 400 and cellHeight 100 give 4 + 2 = 6 pooled rows.
        maxVisibleSummaryCount = (int)(clipPanel.clipRange.w / gridGuildList.cellHeight) + MAX_INVISIBLE_SUMMARY_COUNT;

        for (int i = 0; i < maxVisibleSummaryCount; i++)
        {
            GuildInfoSummary newSummary = CreateNewGuildInfoSummary();
            if (null != newSummary)
            {
                newSummary.gameObject.SetActive(false);
            }

            listGuildSummary.AddLast(newSummary);
        }

        if (null != cboGuildInfoSummaryTemplate)
        {
            cboGuildInfoSummaryTemplate.gameObject.SetActive(false);
        }
    }
    bool OnDragBeginLimit()
    {
        // True once there are at least as many guilds as whole rows fit, e.g. 4 or more when the
        // pool holds 6.
        return GuildCount >= maxVisibleSummaryCount - MAX_INVISIBLE_SUMMARY_COUNT;
    }

    void OnPanelDragFinished()
    {
        if (null == clipPanel)
        {
            return;
        }

        foreach (GuildInfoSummary summary in listGuildSummary)
        {
        }
    }

    void OnPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == dragPanelTransform || null == gridGuildList)
        {
            return;
        }

        float currPosY = dragPanelTransform.localPosition.y;
        // The panel position is clamped to the range that keeps the pool within the list, e.g. 20
        // guilds, 6 rows and cellHeight 100 allow 1400 of offset; an offset of 250 then gives
        // first index 2.
        float maxOffsetY = GuildCount > maxVisibleSummaryCount ? (GuildCount - maxVisibleSummaryCount) * gridGuildList.cellHeight : 0;
        currPosY = Mathf.Clamp(currPosY, fDragPanelOriPosY, fDragPanelOriPosY + maxOffsetY);
        float offsetY = currPosY - fDragPanelOriPosY;
        int nNewFirstVisibleIndex = (int)(offsetY / gridGuildList.cellHeight);
        int nIndexOffset = nNewFirstVisibleIndex - currFirstVisibleIndex;
        currFirstVisibleIndex = nNewFirstVisibleIndex;
        int maxFirstVisibleIndex = GuildCount > maxVisibleSummaryCount ? GuildCount - maxVisibleSummaryCount : 0;
        if (currFirstVisibleIndex > maxFirstVisibleIndex)
        {
            currFirstVisibleIndex = maxFirstVisibleIndex;
        }
        if (currFirstVisibleIndex < 0)
        {
            currFirstVisibleIndex = 0;
        }

        
        if (nIndexOffset != 0 && listGuildSummary.Count > 0)
        {
            bool isPlus = nIndexOffset > 0;
            int absCount = Mathf.Abs(nIndexOffset);
            // Scrolling down moves rows from the front to the back and scrolling up does the
            // reverse, so rows still on screen keep their data. A jump of a full pool or more
            // skips rotation, and RepositionGuildList rebinds every row.
            if (absCount < maxVisibleSummaryCount)
            {
                if (isPlus)
                {
                    for (int i = 0; i < absCount; i++)
                    {
                        GuildInfoSummary summary = listGuildSummary.First.Value;
                        listGuildSummary.RemoveFirst();
                        listGuildSummary.AddLast(summary);
                    }

                }
                else
                {
                    for (int i = 0; i < absCount; i++)
                    {
                        GuildInfoSummary summary = listGuildSummary.Last.Value;
                        listGuildSummary.RemoveLast();
                        listGuildSummary.AddFirst(summary);
                    }

                }
            }
            RepositionGuildList();
        }
    }
    

    /// <summary>
    /// Refreshes a row only if that guild is currently bound to one; null info or an id of 0 is
    /// ignored.
    /// </summary>
    public void ResetInfo(GuildBaseInfo info)
    {
        if(info == null || info.GuildId == 0)
        {
            return;
        }
        GuildInfoSummary summary = GetGuildInfoSummary(info.GuildId);
        if(summary != null)
        {
            summary.setInfo(info);
        }
    }

}
