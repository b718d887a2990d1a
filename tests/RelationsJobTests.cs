/*
 * Drives relationship and gifting features through the real UI. Each test signs in against a
 * loopback TcpListener acting as the server, then feeds server messages or bag items to the
 * client. It clicks NGUI objects found by their hierarchy path and reads the client's request off
 * the socket to check its fields. Features are switched on by writing ServerInfoMgr's private
 * switch bitmask through reflection. Each test puts back whatever it changed in its finally block:
 * the bitmask, the bag, other singletons and the sign-in.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The lover's gift, the guild rename card and the present sent from the mall's cart.
public class RelationsJobTests
{
    /// <summary>
    /// Builds a bag entry of count one. The instance id is what the Bag.UseItem calls later pass,
    /// and the template id ties the entry to the table row that BagCard loads.
    /// </summary>
    static BaseItemInfo Prop(long instanceId, int templateId)
    {
        BaseItemInfo item = new BaseItemInfo();
        item.InstanceId = instanceId;
        item.TemplateId = templateId;
        item.Type = 1;
        item.Count = 1;
        return item;
    }

    // A usable card of the given first type, as a table row and in the bag.
    static void BagCard(long instanceId, int templateId, ItemFirstType eType)
    {
        BaseItem card = new BaseItem();
        card.NId = templateId;
        card.EFirstType = eType;
        // The attribute is a bit set; shifting 1 by the CanUse position marks the card usable and
        // sets no other flag.
        card.Attribute = 1 << (int)PropsItem.EItemAttr.CanUse;
        BaseItemArray table = new BaseItemArray();
        table.VBaseItem = new List<BaseItem> { card };
        // The row goes through Thrift serialization and the same parser as real table data, so a
        // lookup by the card's template id finds it before the bag entry is added.
        MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(table));
        Bag.Instance.AddProps(Prop(instanceId, templateId));
    }

    /// <summary>
    /// Every screen path below starts under this panel; with a leading slash, GameObject.Find
    /// matches from the scene root down.
    /// </summary>
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    /// <summary>
    /// Reaches the private bitmask of server feature switches. Each bit sits at an ESystemSwitch
    /// value's position, so writing 1L &lt;&lt; X turns on feature X and turns every other switch
    /// off.
    /// </summary>
    internal static readonly System.Reflection.FieldInfo Switches = typeof(ServerInfoMgr).GetField("m_nSystemSwitch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    // The lobby that the sign-in leads to replaces the screens open then: it comes first.
    internal static void ToLobby()
    {
        // Polls one frame at a time for at most 200 frames. If the lobby never appears, the loop
        // simply ends and the caller's later Find calls come back null.
        for (int i = 0; i < 200 && GameObject.Find(Root + "GameMain(Clone)") == null; i++)
        {
            ClientLoginTests.Frames(1);
        }
    }

    // The friend screen's lover tab opens the lover screen, whose gift button (of one not married) asks the server for
    // the gift of that lover.
    [Fact]
    public void LoversGiftButtonAsksTheServerForTheLoversGift()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The current switches are kept so finally can restore them whether the test passes or
        // fails.
        object saved = Switches.GetValue(ServerInfoMgr.Instance);
        try
        {
            Switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.Lover);
            PlayerChatTests.SignIn(listener);
            SCBeLoversResultMsg lovers = new SCBeLoversResultMsg();
            lovers.Info = new ZenmeTec.CloseFriendInfo();
            lovers.Info.PlayerBaseInfo = PlayerChatTests.Player(81, "Jo");
            // The lambda is the condition passed with the message: the client must report having a
            // lover before the screens are opened.
            PlayerChatTests.Receive(SCMessageType.SC_BE_LOVERS_RESULT_MSG, lovers, () => LoverLogicMain.Instance.IsHaveLover);
            PlayerChatTests.Drain();

            ToLobby();
            FriendLogicMain.Instance.OpenFriendUI(EFriendUIPage.Friend);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "FriendMain(Clone)") != null);
            // 06Lover is the lover tab in the friend screen's button grid; the lover screen must
            // exist before its gift button is looked up.
            UICamera.Click(GameObject.Find(Root + "FriendMain(Clone)/MainUI/SelectionArea/BtnPanel/Grid/06Lover/Button"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "LoverUI(Clone)") != null);
            UICamera.Click(GameObject.Find(Root + "LoverUI(Clone)/MainUI/RightPanel/TopGroup/InfoPanel/InfoList/1CloseRelationG/HeartGrounp/GiftBtn"));
            // 81 is the char id given to the lover's PlayerBaseInfo in the SC_BE_LOVERS_RESULT_MSG
            // above, so the request names that lover.
            Assert.Equal(81, PlayerChatTests.Expect<CSGetCloseFriendGiftMsg>().CharId);
        }
        finally
        {
            Switches.SetValue(ServerInfoMgr.Instance, saved);
            PlayerChatTests.SignOut(listener);
        }
    }

    // The guild rename card used from the bag opens the rename for the guild's leader alone; the name submitted there
    // goes to the server.
    [Fact]
    public void GuildRenameCardRenamesTheLeadersGuildOnly()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Instance id 901 is the handle used by both UseItem calls below.
            BagCard(901, 60106, ItemFirstType.ItemFirstType_GuildRename);
            DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;

            Bag.Instance.UseItem(901, 1);
            // The card is used while no guild info has arrived, so the player is not a leader; the
            // five frames give the rename screen time to appear before the check that it did not.
            ClientLoginTests.Frames(5);
            Assert.True(ui.GuildRenameUI == null || !ui.GuildRenameUI.IsActive());

            GuildMemInfo leader = new GuildMemInfo { PlayBaseInfo = PlayerChatTests.Player(7, "Dancer") };
            SCMyGuildInfoResultMsg mine = new SCMyGuildInfoResultMsg { MyGuildInfo = new GuildBaseInfo { GuildId = 3, GuildName = "Stars", LeaderInfo = leader } };
            MatchRoomTests.Send(server, SCMessageType.SC_MY_GUILD_INFO_RESULT_MSG, mine);
            // The client is expected to take the player as leader once this guild info arrives;
            // the wait ends when IsGuildLeader turns true.
            ClientLoginTests.RunUntil(() => GuildLogicMain.Instance.IsGuildLeader());
            Bag.Instance.UseItem(901, 1);
            ClientLoginTests.RunUntil(() => ui.GuildRenameUI != null && ui.GuildRenameUI.IsActive());

            UIInput input = GameObject.Find(Root + "GuildRenameUI(Clone)/NameInput").GetComponent<UIInput>();
            // The rename input starts filled with the guild's current name from
            // SC_MY_GUILD_INFO_RESULT_MSG.
            Assert.Equal("Stars", input.text);
            // Calls the input's submit handler directly with the new name rather than typing into
            // the field.
            input.onSubmit("Moons");
            Assert.Equal("Moons", MatchRoomTests.Read<CSChangeGuildNameMsg>(server).GuildName);
        }
        finally
        {
            GuildLogicMain.Instance.CloseChangeNameUI();
            Bag.Instance.ClearProps();
            // Clears GuildLogicMain's private static instance through reflection, so the leader's
            // guild info set here does not carry into later tests.
            typeof(GuildLogicMain).GetField("s_Instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            MatchRoomTests.SignOut(listener);
        }
    }

    // The wedding card used from the bag asks first; confirmed, it opens the room creation as a wedding room, whose
    // create button asks the server for a wedding room.
    [Fact]
    public void WeddingCardCreatesAWeddingRoom()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object saved = Switches.GetValue(ServerInfoMgr.Instance);
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            Switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.WeddingRoom);
            BagCard(902, 61102, ItemFirstType.ItemFirstType_WeddingRoom);
            ToLobby();

            Bag.Instance.UseItem(902, 1);
            // Using the card first shows a confirmation box, and its OK button appears only after
            // some frames, so the test polls for it.
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "CreateRoomUI(Clone)/Main/OKButton") != null);
            // The wedding group is present and the channel popup is absent, so the screen offers
            // no channel other than wedding.
            Assert.NotNull(GameObject.Find(Root + "CreateRoomUI(Clone)/Main/ChannelInstall/WeddingRoomGroup"));
            Assert.Null(GameObject.Find(Root + "CreateRoomUI(Clone)/Main/ChannelInstall/Popup"));
            UICamera.Click(GameObject.Find(Root + "CreateRoomUI(Clone)/Main/OKButton"));
            CSCreateDanceRoomMsg create = MatchRoomTests.Read<CSCreateDanceRoomMsg>(server);
            // The create request must mark both the room type and the channel as wedding.
            Assert.Equal(CreateRoomType.WEDDING, create.RoomType);
            Assert.Equal(RoomChannel.WEDDING, create.Channel);
        }
        finally
        {
            Switches.SetValue(ServerInfoMgr.Instance, saved);
            Bag.Instance.ClearProps();
            MatchRoomTests.SignOut(listener);
        }
    }

    // The wedding's thanks to the guests: the witness money typed in counts in the total, and OK sends the guests' part and
    // the witness's.
    [Fact]
    public void ThanksToTheGuestsSendsTheGuestsAndTheWitnesssMoneyAsTyped()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The public wedding config is replaced for this test; the old value is restored in
        // finally.
        WeddingCfg saved = WeddingProcessLogic.Instance.m_WeddingData;
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Registers texts for message ids 671 and 673 as id and text pairs. The label checks
            // below compare against this exact format.
            TestDataLoader.Messages(MatchRoomTests.Loader(), "671", "{0} guests, {1} diamonds", "673", "Give {0} diamonds?");
            // Each guest gets 10 and the witness amount starts at 0, so any witness money comes
            // only from what is typed.
            WeddingProcessLogic.Instance.m_WeddingData = new WeddingCfg { GuestMoney = 10, WitnessMoney = 0 };
            // One room contact makes the guest count 1.
            ChatContactInfoMgr.Instance.GetContactInfoList(EChatType.Room).Add(new ChatContactInfo { charId = 81 });
            ToLobby();

            WeddingProcessLogic.Instance.openWeddingThanksUI();
            string thanks = Root + "WeddingThanksGuest(Clone)/Main/";
            ClientLoginTests.RunUntil(() => GameObject.Find(thanks + "OKButton") != null);
            ClientLoginTests.Frames(2);
            // One guest at 10 each gives a total of 10 before any witness money.
            Assert.Equal("1 guests, 10 diamonds", GameObject.Find(thanks + "LabelGroup/LabelDefault").GetComponent<UILabel>().text);
            GameObject.Find(thanks + "InputGroup/InputWitness/Input").GetComponent<UIInput>().text = "5";
            ClientLoginTests.Frames(2);
            // Typing 5 as the witness money raises the total to 10 + 5 = 15; the two frames let
            // the label refresh.
            Assert.Equal("1 guests, 15 diamonds", GameObject.Find(thanks + "LabelGroup/LabelDefault").GetComponent<UILabel>().text);

            UICamera.Click(GameObject.Find(thanks + "OKButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            CSWeddingThankMsg thank = MatchRoomTests.Read<CSWeddingThankMsg>(server);
            // The request carries the guests' part, 1 × 10, and the witness's 5 separately, not
            // the shown total of 15.
            Assert.Equal(10, thank.GuestDiamond);
            Assert.Equal(5, thank.WitnessDiamond);
        }
        finally
        {
            WeddingProcessLogic.Instance.m_WeddingData = saved;
            ChatContactInfoMgr.Instance.ClearRoomContact();
            MatchRoomTests.SignOut(listener);
        }
    }

    // A present from the mall opened for another player: its give button opens the cart, whose buy opens the sending, whose confirmed send gives
    // the cart's first good to that player.
    [Fact]
    public void CartOfTheMallForAPresentSendsItsGoodToTheReceiver()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ToLobby();
            // Opens the present flow for receiver char id 10002 named Bob; the rest of the
            // arguments are zero, empty or null.
            PresentSystem.Instance.ShowBeginSendPresentUI(10002, "Bob", 0, string.Empty, null, null);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "ShopMain(Clone)/Main/Button/DonateButton") != null);
            MallItem rose = new MallItem();
            rose.ItemId = 60103;
            rose.ItemType = (int)EBagItemType.Props;
            rose.ForeverCurrencyCount = 10;
            // The good is placed straight into the cart at a price of 10, without going through
            // the mall's own screens.
            ShoppingCart.Instance.AddItem(rose);

            UICamera.Click(GameObject.Find(Root + "ShopMain(Clone)/Main/Button/DonateButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "ShoppingCart(Clone)/Main/BuyButton") != null);
            UICamera.Click(GameObject.Find(Root + "ShoppingCart(Clone)/Main/BuyButton"));
            DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
            ClientLoginTests.RunUntil(() => ui.CommonSendPresentUI != null && ui.CommonSendPresentUI.IsActive());
            // Unity's SendMessage calls OnSendBtnClick by name on the new component, so the send
            // handler runs without finding the real button. MessageBox.Instance.OK then confirms
            // the box it raises.
            new GameObject("SendButton").AddComponent<CommonSendPresentEvent>().SendMessage("OnSendBtnClick");
            ClientLoginTests.Frames(5);
            MessageBox.Instance.OK();

            CSDonateMsg sent = MatchRoomTests.Read<CSDonateMsg>(server);
            Assert.Equal(10002, sent.ReciveCharId);
            Assert.Equal(60103, sent.Item.ItemId);
            // One of the cart's good is sent, with the receiver and item id that were set above.
            Assert.Equal(1, sent.Item.Count);
        }
        finally
        {
            // Hides any message box still up, then empties the cart, closes the present flow and
            // clears mall data before signing out.
            MessageBox.Instance.ForceHideAll(true);
            ShoppingCart.Instance.Reset();
            PresentSystem.Instance.CloseBeginSendPresentUI();
            Mall.Instance.ClearData();
            MatchRoomTests.SignOut(listener);
        }
    }
}
