/*
 * Checks how the award bag manager turns a prize message into display lines, reason text and
 * button text. Scene builds the dance scene and loads item 301 plus three message texts into the
 * loader the game uses. Reply builds a prize with two money entries and three items, only one of
 * which is in the item table. Done clears the manager's fields and tears the scene down, because
 * the manager is a singleton shared across tests.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class AwardBagMgrTests
{
    // The first scene; the loader knows item 301 and the texts the window shows.
    private static void Scene()
    {
        DanceScene.Build(new ScoreOption());
        // m_Loader is private, so it is read by reflection, and the tables land in the loader the
        // game itself reads.
        XmlLoader loader = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        BaseItem row = new BaseItem();
        row.NId = 301;
        row.SzName = "Rose";
        BaseItemArray table = new BaseItemArray();
        table.VBaseItem = new List<BaseItem> { row };
        loader.ParseThriftBaseItem(TestDataLoader.Bytes(table));
        // The three texts: a suffix for currency 1, a suffix for other currencies, and the
        // GM_AWARD format that joins reason and prize name as "Birthday: Gift".
        TestDataLoader.Messages(loader, ((int)MESSAGE_ID.Game_Card).ToString(), " cards", ((int)MESSAGE_ID.GAME_DIAMOND).ToString(), " diamonds",
            ((int)MESSAGE_ID.GM_AWARD).ToString(), "{0}: {1}");
    }

    private static SCUserPrizeInfosMsg Reply(PrizeType type, long param)
    {
        SCUserPrizeInfosMsg msg = new SCUserPrizeInfosMsg();
        msg.Prize = new PrizeInfo();
        msg.Prize.ReasonInfo = "Birthday";
        msg.Prize.PrizeName = "Gift";
        msg.Prize.MoneyPrizes = new List<MoneyPrize> { Money(1, 50), Money(2, 5) };
        // Only 301 is in the item table; 302 and 2001 are expected to be dropped, and 301 shows as
        // "RoseX3".
        msg.Prize.ItemPrizes = new List<ItemPrize> { Item(301, 3), Item(302, 1), Item(2001, 1) };
        msg.PrizeFieldInfos = new PrizeFieldInfo();
        msg.PrizeFieldInfos.PrizeType = type;
        msg.PrizeFieldInfos.Param = param;
        return msg;
    }

    private static MoneyPrize Money(byte currency, int count)
    {
        MoneyPrize prize = new MoneyPrize();
        prize.CurrencyType = currency;
        prize.Count = count;
        return prize;
    }

    private static ItemPrize Item(int id, int count)
    {
        ItemPrize prize = new ItemPrize();
        prize.ItemId = id;
        prize.Count = count;
        return prize;
    }

    private static void Done()
    {
        AwardBagMgr mgr = AwardBagMgr.Instance;
        mgr.ClearAwardBag();
        mgr.InfoString = mgr.TitleSprite = mgr.ReceiveBtnFont = null;
        // Resets the type, since the second test leaves it as GM_PUBILSH.
        mgr.AwardBagType = PrizeType.GM_PRIZE;
        DanceScene.Clear();
    }

    // Currency 1 is cards and any other diamonds; items unknown to the tables are left out.
    [Fact]
    public void AGMPrizeListsMoneyThenKnownItemsAndFormatsTheReason()
    {
        Scene();
        try
        {
            AwardBagMgr.Instance.RecvMsg_UserPrizeInfos(Reply(PrizeType.GM_PRIZE, 1));

            // Money lines come before item lines, so the item is at index 2.
            Assert.Equal(new[] { "50 cards", "5 diamonds", "RoseX3" }, AwardBagMgr.Instance.LstAwardInfo.ConvertAll(a => a.m_strInfo).ToArray());
            Assert.Equal(AwardBagMgr.EAwardType.Item, AwardBagMgr.Instance.LstAwardInfo[2].m_eAwardType);
            Assert.Equal("Birthday: Gift", AwardBagMgr.Instance.InfoString);
            Assert.Equal("Receive", AwardBagMgr.Instance.ReceiveBtnFont);
        }
        finally
        {
            Done();
        }
    }

    // A published prize with parameter 0 can only be closed; a reply without its field info changes nothing.
    [Fact]
    public void APublishedPrizeWithoutParameterOffersCloseAndAReplyWithoutFieldInfoIsIgnored()
    {
        Scene();
        try
        {
            // A published prize with parameter 0 gives a Close button, and its info is the bare
            // reason without the GM_AWARD format.
            AwardBagMgr.Instance.RecvMsg_UserPrizeInfos(Reply(PrizeType.GM_PUBILSH, 0));
            Assert.Equal("Close", AwardBagMgr.Instance.ReceiveBtnFont);
            Assert.Equal("Birthday", AwardBagMgr.Instance.InfoString);

            SCUserPrizeInfosMsg partial = Reply(PrizeType.GM_PRIZE, 1);
            partial.PrizeFieldInfos = null;
            AwardBagMgr.Instance.RecvMsg_UserPrizeInfos(partial);
            Assert.Equal(3, AwardBagMgr.Instance.LstAwardInfo.Count);
            // The type staying GM_PUBILSH shows the reply was not applied; the count of 3 is left
            // from the first reply.
            Assert.Equal(PrizeType.GM_PUBILSH, AwardBagMgr.Instance.AwardBagType);
        }
        finally
        {
            Done();
        }
    }
}
