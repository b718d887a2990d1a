/*
 * Drives the ranking summary carousel. On Start it keeps only the RankingTopOneSummary children
 * whose type is not Max and whose server switch is open, then sizes the dot scrollbar from the
 * drag panel's item count. When the drag panel's spring motion finishes, each kept summary not
 * reported invisible in the parent UIPanel is asked to query its ranking. Ranking_ShowRankingList
 * events carry SCRankListMsg replies, which are matched to one kept summary and fill it with the
 * list's first entry. Awake must run before Start, because Start reads dragPanel.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

// 排行榜UI
[AddComponentMenu("rrmusic/Ranking/RankingMainPanel")]
public class RankingMainPanel : MonoBehaviour
{
    // UIPanel
    private UIPanel panel;
    // 拖拽Panel
    private DraggableLoopPanel dragPanel;

    /// <summary>
    /// Holds only the summaries whose switch is open, in child order; it is filled in Start and
    /// searched by GetTopOnSummary.
    /// </summary>
    private List<RankingTopOneSummary> mListRankingTypeTopOneSummary = new List<RankingTopOneSummary>();

    void Awake()
    {
        panel = NGUITools.FindInParents<UIPanel>(gameObject);
        dragPanel = gameObject.GetComponent<DraggableLoopPanel>();
        // Queries are issued only after the spring motion settles, not on each drag step.
        dragPanel.onSpringFinished = new DraggableLoopPanel.OnDragFinished(OnPanelDragFinished);
    }

    void Start()
    {
        // Registered in Start and removed in OnDestroy, so replies that arrive before Start are
        // not handled here.
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, OnRefreshRankingTypeTopOne);

        // 确定哪些页显示，哪些不显示
        RankingTopOneSummary[] tops = gameObject.GetComponentsInChildren<RankingTopOneSummary>(true);
        if (null == tops) return;
        foreach (RankingTopOneSummary top in tops)
        {
            if (top.rankingType == ERankingType.Max) continue;
            top.IsOpen = ServerInfoMgr.Instance.GetRankSwitch(top.rankingType);
            ClientLog.Instance.Log("RankType: " + top.rankingType + (top.IsOpen ? " Open": "Closed"));
            if (!top.IsOpen) continue;
            mListRankingTypeTopOneSummary.Add(top);
        }

        // dotPointer stays null when the drag panel has no message target or that target has no
        // UIDotScrollBar.
        UIDotScrollBar dotPointer = (null == dragPanel.msgTarget) ? null : dragPanel.msgTarget.GetComponent<UIDotScrollBar>();
        if (null != dotPointer) dotPointer.barSize = dragPanel.TransList.Count;
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, OnRefreshRankingTypeTopOne);
    }

    void OnPanelDragFinished()
    {
        GameObject curObj = dragPanel.CurrObject;
        foreach (RankingTopOneSummary rankSummary in mListRankingTypeTopOneSummary)
        {
            if (null != panel && null != rankSummary && !rankSummary.isVisibleInPanel(panel)) continue;

            rankSummary.QueryRankingInfo();
        }
    }

    public void RefreshRankingTypeTopOne(SCRankListMsg msg)
    {
        RankingTopOneSummary topOneObj = GetTopOnSummary(msg);
        // Nothing changes when no summary matches or the list is null or empty; only entry 0 is
        // shown as the top one.
        if (null == topOneObj || null == msg.RankInfoList || msg.RankInfoList.Count == 0) return;

        topOneObj.setSummary(msg.RankInfoList[0]);
    }

    /// <summary>
    /// Returns the first kept summary whose type equals msg.RankType. For music rankings, the
    /// summary must also be a RankingTopOneSinglePointsSummary whose music id, mode and level equal
    /// the message's query parameter. For example, two summaries of one music type with levels 1
    /// and 2 and a reply for level 2 select the second. Returns null on a null msg or when nothing
    /// matches.
    /// </summary>
    private RankingTopOneSummary GetTopOnSummary( SCRankListMsg msg )
    {
        if (null == msg) return null;
        RankingTopOneSummary curRankingTopOne = null;
        ERankingType rankType = (ERankingType)msg.RankType;
        foreach (RankingTopOneSummary rankingTopOneSummaryBase in mListRankingTypeTopOneSummary)
        {
            if (rankingTopOneSummaryBase.rankingType != rankType) continue;
            if (RankingsLogic.Instance.isMusicRanking(rankingTopOneSummaryBase.rankingType))
            {
                // A music reply without query parameters cannot match any music summary.
                if (!msg.__isset.muiscQueryParam) continue;
                RankingTopOneSinglePointsSummary pointsObj = rankingTopOneSummaryBase as RankingTopOneSinglePointsSummary;
                if (null == pointsObj) continue;
                RankMusicQueryParam param = msg.MuiscQueryParam;
                if (param.MusicId != pointsObj.MusicId || param.Mode != (byte)pointsObj.Mode ||
                    param.Level != (byte)pointsObj.MusicLevel) continue;
            }

            // 确定了时才设置
            curRankingTopOne = rankingTopOneSummaryBase;
            break;
        }
        return curRankingTopOne;
    }

    // Events
    void OnRefreshRankingTypeTopOne(object param)
    {
        // The cast throws if the event carries a payload of another type.
        SCRankListMsg msg = (SCRankListMsg)param;
        RefreshRankingTypeTopOne(msg);
    }
}
