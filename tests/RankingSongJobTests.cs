using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// A song's board, opened from the rankings' song list: the server's answer to the song's query.
public class RankingSongJobTests
{
    // The reply carries the song, mode and level it was asked for: it is kept under them and shown, in the
    // server's order; the song's other levels stay unasked.
    [Fact]
    public void ASongBoardReplyIsKeptUnderItsSongModeAndLevel()
    {
        SCRankListMsg shown = null;
        HandleEvent onShow = delegate(object obj) { shown = (SCRankListMsg)obj; };
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
        RankingsLogic logic = RankingsLogic.Instance;
        try
        {
            SCRankListMsg msg = new SCRankListMsg();
            msg.RankType = (short)ERankingType.SinglePoints;
            msg.RankCount = 2;
            msg.SelfRank = 2;
            msg.SelfScore = 4800;
            msg.MuiscQueryParam = new RankMusicQueryParam();
            msg.MuiscQueryParam.MusicId = 3;
            msg.MuiscQueryParam.Mode = (byte)EDanceMode.DANCE_MODE_TRADITIONAL;
            msg.MuiscQueryParam.Level = (byte)EMusicLevel.EMusicLevel_Easy;
            msg.RankInfoList = new List<RankInfo> { new RankInfo { Score = 6000 }, new RankInfo { Score = 4800 } };
            logic.RecvQueryRankingList(msg);

            Assert.Equal(new List<long> { 6000, 4800 }, shown.RankInfoList.ConvertAll(r => r.Score));
            RankingsLogic.RankTypeInfoList kept = logic.GetMusicRankTypeInfoList(3, EDanceMode.DANCE_MODE_TRADITIONAL, EMusicLevel.EMusicLevel_Easy, false);
            Assert.Same(shown, kept.rankListMsg);
            Assert.Equal(2, logic.myRanking);
            Assert.Null(logic.GetMusicRankTypeInfoList(3, EDanceMode.DANCE_MODE_TRADITIONAL, EMusicLevel.EMusicLevel_Normal, false));
        }
        finally
        {
            EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, onShow);
            logic.ClearRankMsgCache();
        }
    }
}
