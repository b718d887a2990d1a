/*
 * Plays a GM prize end to end against a loopback server. The server announces prize 1, the icon
 * click sends a query for it, the server's reply names item 60107 twice, and closing the award bag
 * with Destory(false) sends the claim. The item table is loaded first so the bag can show the
 * item's name.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

// The GM prize: the server announces it, the lobby's icon asks what it holds, the
// award bag lists the bag item it gives (a lucky gift, a base item), and receiving claims that prize.
public class GMPrizeJobTests
{
    [Fact]
    public void AnAnnouncedPrizeListsItsBagItemAndReceivingClaimsIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            BaseItem gift = new BaseItem();
            gift.NId = 60107;
            gift.SzName = "Lucky Gift";
            BaseItemArray items = new BaseItemArray();
            items.VBaseItem = new List<BaseItem> { gift };
            MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
            PrizeFieldInfo field = new PrizeFieldInfo();
            field.PrizeType = PrizeType.GM_PRIZE;
            field.Id = 1;
            SCNewGMPrizesMsg announced = new SCNewGMPrizesMsg();
            announced.PrizeFieldInfos = new List<PrizeFieldInfo> { field };
            MatchRoomTests.Send(server, SCMessageType.SC_NEW_GM_PRIZES_MSG, announced);
            // The announcement is handled on the client's frames, so the test waits for the award
            // count to reach 1 before clicking.
            ClientLoginTests.RunUntil(() => GMActiveAward.Instance.GetGMAwardCount() == 1);

            GMActiveAward.Instance.ClickGMIcon();
            Assert.Equal(1, MatchRoomTests.Read<CSQueryCommonPrizeMsg>(server).PrizeFieldInfo.Id);
            SCUserPrizeInfosMsg reply = new SCUserPrizeInfosMsg();
            reply.Prize = new PrizeInfo();
            ItemPrize prize = new ItemPrize();
            prize.ItemId = 60107;
            prize.Count = 2;
            reply.Prize.ItemPrizes = new List<ItemPrize> { prize };
            reply.PrizeFieldInfos = field;
            MatchRoomTests.Send(server, SCMessageType.SC_USER_PRIZE_INFOS_MSG, reply);
            // The reply is handled on later frames; the bag's title sprite turning to GMAward
            // marks it as done.
            ClientLoginTests.RunUntil(() => AwardBagMgr.Instance.TitleSprite == "GMAward");

            // Each entry is the table's item name, then X, then the count, with no space between:
            // "Lucky Gift" and 2 give "Lucky GiftX2".
            Assert.Equal(new[] { "Lucky GiftX2" }, AwardBagMgr.Instance.LstAwardInfo.ConvertAll(a => a.m_strInfo).ToArray());
            Assert.Equal(AwardBagMgr.EAwardType.Item, AwardBagMgr.Instance.LstAwardInfo[0].m_eAwardType);
            AwardBagMgr.Instance.Destory(false);
            CSGetGMPrizeMsg claim = MatchRoomTests.Read<CSGetGMPrizeMsg>(server);
            Assert.Equal(PrizeType.GM_PRIZE, claim.PrizeType);
            Assert.Equal(1, claim.Id);
        }
        finally
        {
            // Resets the award state and the award bag singleton's list and strings, so nothing
            // from this prize shows in a later test.
            GMActiveAward.Instance.RecvGMAwardResult(true);
            AwardBagMgr.Instance.ClearAwardBag();
            AwardBagMgr.Instance.TitleSprite = AwardBagMgr.Instance.InfoString = AwardBagMgr.Instance.ReceiveBtnFont = null;
            MatchRoomTests.SignOut(listener);
        }
    }
}
