/*
 * Feeds built rank pages to the rankings singleton and catches what it hands the
 * Ranking_ShowRankingList event to check the cached board. Page fixes the total at 50 and the self
 * rank at 7. Each test unregisters its handler so later tests don't receive the event.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class RankingsLogicTests
{
    private static SCRankListMsg Page(ERankingType type, int start, params long[] scores)
    {
        SCRankListMsg msg = new SCRankListMsg();
        msg.RankType = (short)type;
        msg.StartRank = start;
        // RankCount is the board's total, which GetRankTypeInfoListTotal is expected to report
        // back.
        msg.RankCount = 50;
        msg.SelfRank = 7;
        msg.RankInfoList = new List<RankInfo>();
        // Scores are added in the given order, so a page's first score sits at its start rank.
        foreach (long score in scores)
        {
            RankInfo info = new RankInfo();
            info.Score = score;
            msg.RankInfoList.Add(info);
        }
        return msg;
    }

    // Rows land at their absolute rank: a page at the end is appended, a page over cached rows
    // replaces them, and a page past a gap is dropped.
    [Fact]
    public void PagesAreCopiedIntoTheCacheAtTheirRanks()
    {
        SCRankListMsg shown = null;
        HandleEvent onShow = delegate(object obj) { shown = (SCRankListMsg)obj; };
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
        RankingsLogic logic = RankingsLogic.Instance;

        // Trace: start 0 gives [100, 90]. Start 2 appends to give [100, 90, 80]. Start 5 lies past
        // the three cached rows and is dropped. Start 1 overwrites 90 to give [100, 95, 80].
        logic.RecvQueryRankingList(Page(ERankingType.GiftWeek, 0, 100, 90));
        logic.RecvQueryRankingList(Page(ERankingType.GiftWeek, 2, 80));
        logic.RecvQueryRankingList(Page(ERankingType.GiftWeek, 5, 50));
        logic.RecvQueryRankingList(Page(ERankingType.GiftWeek, 1, 95));

        Assert.Equal(new List<long> { 100, 95, 80 }, shown.RankInfoList.ConvertAll(r => r.Score));
        Assert.Equal(50, logic.GetRankTypeInfoListTotal(ERankingType.GiftWeek));
        Assert.Equal(7, logic.myRanking);
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
    }

    // A board fetched since its last weekly refresh (Monday 05:00, as the shipped boards) is answered from the cache,
    // also on the refresh day before the refresh hour, with its own self rank, not that of the board shown last.
    [Fact]
    public void AFreshBoardIsAnsweredFromTheCacheWithItsOwnSelfRank()
    {
        // The shared server clock is saved here and put back in finally.
        int serverTime = GlobalValue.ServerSysTime;
        SCRankListMsg shown = null;
        HandleEvent onShow = delegate(object obj) { shown = (SCRankListMsg)obj; };
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
        RankingsLogic logic = RankingsLogic.Instance;
        try
        {
            RankingTitle weekly = new RankingTitle();
            weekly.RankingType = ERankingType.Popularity;
            weekly.UpdateType = EUpdateRankType.EURT_Week;
            weekly.UpdateDate = 1;
            weekly.UpdateTime = 5;
            RankingTitleArray titles = new RankingTitleArray();
            titles.VRankingTitle = new List<RankingTitle> { weekly };
            TestDataLoader.Install().ParseThriftRankingTitle(TestDataLoader.Bytes(titles));
            // The pages arrive and the query runs at this same moment, so no refresh falls between
            // fetch and query.
            GlobalValue.ServerSysTime = MathUtility.TransLocalTimeToSrvTimeStamp(new System.DateTime(2026, 12, 21, 3, 0, 0));
            logic.RecvQueryRankingList(Page(ERankingType.Popularity, 0, 100, 90));
            // The Cup board, received last, carries self rank 3. The query must still yield 7, the
            // Popularity page's own rank.
            SCRankListMsg cups = Page(ERankingType.Cup, 0, 80);
            cups.SelfRank = 3;
            logic.RecvQueryRankingList(cups);
            // Cleared so the assertions prove the cached query itself raised the show event.
            shown = null;

            logic.QueryRankingType_NoParam(ERankingType.Popularity, 0, 1);

            Assert.Equal(new List<long> { 100, 90 }, shown.RankInfoList.ConvertAll(r => r.Score));
            Assert.Equal(7, logic.myRanking);
        }
        finally
        {
            EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
            GlobalValue.ServerSysTime = serverTime;
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void ASongBoardReplyWithoutItsSongIsNotShown()
    {
        bool shown = false;
        HandleEvent onShow = delegate(object obj) { shown = true; };
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, onShow);

        // Page leaves the song parameter null, so this song-board reply lacks its song and must
        // not reach the show event.
        RankingsLogic.Instance.RecvQueryRankingList(Page(ERankingType.SinglePoints, 0, 100));

        Assert.False(shown);
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
    }
}
