/*
 * Shows a scrolling single-player or guild ranking list. The top three ranks use fixed cells, and
 * every later rank is drawn by a small pool of cloned cells that are recycled as the panel
 * scrolls. Start sizes the pool from the clip height, builds it, sets the ranking type and queues
 * the first query. Each Ranking_ShowRankingList event replaces the held rank data, stretches the
 * dummy background so the drag bounds fit every row, and rebinds cells. Drag movement and spring
 * rebound go through OnDragPanelMove, which finds the first visible grid line, rotates the pool
 * and calls RepositionFriendList to map cells to ranks. The loading tip's wait callback calls
 * OnDragPanelFinished to request the next block of ranks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZenmeTec;


/// <summary>
/// 单人排行列表界面
/// </summary>
[AddComponentMenu("rrmusic/Ranking/RankingSinglePlayerListPanel")]
public class RankingSinglePlayerListPanel : MonoBehaviour
{
    /// <summary>
    /// The setter only does work when the type changes; the field starts at ERankingType.Max, so
    /// the first real assignment in Start refreshes the header. The field is stored before the
    /// title lookup, so a missing RankingTitle keeps the new type but leaves the old header texts.
    /// </summary>
    public ERankingType RankingType
    {
        set
        {
            if (eCurrRankingType != value)
            {
                eCurrRankingType = value;
                RankingTitle Info = GlobalScriptInstanceMgr.Instance._DataLoader.GetRankingTitle(eCurrRankingType);
                if (Info == null)
                {
                    //失败
                    return;
                }

                //图片标题名称
                if(null != rankingIconSprite)
                {
                    rankingIconSprite.spriteName = Info.RankListSprite0;
                    rankingIconSprite.MakePixelPerfect();
                }

                //图片标题名称
                if (null != rankingNameText)
                {
                    rankingNameText.text = Info.RankListSprite1;
                }

                //排行榜类型
                if (null != rankingTypeText)
                {
                    string SubText = Info.RankListSprite2;
                    // RankingType already returns the new value here, because the field was
                    // assigned above.
                    if (RankingsLogic.Instance.isMusicRanking(RankingType))
                    {
                        EDanceMode CurrGameMode = RankingsLogic.Instance.CurrentSelMusicMode;
                        // Mode names sit at consecutive message ids, with mode value 1 at
                        // ModeMessageStartId, so mode 3 reads id 373; the mode name is then put in
                        // front of the subtitle.
                        MESSAGE_ID Id = (MESSAGE_ID)(ModeMessageStartId + (int)CurrGameMode - 1);
                        string ModeName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(Id);

                        SubText = ModeName + SubText;
                    }
                    rankingTypeText.text = SubText;
                }
            }
        }
        get
        {
            return eCurrRankingType;
        }
    }

    /// <summary>
    /// 排行人数
    /// </summary>
    public int RankCount
    {
        get
        {
            // Zero until the first rank message arrives, because listRankInfo is only assigned in
            // AddRankingList.
            return null == listRankInfo ? 0 : listRankInfo.Count;
        }
    }

    public int RankLineCount
    {
        get
        {
            int perLine = gridPhotoSummary.maxPerLine;
            // Grid rows leave out the three special ranks and are rounded up to whole lines: 20
            // ranks at 2 per line give 17 grid ranks, which is 8 full lines plus 1, so 9.
            int rankCount = Mathf.Max(0, RankCount - SpecialRankCount);
            int lineCount = rankCount / perLine + (rankCount % perLine > 0 ? 1 : 0);
            return lineCount;
        }
    }

    /// <summary>
    /// Ranks 0 to 2 are drawn by the fixed first, second and third cells, not by the grid pool.
    /// </summary>
    const int SpecialRankCount = 3;

    const int ModeMessageStartId = 371;

    /// <summary>
    /// 添加排行榜信息
    /// </summary>
    /// <param name="msg"></param>
    public void AddRankingList(SCRankListMsg msg)
    {
        //---滚动列表特性---
        //移动DragPanel背景条
        EventMgr.Instance.PushEvent(EEventType.DragPanelLoadTip, dragPanel);

        //检查数据，避免UI组件异常
        if (null == msg || null == msg.RankInfoList)
        {
            // Returning here still leaves the load-tip event pushed above.
            return;
        }

        if (null == objHugeDummyBackground || null == gridPhotoSummary)
        {
            return;
        }

        //保存接受的消息包
        listRankInfo = msg.RankInfoList;

        //显示文字提示
        if (null != loadingTip)
        {
            // By default the tip offers to load more. Once the held count reaches the total that
            // RankingsLogic reports for this type, it switches to the maximum-count text and stops
            // waiting.
            loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RANK_CHECK_MORE_INFO);
            loadingTip.CanWaiting = true;

            if (RankCount >= RankingsLogic.Instance.GetCurrRankTypeInfoListTotal())
            {
                loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RANK_MAX_COUNT_TIP);
                loadingTip.CanWaiting = false;
            }
        }

        //调整尺寸
        //调整方法（IDraggableCamera接口）需要知道真实的Bounds值
        Vector3 vScale = objHugeDummyBackground.transform.localScale;
        // Height is all grid lines plus the special height: 9 lines of 100 plus 300 gives 1200, so
        // the drag bounds reach the last rank even though only the pooled cells exist.
        vScale.y = gridPhotoSummary.cellHeight * RankLineCount + fSpeacialHeight;
        objHugeDummyBackground.transform.localScale = vScale;

        //重新排序
        RepositionFriendList();

        //默认选中
        SelectDefaultSummary();
    }

    /// <summary>
    /// Linear search by zero-based rank over the top three cells and the pool; returns null when no
    /// cell currently shows that rank.
    /// </summary>
    public RankingSinglePlayerPhotoSummary GetPhotoSummary(int rank)
    {
        foreach (RankingSinglePlayerPhotoSummary Itor in listPhotoSummary)
        {
            if (null != Itor && Itor.Rank == rank)
            {
                return Itor;
            }
        }

        return null;
    }

    void ResetPhotoSummary()
    {
        listRankInfo.Clear();

        //先Reset，再Set，可以避免资源未加载，但数据区域是否有的问题。
        for (int i = 0; i < listPhotoSummary.Count; ++i)
        {
            RankingSinglePlayerPhotoSummary Summary = listPhotoSummary[i];
            if (null == Summary)
            {
                continue;
            }

            Summary.ResetSummary();
        }
    }

    void ClearPhotoSummary()
    {
        for (int i = 0; i < listPhotoSummary.Count; ++i)
        {
            RankingSinglePlayerPhotoSummary Summary = listPhotoSummary[i];
            if (null == Summary)
            {
                continue;
            }

            // The first three entries are the fixed top cells from the scene, so they only release
            // their photo; later entries are clones made by CreatePhotoSummary and are destroyed.
            if (i < 3)
            {
                Summary.UnloadPhoto();
            }
            else
            {
                GameObject.Destroy(Summary.gameObject);
            }
        }

        listPhotoSummary.Clear();
    }

    /// <summary>
    /// 唤醒
    /// </summary>
    void Awake()
    {
        // Both components are expected on this object; dragPanel is used without a null check when
        // subscribing to panel movement.
        clipPanel = gameObject.GetComponent<UIPanel>();
        dragPanel = gameObject.GetComponent<UIDraggablePanel>();
        dragPanel.onPanelMove += OnDragPanelMove;

        // The loading tip lives under the parent object, and its wait callback starts the next
        // rank query.
        loadingTip = NGUITools.FindChildComponent<UIDragPanelLoadTip>(gameObject.transform.parent.gameObject, "LoadingTip");
        if (null != loadingTip)
        {
            loadingTip.OnWatingLoadCallBack = OnDragPanelFinished;
        }

        objHugeDummyBackground = NGUITools.FindChild(gameObject, "HugeDummyBackground");
        transSelectMask = NGUITools.FindChildComponent<Transform>(gameObject, "SelectMask");

        // Guild rankings take the header and first cell from the FirstGuild subtree; currIsGuild
        // is read here once, so the layout follows the mode at wake-up.
        string pathTag = RankingsLogic.Instance.currIsGuild ? "FirstGuild/" : "First/";
        rankingIconBack = NGUITools.FindChildComponent<UISprite>(gameObject, pathTag + "RankGroup/Slice_1");
        rankingIconSprite = NGUITools.FindChildComponent<UISprite>(gameObject, pathTag + "RankGroup/RankIcon");
        rankingNameText = NGUITools.FindChildComponent<UILabel>(gameObject, pathTag + "RankGroup/RankName");
        rankingTypeText = NGUITools.FindChildComponent<UILabel>(gameObject, pathTag + "RankGroup/RankType");

        cboFirst = NGUITools.FindChildComponent<RankingSinglePlayerPhotoSummary>(gameObject, "First");
        if (null != cboFirst)
        {
            cboFirst.gameObject.SetActive(!RankingsLogic.Instance.currIsGuild);
        }
        cboGuildFirst = NGUITools.FindChildComponent<RankingSinglePlayerPhotoSummary>(gameObject, "FirstGuild");
        if (null != cboGuildFirst)
        {
            cboGuildFirst.gameObject.SetActive(RankingsLogic.Instance.currIsGuild);
        }
        cboSecond = NGUITools.FindChildComponent<RankingSinglePlayerPhotoSummary>(gameObject, "Second");
        cboThird = NGUITools.FindChildComponent<RankingSinglePlayerPhotoSummary>(gameObject, "Third");
        gridPhotoSummary = NGUITools.FindChildComponent<UIGrid>(gameObject, "ZOtherGrid");
        // The template is activated so its clones start active; CreateSummaryList hides it again
        // after cloning.
        cboZOther = NGUITools.FindChildComponent<RankingSinglePlayerPhotoSummary>(gameObject, "ZOtherGrid/PhotoSummary");
        if (null != cboZOther)
        {
            cboZOther.gameObject.SetActive(true);
        }

        listPhotoSummary = new List<RankingSinglePlayerPhotoSummary>();
        // Indices 0 to 2 of listPhotoSummary are the top three cells, which ClearPhotoSummary
        // relies on.
        listPhotoSummary.Add(RankingsLogic.Instance.currIsGuild ? cboGuildFirst : cboFirst);
        listPhotoSummary.Add(cboSecond);
        listPhotoSummary.Add(cboThird);
    }

    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, OnAddRankingList);
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_SelectRank, OnSelectRank);

        //拖动框
        if (null != dragPanel)
        {
            dragPanelTransform = dragPanel.gameObject.transform;
        }

        if (null != dragPanelTransform)
        {
            // Resting y of the drag panel; OnDragPanelMove measures the scroll distance from it.
            fDragPanelOriPosY = dragPanelTransform.localPosition.y;
        }

        //网格Grouid拖动 [UIPanelGridDraggable.cs]
        if (null != gridPhotoSummary)
        {
            // Copy of the grid's first-row y; RepositionFriendList offsets from this copy each
            // time, so the shift never accumulates.
            mDefalutFirstY = gridPhotoSummary.mDefalutFirstY;
        }

        if (null != clipPanel && null != gridPhotoSummary)
        {
            // Pool size is the whole lines that fit the clip height plus two spare lines, times
            // cells per line: a clip of 400, cells of 100 and 2 per line give (4 + 2) * 2 = 12
            // cells.
            maxVisibleSummaryCount = (int)(clipPanel.clipRange.w / gridPhotoSummary.cellHeight) + 2;
            maxVisibleSummaryCount *= gridPhotoSummary.maxPerLine;
        }

        if (null != dragPanel && null != gridPhotoSummary)
        {
            // Measured before any clones exist, while only the template sits in the grid, so this
            // is the content height outside one grid row; it later offsets the background height
            // and the scroll position.
            fSpeacialHeight = dragPanel.bounds.size.y - gridPhotoSummary.cellHeight;
        }

        CreateSummaryList();

        // Set after the pool is built; the setter refreshes the header labels found in Awake.
        RankingType = RankingsLogic.Instance.CurrRankingType;//currRankingType依赖序列化
        eMusicLevel = RankingsLogic.Instance.CurrentSelMusicLevel;

        //首次
        EventMgr.Instance.PushEvent(OnDragPanelFinishedNextFrame, null);

        CfgSummaryColor();
    }

    // 摧毁
    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, OnAddRankingList);
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_SelectRank, OnSelectRank);

        // Must run before the list is nulled, since ClearPhotoSummary walks the list to unload and
        // destroy cells.
        ClearPhotoSummary();
        listPhotoSummary = null;
    }

    void CreateSummaryList()
    {
        // Each clone joins both the ordered ring used for scrolling and listPhotoSummary used for
        // lookup and cleanup; a failed clone is skipped, so the pool can be smaller than
        // maxVisibleSummaryCount.
        for (int i = 0; i < maxVisibleSummaryCount; ++i)
        {
            RankingSinglePlayerPhotoSummary summary = CreatePhotoSummary();
            if (null == summary)
            {
                continue;
            }

            summary.gameObject.SetActive(true);

            listRankSummary.AddLast(summary);
            listPhotoSummary.Add(summary);
        }

        if (null != cboZOther)
        {
            cboZOther.gameObject.SetActive(false);
        }

        if (null != gridPhotoSummary)
        {
            gridPhotoSummary.Reposition();
        }
    }

    RankingSinglePlayerPhotoSummary CreatePhotoSummary()
    {
        // Cloning under the grid lets UIGrid lay the new cell out with the others.
        GameObject GoSummary = NGUITools.AddCloneChild(gridPhotoSummary.gameObject, cboZOther.gameObject);
        if (null != GoSummary)
        {
            GoSummary.SetActive(true);
        }

        RankingSinglePlayerPhotoSummary summary = GoSummary.GetComponent<RankingSinglePlayerPhotoSummary>();
        return summary;
    }

    void OnDragPanelFinishedNextFrame(object param)
    {
        //首次
        OnDragPanelFinished();
    }

    void OnAddRankingList(object param)
    {
        // The parameter must be an SCRankListMsg, since another type throws here; null passes
        // through and is rejected in AddRankingList.
        SCRankListMsg msg = (SCRankListMsg)param;
        AddRankingList(msg);
    }

    void OnSelectRank(object param)
    {
        if (null == transSelectMask)
        {
            return;
        }

        UISprite Sprite = (param as UISprite);
        if (null == Sprite)
        {
            return;
        }

        // The mask takes the clicked background's scale grown by 4 on x and y, so it frames the
        // cell with a margin, and it keeps its own z.
        Vector3 vScale = Sprite.gameObject.transform.localScale;
        vScale.x += 4.0f;
        vScale.y += 4.0f;
        transSelectMask.localScale = vScale;

        Vector3 vPos = Sprite.gameObject.transform.position;
        vPos.z = transSelectMask.position.z;
        transSelectMask.position = vPos;
    }

    GUIRankingDetailSinglePlayer SinglePlayerUI
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailSingle;
        }
    }

    /// <summary>
    /// 拖动框，鼠标按下处理
    /// </summary>
    /// <param name="pressed"></param>
    void OnDragPanelPress(bool pressed)
    {
        isPanelPressed = pressed;
    }

    /// <summary>
    /// 拖动框，惯性时间长度
    /// </summary>
    void OnSpringPanelFinished()
    {
    }

    /// <summary>
    /// 拖动框，主要数据回报机制
    /// </summary>
    void OnDragPanelFinished()
    {
        //1、不希望频繁请求，当用户不拖动时，希望有访问
        //2、频繁向服务器请求，服务器会断开客户端连接

        int startIdx = RankCount;
        // Asks for the ranks right after those already held, as many as there are cells: with 20
        // held and 15 cells it requests 20 to 34 inclusive.
        int endIdx = startIdx + listPhotoSummary.Count - 1;

        //音乐竞技排名，需要查询关键字段
        if (RankingsLogic.Instance.isMusicRanking(RankingType))
        {
            EDanceMode eMode = RankingsLogic.Instance.CurrentSelMusicMode;
            EMusicLevel eLevel = RankingsLogic.Instance.CurrentSelMusicLevel;
            short sMusicId = RankingsLogic.Instance.CurrentSelMusicId;

            RankingsLogic.Instance.QueryRankingType_MusicCompetition(RankingType, startIdx, endIdx, eMode, sMusicId, eLevel);
            return;
        }

        RankingsLogic.Instance.QueryRankingType_NoParam(RankingType, startIdx, endIdx);
    }

    void CfgSummaryColor()
    {
        IniReader Reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        Color32 Nor = new Color32();
        Color32 Sel = new Color32();

        // Each channel is read from the Rank section, with the given fallback when the key is
        // missing, and cast to byte so only the low 8 bits remain; 300 becomes 44.
        Nor.r = (byte)Reader.GetInt("Rank", "NorR", 0);
        Nor.g = (byte)Reader.GetInt("Rank", "NorG", 0);
        Nor.b = (byte)Reader.GetInt("Rank", "NorB", 0);
        Nor.a = (byte)Reader.GetInt("Rank", "NorA", 45);

        Sel.r = (byte)Reader.GetInt("Rank", "SelR", 249);
        Sel.g = (byte)Reader.GetInt("Rank", "SelG", 89);
        Sel.b = (byte)Reader.GetInt("Rank", "SelB", 168);
        Sel.a = (byte)Reader.GetInt("Rank", "SelA", 128);

        RankingDoublePlayerPhotoSummary.NameBackNormalColor = Nor;
        RankingDoublePlayerPhotoSummary.NameBackSelectColor = Sel;
    }

    void OnDragPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == gridPhotoSummary || null == dragPanelTransform)
        {
            return;
        }
        //---下拉时刷新界面超出遮罩部分的显示---
        float delta = dragPanelTransform.localPosition.y;

        int perLine = gridPhotoSummary.maxPerLine;
        int maxLine = RankLineCount;

        int visibleLineCount = maxVisibleSummaryCount / perLine;
        float pixelAdjust = fSpeacialHeight;

        // The furthest scroll is the special height plus one cell for each line beyond what the
        // pool covers, plus one spare line.
        if (maxLine > visibleLineCount)
        {
            pixelAdjust += (maxLine - visibleLineCount + 1) * gridPhotoSummary.cellHeight;
        }

        // The clamp keeps pixelDelta from going negative before the special area has scrolled
        // past, and stops it beyond the last page.
        delta = Mathf.Clamp(delta, fDragPanelOriPosY + fSpeacialHeight, fDragPanelOriPosY + pixelAdjust);

        float pixelDelta = delta - fDragPanelOriPosY - fSpeacialHeight;
        int currFirstVisibleLine = (int)(pixelDelta / gridPhotoSummary.cellHeight);
        // The difference is taken against the previous value before the new one is clamped, and it
        // sets how far the ring rotates.
        int diffVisibleLine = currFirstVisibleLine - currFirstVisibleIndex;

        currFirstVisibleIndex = currFirstVisibleLine;
        int maxFirstVisibleLine = maxLine > visibleLineCount ? maxLine - visibleLineCount + 1 : 0;

        if (currFirstVisibleIndex > maxFirstVisibleLine)
        {
            currFirstVisibleIndex = maxFirstVisibleLine;
        }

        if (currFirstVisibleIndex < 0)
        {
            currFirstVisibleIndex = 0;
        }

        if (diffVisibleLine != 0)
        {
            bool direction = diffVisibleLine > 0;
            int visibleCnt = Mathf.Abs(diffVisibleLine);
            // Rotation keeps cells that stay visible bound to the same ranks, so CheckSummary sees
            // an unchanged Rank and skips rebinding. Jumps of a whole visible page or more skip
            // rotation and let every cell rebind.
            if (visibleCnt < visibleLineCount)
            {
                if (direction)
                {
                    // Scrolling down moves cells from the head of the ring to its tail, one line
                    // of cells per line scrolled.
                    for (int i = 0; i < visibleCnt * perLine; i++)
                    {
                        RankingSinglePlayerPhotoSummary tailSummary = listRankSummary.First.Value;
                        listRankSummary.RemoveFirst();
                        listRankSummary.AddLast(tailSummary);
                    }
                }
                else
                {
                    // Scrolling up does the reverse, moving tail cells to the head.
                    for (int i = 0; i < visibleCnt * perLine; i++)
                    {
                        RankingSinglePlayerPhotoSummary headSummary = listRankSummary.Last.Value;
                        listRankSummary.RemoveLast();
                        listRankSummary.AddFirst(headSummary);
                    }
                }
            }
        }

        RepositionFriendList();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void LateUpdate()
    {
        //---反弹时刷新列表数据和界面---
        if (null != dragPanel && dragPanel.isSpring())
        {
            // Repeats the visible-line recompute each frame of the rebound; OnDragPanelMove never
            // reads the offset.
            Vector3 vInfo = Vector3.zero;
            OnDragPanelMove(ref vInfo, 0);
        }
    }

    IEnumerator RepositionRankListCoroutine()
    {
        yield return new WaitForEndOfFrame();

        RepositionFriendList();
        OnSpringPanelFinished();
    }

    void RepositionFriendList()
    {
        //---初始化前3页排行信息---
        if (RankCount > 0)
        {
            // The top three ranks go to the fixed cells, using the guild first cell in guild mode.
            CheckSummary(
                RankingsLogic.Instance.currIsGuild ? cboGuildFirst : cboFirst, 
                0, 
                listRankInfo[0]);
        }
        if (RankCount > 1)
        {
            CheckSummary(cboSecond, 1, listRankInfo[1]);
        }
        if (RankCount > 2)
        {
            CheckSummary(cboThird, 2, listRankInfo[2]);
        }

        //---刷新非遮罩部分界面---
        int index = 0;
        int maxLine = RankLineCount;
        int perLine = gridPhotoSummary.maxPerLine;
        foreach (RankingSinglePlayerPhotoSummary summary in listRankSummary)
        {
            if (null == summary)
            {
                continue;
            }


            int visibleRank = currFirstVisibleIndex * perLine + index + SpecialRankCount;

            int cellIndex = index + 1;
            int visibleLine = currFirstVisibleIndex + cellIndex / perLine + (cellIndex % perLine > 0 ? 1 : 0);


            // Cells past the last grid line or past the ranks received are hidden.
            bool active = visibleLine <= maxLine && visibleRank < RankCount;

            // A four-digit zero-padded name keeps the sorted UIGrid, which orders children by
            // name, in rank order.
            summary.gameObject.name = StringFormat.Format("{0:0000}", visibleRank);
            summary.gameObject.SetActive(active);

            if (active)
            {
                ZenmeTec.RankInfo info = null;
                if (listRankInfo.Count > visibleRank)
                {
                    info = listRankInfo[visibleRank];
                }
                CheckSummary(summary, visibleRank, info);
            }

            index++;
        }


        //---Grid偏移---
        if (null != gridPhotoSummary)
        {
            // Shifts the grid's first row by one cell per scrolled line, so the recycled cells sit
            // where their ranks belong.
            gridPhotoSummary.mDefalutFirstY = mDefalutFirstY + (-currFirstVisibleIndex) * gridPhotoSummary.cellHeight;

            gridPhotoSummary.sorted = true;
            gridPhotoSummary.Reposition();
        }
    }

    void CheckSummary(RankingSinglePlayerPhotoSummary summary, int Rank, ZenmeTec.RankInfo info)
    {
        if (null == summary)
        {
            return;
        }
        // A cell is rebound only when it has data and lies inside the clip range. Otherwise it is
        // cleared, which sets its Rank to -1, so it rebinds fully once visible again.
        if (null != info)
        {
            bool visibleInPanel = summary.isVisibleInPanel(clipPanel);
            if (visibleInPanel)
            {
                // Skipping when Rank already matches avoids reloading text and photo on every
                // frame of a drag.
                if (summary.Rank != Rank)
                {
                    summary.Rank = Rank;
                    summary.SetRankingInfo(info);
                }
            }
            else
            {
                summary.ResetSummary();
            }
        }
        else
        {
            summary.ResetSummary();
        }
    }

    void SelectDefaultSummary()
    {
        //默认选择不选中玩家
        if (0 == SinglePlayerUI.detailCharId && RankCount > 0)
        {
            RankingSinglePlayerPhotoSummary summary = GetPhotoSummary(0);
            if (null != summary)
            {
                summary.SendMessage("OnClick");
            }
        }
    }
    private void DelayNotifyDragPanelLoadTip(object param)
    {
        EventMgr.Instance.FireEvent(EEventType.DragPanelLoadTip, dragPanel);
    }

    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2;

    Transform transSelectMask = null;


    UISprite rankingIconBack = null;
    UISprite rankingIconSprite = null;
    UILabel rankingNameText = null;
    UILabel rankingTypeText = null;
    UILabel rankingNameTopText = null;
    GameObject objRankingNameTopGroup = null;


    /// <summary>
    /// Content height outside one grid row, measured in Start; it offsets both the background
    /// height and the scroll position.
    /// </summary>
    float fSpeacialHeight = 0;
    RankingSinglePlayerPhotoSummary cboFirst = null;
    RankingSinglePlayerPhotoSummary cboGuildFirst = null;
    RankingSinglePlayerPhotoSummary cboSecond = null;
    RankingSinglePlayerPhotoSummary cboThird = null;
    bool isPanelPressed = false;
    UIPanel clipPanel = null;
    UIDraggablePanel dragPanel = null;
    Transform dragPanelTransform = null;
    UIDragPanelLoadTip loadingTip = null;
    EMusicLevel eMusicLevel = EMusicLevel.EMusicLevel_Max;
    ERankingType eCurrRankingType = ERankingType.Max;

    float mDefalutFirstY;
    UIGrid gridPhotoSummary = null;
    RankingSinglePlayerPhotoSummary cboZOther = null;
    /// <summary>
    /// The top three cells followed by every pooled clone.
    /// </summary>
    List<RankingSinglePlayerPhotoSummary> listPhotoSummary = null;


    /// <summary>
    /// Pooled grid cells in display order; OnDragPanelMove rotates the ring so node order follows
    /// rank order.
    /// </summary>
    LinkedList<RankingSinglePlayerPhotoSummary> listRankSummary = new LinkedList<RankingSinglePlayerPhotoSummary>();
    float fDragPanelOriPosY = 0;
    int maxVisibleSummaryCount = 0;
    GameObject objHugeDummyBackground = null;

    List<ZenmeTec.RankInfo> listRankInfo = null;

    /// <summary>
    /// First grid line in view, clamped between 0 and the start of the last page.
    /// </summary>
    int currFirstVisibleIndex;
}
