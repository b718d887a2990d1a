/*
 * Shows a two-player ranking as a scrolling list. Ranks 0 to 2 go to three fixed summaries, and
 * every later rank is drawn by a small pool of cloned grid cells that are recycled while the panel
 * is dragged. Start sizes the pool from the clip height, clones the cells and queues the first
 * page request. Each SCRankListMsg from the Ranking_ShowRankingList event replaces listRankInfo,
 * resizes a dummy background so the drag range covers every line, and rebinds the cells.
 * OnDragPanelMove turns the panel's Y position into the first visible grid line, rotates the pool
 * by the lines crossed, and calls RepositionFriendList to give each cell its rank index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingDoublePlayerListPanel")]
public class RankingDoublePlayerListPanel : MonoBehaviour
{
    /// <summary>
    /// Ranks below this count use the fixed First, Second and Third summaries, so grid cell index i
    /// maps to rank i + 3.
    /// </summary>
    private const int SpecialRankCount = 3;
    /// <summary>
    /// Pooled grid cells in display order; position i shows rank currFirstVisibleIndex * maxPerLine
    /// + i + 3, so rotating this list keeps already-bound cells on the same rank.
    /// </summary>
    private LinkedList<RankingDoublePlayerPhotoSummary> listRankSummary = new LinkedList<RankingDoublePlayerPhotoSummary>();
    /// <summary>
    /// Starting at ERankingType.Max makes the first assignment in Start count as a change, as long
    /// as the current type is not Max, so the title widgets get filled.
    /// </summary>
    private ERankingType eCurrRankingType = ERankingType.Max;
    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2;

    private Transform transSelectMask;
    private UISprite rankingIconBack;
    private UISprite rankingIconSprite;
    private UILabel rankingNameText, rankingTypeText;
    private UILabel rankingNameTopText;
    private GameObject objRankingNameTopGroup;
    /// <summary>
    /// Height of the content above the grid, measured in Start; it offsets both the scroll clamp
    /// and the dummy background height.
    /// </summary>
    private float fSpeacialHeight = 0;
    private RankingDoublePlayerPhotoSummary cboFirst, cboSecond, cboThird;
    private bool isPanelPressed = false;
    private UIPanel clipPanel = null;
    private UIDraggablePanel dragPanel;
    private Transform dragPanelTransform;
    private UIDragPanelLoadTip loadingTip;
    /// <summary>
    /// Grid's starting Y captured in Start; RepositionFriendList shifts the grid from this base by
    /// one cell height per scrolled line.
    /// </summary>
    private float mDefalutFirstY = 0;
    private UIGrid gridPhotoSummary;
    private RankingDoublePlayerPhotoSummary cboZOther;
    /// <summary>
    /// The three fixed summaries come first at indices 0 to 2, followed by the clones;
    /// ClearPhotoSummary relies on this order to unload the first three and destroy the rest.
    /// </summary>
    private List<RankingDoublePlayerPhotoSummary> listPhotoSummary = null;
    /// <summary>
    /// Drag panel local Y at Start, the zero point for all scroll offsets.
    /// </summary>
    private float fDragPanelOriPosY = 0;
    /// <summary>
    /// Number of pooled cells, a multiple of maxPerLine, set in Start before CreateSummaryList uses
    /// it.
    /// </summary>
    private int maxVisibleSummaryCount = 0;
    private GameObject objHugeDummyBackground = null;
    private List<RankInfo> listRankInfo = null;
    /// <summary>
    /// First grid line (not rank) that the pool starts at, kept between 0 and the maxFirstIndex
    /// computed in OnDragPanelMove.
    /// </summary>
    private int currFirstVisibleIndex = 0;

    public ERankingType RankingType
    {
        set
        {
            // Only a change refreshes the widgets; the new type is stored before the title lookup,
            // so a missing RankingTitle leaves the type changed but the old title still showing.
            if (eCurrRankingType != value)
            {
                eCurrRankingType = value;
                RankingTitle rt = GlobalScriptInstanceMgr.Instance._DataLoader.GetRankingTitle(eCurrRankingType);
                if (rt == null) return;
                if (null != rankingIconSprite)
                {
                    rankingIconSprite.spriteName = rt.RankListSprite0;
                    rankingIconSprite.MakePixelPerfect();
                }

                if (null != rankingNameText)
                {
                    rankingNameText.text = rt.RankListSprite1;
                }

                if (null != rankingTypeText)
                {
                    string strRankName = rt.RankListSprite2;
                    if (RankingsLogic.Instance.isMusicRanking(RankingType))
                    {
                        // For music rankings the mode name is prefixed; mode messages are read as
                        // consecutive ids starting at RANK_TYPE_MUSIC_MODE_DYN for mode value 1,
                        // so mode value 3 reads the id two past it.
                        EDanceMode currMode = RankingsLogic.Instance.CurrentSelMusicMode;
                        //排行榜类型判断
                        MESSAGE_ID messId = (MESSAGE_ID)((int)MESSAGE_ID.RANK_TYPE_MUSIC_MODE_DYN + (int)currMode - 1);
                        string strMessId = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(messId);
                        strRankName = strMessId + strRankName;
                    }
                    rankingTypeText.text = strRankName;
                }
            }
        }
        get
        {
            return eCurrRankingType;
        }
    }

    public int RankCount
    {
        get
        {
            return (listRankInfo == null) ? 0 : listRankInfo.Count;
        }
    }

    public int RankLineCount
    {
        get
        {
            int InLineCount = gridPhotoSummary.maxPerLine;
            // Lines needed for ranks after the top three, rounded up: 10 ranks at 2 per line leave
            // 7, giving 3 full lines plus 1 partial, so 4.
            int RankLeftCount = Mathf.Max(0, RankCount - 3);
            int RankLineCount = RankLeftCount / InLineCount + ((RankLeftCount % InLineCount > 0) ? 1 : 0);
            return RankLineCount;
        }
    }

    public void AddRankingList(SCRankListMsg msg)
    {
        // Fired before the null checks, so the load tip is notified even when the message carries
        // no data.
        EventMgr.Instance.PushEvent(EEventType.DragPanelLoadTip, dragPanel);

        if (msg == null) return;
        if (msg.RankInfoList == null) return;

        if (null == objHugeDummyBackground || null == gridPhotoSummary)
            return;

        // The received list replaces the stored one rather than being appended, so RankCount
        // equals the message's list size.
        listRankInfo = msg.RankInfoList;

        if (null != loadingTip)
        {
            loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RANK_CHECK_MORE_INFO);
            loadingTip.CanWaiting = true;

            // Once the stored count reaches the total reported for this ranking type, waiting is
            // turned off so no further page is requested.
            if (RankCount >= RankingsLogic.Instance.GetCurrRankTypeInfoListTotal())
            {
                loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RANK_MAX_COUNT_TIP);
                // 没数据可请求了,关闭刷新
                loadingTip.CanWaiting = false;
            }
        }

        //设置背景大小
        Vector3 v3Size = objHugeDummyBackground.transform.localScale;
        // One cell height per grid line plus the top area, e.g. 4 lines of 100 plus 300 gives 700,
        // so the drag range covers every rank.
        v3Size.y = gridPhotoSummary.cellHeight * RankLineCount + fSpeacialHeight;
        objHugeDummyBackground.transform.localScale = v3Size;

        // Rebinding must come first because SelectDefaultSummary finds rank 0 through the Rank
        // already set on a summary.
        RepositionFriendList();

        SelectDefaultSummary();
    }

    public RankingDoublePlayerPhotoSummary GetPhotoSummary(int rank)
    {
        // Linear search by 0-based rank; emptied cells hold -1, so only bound summaries match, and
        // null is returned when no summary shows that rank.
        foreach (RankingDoublePlayerPhotoSummary rs in listPhotoSummary)
        {
            if (null == rs) continue;
            if (rs.Rank == rank) return rs;
        }

        return null;
    }

    private void ResetPhotoSummary()
    {
        // Clears the rank data as well as every summary, leaving RankCount at 0.
        listRankInfo.Clear();
        for (int i = 0; i < listPhotoSummary.Count; i++)
        {
            RankingDoublePlayerPhotoSummary rs = listPhotoSummary[i];
            if (null == rs) continue;

            rs.ResetSummary();
        }
    }

    private void ClearPhotoSummary()
    {
        for (int i = 0; i < listPhotoSummary.Count; i++)
        {
            RankingDoublePlayerPhotoSummary rs = listPhotoSummary[i];
            if (null == rs) continue;

            // Indices 0 to 2 are the scene's fixed summaries, so they only release their photos;
            // later entries are clones and are destroyed.
            if (i < SpecialRankCount)
            {
                rs.UnloadPhoto();
            }
            else
            {
                Destroy(rs.gameObject);
            }
        }

        listPhotoSummary.Clear();
    }

    void Awake()
    {
        clipPanel = gameObject.GetComponent<UIPanel>();

        dragPanel = gameObject.GetComponent<UIDraggablePanel>();
        // OnDragPanelMove runs on each panel move and drives the cell recycling.
        dragPanel.onPanelMove += OnDragPanelMove;

        loadingTip = NGUITools.FindChildComponent<UIDragPanelLoadTip>(gameObject.transform.parent.gameObject, "LoadingTip");
        if (null != loadingTip)
        {
            // The tip's waiting callback requests the next page through OnDragPanelFinished.
            loadingTip.OnWatingLoadCallBack = OnDragPanelFinished;
        }

        objHugeDummyBackground = NGUITools.FindChild(gameObject, "HugeDummyBackground");

        transSelectMask = NGUITools.FindChildComponent<Transform>(gameObject, "SelectMask");
        rankingIconBack = NGUITools.FindChildComponent<UISprite>(gameObject, "First/RankGroup/Slice_1");
        rankingIconSprite = NGUITools.FindChildComponent<UISprite>(gameObject, "First/RankGroup/RankIcon");
        rankingNameText = NGUITools.FindChildComponent<UILabel>(gameObject, "First/RankGroup/RankName");
        rankingTypeText = NGUITools.FindChildComponent<UILabel>(gameObject, "First/RankGroup/RankType");

        cboFirst = NGUITools.FindChildComponent<RankingDoublePlayerPhotoSummary>(gameObject, "First");
        cboSecond = NGUITools.FindChildComponent<RankingDoublePlayerPhotoSummary>(gameObject, "Second");
        cboThird = NGUITools.FindChildComponent<RankingDoublePlayerPhotoSummary>(gameObject, "Third");

        gridPhotoSummary = NGUITools.FindChildComponent<UIGrid>(gameObject, "ZOtherGrid");
        cboZOther = NGUITools.FindChildComponent<RankingDoublePlayerPhotoSummary>(gameObject, "ZOtherGrid/PhotoSummary");
        // 激活对象才会调用他的Start
        cboZOther.gameObject.SetActive(true);

        listPhotoSummary = new List<RankingDoublePlayerPhotoSummary>();
        // Fixed summaries take the first three slots, ahead of the clones CreateSummaryList
        // appends.
        listPhotoSummary.Add(cboFirst);
        listPhotoSummary.Add(cboSecond);
        listPhotoSummary.Add(cboThird);
    }

    void Start()
    {
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, OnAddRankingList);
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_SelectRank, OnSelectRank);
        if (null != dragPanel)
        {
            dragPanelTransform = dragPanel.gameObject.transform;
        }
        if(null != dragPanelTransform)
        {
            // Recorded before any drag has moved the panel.
            fDragPanelOriPosY = dragPanelTransform.localPosition.y;
        }

        if(null != gridPhotoSummary)
        {
            mDefalutFirstY = gridPhotoSummary.mDefalutFirstY;
        }
        // Lines that fit in the clip height, rounded down, plus two extra lines, times cells per
        // line: a 400 clip with 100-high cells and 2 per line gives (4 + 2) * 2 = 12 cells.
        if(null != clipPanel && null != gridPhotoSummary)
        {
            // 除以最小行高
            maxVisibleSummaryCount = (int)(clipPanel.clipRange.w/gridPhotoSummary.cellHeight) + 2;
            maxVisibleSummaryCount *= gridPhotoSummary.maxPerLine;
        }

        if(null != dragPanel && null != gridPhotoSummary)
        {
            // Measured before CreateSummaryList adds the clones, while the template cell is the
            // grid's only content; taking off one cell height leaves the area above the grid.
            fSpeacialHeight = dragPanel.bounds.size.y - gridPhotoSummary.cellHeight;
        }

        // Needs maxVisibleSummaryCount from the step above.
        CreateSummaryList();

        // Assigned after Awake has found the title widgets so the setter can fill them.
        RankingType = RankingsLogic.Instance.CurrRankingType;

        //加载下一页
        EventMgr.Instance.PushEvent(OnDragPanelFinishedNextFrame, null);

        CfgSummaryColor();
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, OnAddRankingList);
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_SelectRank, OnSelectRank);
        // 清除图片
        ClearPhotoSummary();
        listPhotoSummary = null;
    }

    private void CreateSummaryList()
    {
        // A clone without a summary component is skipped, so the pool can end up smaller than
        // maxVisibleSummaryCount.
        for (int i = 0; i < maxVisibleSummaryCount; i++)
        {
            RankingDoublePlayerPhotoSummary cboPS = CreatePhotoSummary();
            if (null == cboPS)
                continue;
            cboPS.gameObject.SetActive(true);
            // Added to both lists: listRankSummary is rotated on scroll, while listPhotoSummary
            // serves lookup and cleanup.
            listRankSummary.AddLast(cboPS);
            // 为了隐藏超出区域的图片，需要保存
            listPhotoSummary.Add(cboPS);
        }
        if (null != cboZOther)
        {
            // Hidden after cloning so the grid neither lays out nor binds the template as a cell.
            cboZOther.gameObject.SetActive(false);
        }
        gridPhotoSummary.Reposition();
    }

    private RankingDoublePlayerPhotoSummary CreatePhotoSummary()
    {
        // Each clone becomes a child of the grid so Reposition arranges it.
        GameObject clone = NGUITools.AddCloneChild(gridPhotoSummary.gameObject, cboZOther.gameObject);
        if (null != clone)
        {
            clone.SetActive(true);
        }
        RankingDoublePlayerPhotoSummary cboPS = clone.GetComponent<RankingDoublePlayerPhotoSummary>();
        return cboPS;
    }

    private void OnDragPanelFinishedNextFrame(object param)
    {
        OnDragPanelFinished();
    }

    private void OnAddRankingList(object param)
    {
        SCRankListMsg msg = (SCRankListMsg)param;
        AddRankingList(msg);
    }

    private void OnSelectRank(object param)
    {
        if (null == transSelectMask) return;
        // Expects the back sprite that a summary's OnClick fires; any other parameter is ignored.
        UISprite spr = param as UISprite;
        if (null == spr) return;

        Vector3 v3Scale = spr.gameObject.transform.localScale;
        // The mask takes the sprite's scale grown by 4 on each axis so it frames the sprite.
        v3Scale.x += 4;
        v3Scale.y += 4;
        transSelectMask.localScale = v3Scale;

        Vector3 v3Pos = spr.gameObject.transform.position;
        // Only X and Y come from the sprite; the mask keeps its own depth.
        v3Pos.z = transSelectMask.position.z;
        transSelectMask.position = v3Pos;
    }

    GUIRankingDetailDoublePlayer DoublePlayerUI
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailDouble;
        }
    }

    private void OnDragPanelPress(bool pressed)
    {
        isPanelPressed = pressed;
    }

    private void OnSpringPanelFinished()
    {
    }

    private void OnDragPanelFinished()
    {
        // The next page starts right after the ranks held and spans one rank per summary: with 0
        // ranks and 15 summaries it asks for ranks 0 to 14.
        int rank = RankCount;
        int rankTo = rank + listPhotoSummary.Count - 1;
        RankingsLogic.Instance.QueryRankingType_NoParam(RankingType, rank, rankTo);
    }

    private void CfgSummaryColor()
    {
        IniReader ini = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        Color32 norColor = new Color32(0, 0, 0, 0);
        Color32 selColor = new Color32(0, 0, 0, 0);
        // Each channel is read from the Rank section with the literal passed to GetInt as its
        // default, then narrowed to a byte.
        norColor.r = (byte)ini.GetInt("Rank", "NorR", 0);
        norColor.g = (byte)ini.GetInt("Rank", "NorG", 0);
        norColor.b = (byte)ini.GetInt("Rank", "NorB", 0);
        norColor.a = (byte)ini.GetInt("Rank", "NorA", 45);

        selColor.r = (byte)ini.GetInt("Rank", "SelR", 249);
        selColor.g = (byte)ini.GetInt("Rank", "SelG", 89);
        selColor.b = (byte)ini.GetInt("Rank", "SelB", 168);
        selColor.a = (byte)ini.GetInt("Rank", "SelA", 128);

        // The colors are static, so one call colors every summary, including ones created later.
        RankingDoublePlayerPhotoSummary.NameBackNormalColor = norColor;
        RankingDoublePlayerPhotoSummary.NameBackSelectColor = selColor;
    }

    private void OnDragPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == gridPhotoSummary || null == dragPanelTransform)
        {
            return;
        }
        // offset and nflag are not read; the position comes from the drag panel itself, which lets
        // LateUpdate call this with a zero offset.
        float PosY = dragPanelTransform.localPosition.y;
        int maxPerLine = gridPhotoSummary.maxPerLine;
        int RankLine = RankLineCount;
        // Lines the pool covers, e.g. 12 cells at 2 per line gives 6.
        int VisiableMaxLine = maxVisibleSummaryCount / maxPerLine;
        float allowHeight = fSpeacialHeight;
        if (RankLine > VisiableMaxLine)
        {   // +1是为了避免不精确引起跳动
            allowHeight += (RankLine - VisiableMaxLine + 1) * gridPhotoSummary.cellHeight;
        }
        // The range starts where the grid reaches the top, past the top area; with more lines than
        // the pool covers, it extends by the extra lines plus one.
        PosY = Mathf.Clamp(PosY, fDragPanelOriPosY + fSpeacialHeight, fDragPanelOriPosY + allowHeight);

        float fOffsetY = PosY - fDragPanelOriPosY - fSpeacialHeight;
        // 不足整数的丢弃
        int newFirstVisibleIndex = (int)(fOffsetY / gridPhotoSummary.cellHeight);
        int lineChange = newFirstVisibleIndex - currFirstVisibleIndex;
        currFirstVisibleIndex = newFirstVisibleIndex;

        // 只有大于1屏的数据时才需要调整到屏
        int maxFirstIndex = (RankLine > VisiableMaxLine) ? RankLine - VisiableMaxLine + 1: 0;
        // Clamped to the last start line that still fills the pool, or to 0 when every line fits
        // in the pool.
        if(currFirstVisibleIndex > maxFirstIndex)
            currFirstVisibleIndex = maxFirstIndex;
        if (currFirstVisibleIndex < 0)
            currFirstVisibleIndex = 0;
        //跨行,需要搬运
        if(lineChange != 0)
        {
            bool isUp = (lineChange > 0);
            int absChange = Mathf.Abs(lineChange);
            // Jumps of a whole pool or more skip rotation, since RepositionFriendList then rebinds
            // every cell to new ranks anyway.
            if(absChange < VisiableMaxLine)
            {
                if(isUp) {
                    // Moving forward sends the cells of the lines scrolled past to the end, where
                    // they take the newly exposed ranks; the other cells keep their ranks and skip
                    // reloading.
                    for(int i = 0; i < absChange * maxPerLine; i++)
                    {
                        RankingDoublePlayerPhotoSummary rs = listRankSummary.First.Value;
                        listRankSummary.RemoveFirst();
                        listRankSummary.AddLast(rs);
                    }
                }else {
                    // Moving back sends cells from the end to the front for the lines revealed
                    // above.
                    for (int i = 0; i < absChange * maxPerLine; i++)
                    {
                        RankingDoublePlayerPhotoSummary rs = listRankSummary.Last.Value;
                        listRankSummary.RemoveLast();
                        listRankSummary.AddFirst(rs);
                    }
                }
            }
        }

        // Runs even without a line change, so cells crossing the clip edge get bound or reset.
        RepositionFriendList();
    }

    void LateUpdate()
    {
        // spring的最后一帧会不调用OnDragPanelMove
        if(null != dragPanel && dragPanel.isSpring())
        {
            Vector3 newPos = Vector3.zero;
            // The zero offset is a placeholder, because the move handler reads the panel position
            // itself.
            OnDragPanelMove(ref newPos, 0);
        }
    }

    IEnumerator RepositionRankListCoroutine()
    {
        // Waits until the frame's layout is done before rebinding.
        yield return new WaitForEndOfFrame();

        RepositionFriendList();

        OnSpringPanelFinished();
    }

    private void RepositionFriendList()
    {
        // The top three bind straight from listRankInfo at ranks 0 to 2.
        if (RankCount > 0)
        {
            CheckSummary(cboFirst, 0, listRankInfo[0]);
        }
        if (RankCount > 1)
        {
            CheckSummary(cboSecond, 1, listRankInfo[1]);
        }
        if(RankCount > 2)
        {
            CheckSummary(cboThird, 2, listRankInfo[2]);
        }

        int i = 0;
        int RankLine = RankLineCount;
        int maxPerLine = gridPhotoSummary.maxPerLine;
        foreach (RankingDoublePlayerPhotoSummary ps in listRankSummary)
        {
            if (null == ps) continue;
            
            // 索引计算,前3个特殊处理
            int sumIdx = currFirstVisibleIndex * maxPerLine + i + SpecialRankCount;
            int lineRank = currFirstVisibleIndex + ((i + 1) / maxPerLine + (((i + 1) % maxPerLine) > 0? 1 : 0));
            // A cell is hidden past the last line or past the ranks received; with 10 ranks, cells
            // whose sumIdx is 10 or more are hidden.
            bool visible = (lineRank <= RankLine && sumIdx < RankCount);
            // Four-digit zero padding makes name order match index order for the sorted grid: 9
            // becomes 0009 and sorts before 0010.
            ps.gameObject.name = StringFormat.Format("{0:0000}", sumIdx);
            ps.gameObject.SetActive(visible);
            if(visible)
            {
                RankInfo rankInfo = null;
                if(listRankInfo.Count > sumIdx)
                {
                    rankInfo = listRankInfo[sumIdx];
                }
                CheckSummary(ps, sumIdx, rankInfo);
            }
            i++;
        }

        // Moves the grid's start down one cell height per scrolled line, so recycled cells sit at
        // the lines they represent.
        gridPhotoSummary.mDefalutFirstY = mDefalutFirstY + (-currFirstVisibleIndex) * gridPhotoSummary.cellHeight;
        gridPhotoSummary.sorted = true;
        gridPhotoSummary.Reposition();
    }

    private void CheckSummary(RankingDoublePlayerPhotoSummary summary, int Rank, RankInfo info)
    {
        if(null == summary)
        {
            return;
        }
        if(info != null)
        {
            // Only cells inside the clip area load data; cells outside are reset and release their
            // photos.
            if(summary.isVisibleInPanel(clipPanel))
            {
                // The same rank means the cell is already bound, so rebinding and reloading photos
                // is skipped.
                if (summary.Rank != Rank)
                {
                    summary.Rank = Rank;
                    summary.SetRankingInfo(info);
                }
            }else
            {
                // The reset marks the cell with rank -1, so it binds again once it becomes
                // visible.
                summary.ResetSummary();
            }
        }else
        {
            summary.ResetSummary();
        }
    }

    private void SelectDefaultSummary()
    {
        // Acts only when the detail view shows no first character, clicking rank 0 for the user;
        // SendMessage runs the summary's OnClick.
        if (DoublePlayerUI.detailCharId1 == 0 && RankCount > 0)
        {
            RankingDoublePlayerPhotoSummary photoSummary = GetPhotoSummary(0);
            if (null != photoSummary)
            {
                photoSummary.SendMessage("OnClick");
            }
        }
    }
    
    void DelayNotifyDragPanelLoadTip(object param)
    {
        // Fires at once the event that AddRankingList only pushes.
        EventMgr.Instance.FireEvent(EEventType.DragPanelLoadTip, dragPanel);
    }
}
