/*
 * Drives pass mode through the client network's private message handler: first chapter info, then
 * a dance-mark result. Afterwards the pass-mode manager holds the chapter's task id as the current
 * level and the award for the stars gained.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Pass mode as the start program runs it: the server's chapter, then the chapter's song's result, whose
// stars choose the award the award screen shows.
public class PassModeJobTests
{
    static readonly MethodInfo ProcessMsg = typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance);

    static void Receive(Thrift.Protocol.TBase msg, short type)
    {
        GameObject net = GameObject.Find("/CommonScript/ClientNetwork");
        // Finds the ClientNetwork that the built scene provides and invokes ProcessMsg with the
        // message wrapped under its type, so the handling runs as it would for network input.
        ProcessMsg.Invoke(net.GetComponent<ClientNetwork>(), new object[] { new ThriftSCMessage(type, msg) });
    }

    static List<NumberPrize> Money(int count)
    {
        NumberPrize prize = new NumberPrize();
        prize.Numbertype = NumberType.COUPON;
        prize.Count = count;
        return new List<NumberPrize> { prize };
    }

    [Fact]
    public void ChapterSongsStarsChooseTheAward()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Dancer";
        PartnerInfo self = new PartnerInfo();
        self.CharId = 7;
        self.Name = "Dancer";
        main.SetPartnersData(new List<PartnerInfo> { self });
        main.DanceMode = EDanceMode.DANCE_MODE_TRADITIONAL;

        SCChapterInfoResultMsg chapter = new SCChapterInfoResultMsg();
        chapter.ChapterTaskId = 2;
        chapter.Musicid = 1;
        chapter.Mode = (int)EDanceMode.DANCE_MODE_TRADITIONAL;
        // Each tier has a different amount, so the result shows which list was picked.
        chapter.OneStarMoneyPrizes = Money(50);
        chapter.TwoStarMoneyPrizes = Money(100);
        chapter.ThreeStarMoneyPrizes = Money(5);
        Receive(chapter, SCMessageType.SC_CHAPTER_INFO_RESULT_MSG);
        DanceMarkInfo mark = new DanceMarkInfo();
        mark.Name = "Dancer";
        mark.Mark = 4800;
        SCDanceMarkResultMsg result = new SCDanceMarkResultMsg();
        result.Marks = new List<DanceMarkInfo> { mark };
        // With 2 stars the award is the two-star prize of 100 alone, not 50 or 5.
        result.TotalStars = 2;
        Receive(result, SCMessageType.SC_DANCE_MARK_RESULT_MSG);

        Assert.Equal(2, PassModeMgr.Instance.CurrLevelId);
        Assert.Equal(new[] { 100 }, PassModeMgr.Instance.GetCurrStarAward().ConvertAll(a => a.count));
        // An empty chapter message and a star gain of 0 clear the manager singleton for later
        // tests.
        PassModeMgr.Instance.DummyRecv_QueryChapterInfo(new SCChapterInfoResultMsg());
        PassModeMgr.Instance.CurrLevelStarGain = 0;
        DanceScene.Clear();
    }
}
