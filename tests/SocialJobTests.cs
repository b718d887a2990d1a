using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

// Mail and chat between two players, through the signed-in client of PlayerChatTests.
public class SocialJobTests
{
    // An item given from the wardrobe goes to the server as a donation of the typed count to the chosen player
    // (the server mails it to that player).
    [Fact]
    public void WardrobeGiftGoesToTheServerAsADonationToTheChosenPlayer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            Wardrobe.Instance.SendPresent(8, 901, 2, string.Empty);

            CSDonateItemMsg sent = PlayerChatTests.Expect<CSDonateItemMsg>();
            Assert.Equal(8, sent.TargetCharId);
            Assert.Equal(901, sent.InstanceId);
            Assert.Equal(2, sent.Count);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // Without a horn (and without diamonds) the horn channel refuses a line; a horn in the bag (as a mail's items
    // bring it) lets the typed line go out on the horn channel.
    [Fact]
    public void HornLineGoesOutOnceAHornIsInTheBag()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        FieldInfo bagLoader = typeof(Bag).GetField("m_DataLoader", BindingFlags.NonPublic | BindingFlags.Instance);
        object firstLoader = null;
        try
        {
            PlayerChatTests.SignIn(listener);
            firstLoader = bagLoader.GetValue(Bag.Instance);
            BaseItem row = new BaseItem();
            row.NId = 60101;
            row.SzName = "Horn";
            row.EFirstType = ItemFirstType.ItemFirstType_Horn;
            BaseItemArray table = new BaseItemArray();
            table.VBaseItem = new List<BaseItem> { row };
            XmlLoader loader = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
            loader.ParseThriftBaseItem(TestDataLoader.Bytes(table));
            // The bag reads its items' rows from the loader of the scene it was first made in, gone after an earlier test.
            bagLoader.SetValue(Bag.Instance, GlobalScriptInstanceMgr.Instance._DataLoader);
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER;
            Assert.False(PlayerChat.Instance.OnTextInputBeginCheck());

            BaseItemInfo horn = new BaseItemInfo();
            horn.InstanceId = 901;
            horn.TemplateId = 60101;
            horn.Type = 1;
            horn.Count = 2;
            Bag.Instance.AddProps(horn);
            PlayerChat.Instance.OnChatInputOver("dance at eight", ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER);

            CSChatMsg sent = PlayerChatTests.Expect<CSChatMsg>();
            Assert.Equal((byte)ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER, sent.Scope);
            Assert.Equal("dance at eight", sent.Content);
        }
        finally
        {
            Bag.Instance.DelItem(901);
            bagLoader.SetValue(Bag.Instance, firstLoader);
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WORLD;
            PlayerChatTests.SignOut(listener);
        }
    }
}
