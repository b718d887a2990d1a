using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class PlayerChatTests
{
    static Socket s_Server;
    static readonly List<byte> s_Received = new List<byte>();
    static Dictionary<string, object> s_SavedPrefs;
    static List<HandleEvent> s_MiniChat = new List<HandleEvent>();

    // The chat contacts as first made: empty, not loaded, listening for the friend and guild events.
    static void NewContacts()
    {
        typeof(ChatContactInfoMgr).GetConstructor(Type.EmptyTypes).Invoke(ChatContactInfoMgr.Instance, null);
    }

    static List<HandleEvent> Handlers(EEventType type)
    {
        IDictionary map = (IDictionary)typeof(EventMgr).GetField("m_mapHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EventMgr.Instance);
        return map.Contains(type) ? new List<HandleEvent>((List<HandleEvent>)map[type]) : new List<HandleEvent>();
    }

    // The whole first scene, its tables loaded, signed in as character 7 against a server on this machine: the user info
    // and the body items take the player in. The chat keeps two lines a channel and the world channel cools down 10 s.
    internal static ControlPlayer SignIn(TcpListener listener)
    {
        FieldInfo prefs = typeof(PlayerPrefs).GetField("entries", BindingFlags.NonPublic | BindingFlags.Static);
        PlayerPrefs.HasKey(string.Empty);
        s_SavedPrefs = new Dictionary<string, object>((Dictionary<string, object>)prefs.GetValue(null));
        NewContacts();
        DanceScene.Build(new ScoreOption());
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        ClientLoginTests.RunUntil(loader.IsFirstDataLoad);
        // The second table load waits for the login screen; none of its tables is needed here.
        typeof(ClientDataLoader).GetField("m_bSecondDataLoad", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loader, true);
        XmlLoader xml = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loader);
        BaseCfg baseCfg = new BaseCfg();
        baseCfg.ChatSetting = new ChatSetting();
        baseCfg.ChatSetting.nWorldTextCDTime = 10;
        baseCfg.InitAvatar = new InitAvatar();
        baseCfg.InitAvatar.vAvatar = new List<AvatarSettings>();
        xml.ParseThriftBaseCfg(TestDataLoader.Bytes(baseCfg));
        ClientCfg clientCfg = new ClientCfg();
        clientCfg.chatOption = new ChatOption();
        clientCfg.chatOption.nShowWorldMsgCount = 2;
        clientCfg.chatOption.nShowWhisperMsgCount = 2;
        xml.ParseThriftClientCfg(TestDataLoader.Bytes(clientCfg));

        s_Server = ClientLoginTests.LoginTo(GlobalScriptInstanceMgr.Instance._ClientLogin, listener);
        s_Received.Clear();
        SCUserInfoMsg info = new SCUserInfoMsg();
        info.CharId = 7;
        info.AccountId = 70;
        info.Name = "Dancer";
        Send(SCMessageType.SC_USER_INFO_MSG, info);
        SCBodyItemsInfoMsg body = new SCBodyItemsInfoMsg();
        body.AvatarItems = new List<AvatarItemInfo>();
        Send(SCMessageType.SC_BODY_ITEMS_INFO_MSG, body);
        ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer != null);
        // The public screen's mini chat is not in its shipped view: its handler of received lines is taken out.
        s_MiniChat = Handlers(EEventType.Recv_Chat_Msg);
        s_MiniChat.ForEach(h => EventMgr.Instance.UnRegisterEvent(EEventType.Recv_Chat_Msg, h));
        return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
    }

    internal static void Send(short msgType, Thrift.Protocol.TBase msg)
    {
        s_Server.Send(SocketClient.BuildFrame(msgType, msg));
    }

    // Sends a message and runs frames until the client has taken it in.
    internal static void Receive(short msgType, Thrift.Protocol.TBase msg, Func<bool> done)
    {
        Send(msgType, msg);
        ClientLoginTests.RunUntil(done);
    }

    // Runs frames until the client sends a message of type T; the ones before it are passed over.
    internal static T Expect<T>() where T : Thrift.Protocol.TBase, new()
    {
        return ClientLoginTests.Read<T>(s_Server, s_Received, 400);
    }

    // Drops what the client sent so far.
    internal static void Drain()
    {
        ClientLoginTests.Frames(2);
        byte[] buffer = new byte[4096];
        while (s_Server.Available > 0)
        {
            s_Server.Receive(buffer);
        }
        s_Received.Clear();
    }

    // Puts back the saved settings and the social singletons the sign-in and the tests changed.
    internal static void SignOut(TcpListener listener)
    {
        MessageBox.Instance.ForceHideAll(true);
        s_MiniChat.ForEach(h => EventMgr.Instance.RegisterEvent(EEventType.Recv_Chat_Msg, h));
        s_MiniChat.Clear();
        listener.Stop();
        if (s_Server != null)
        {
            s_Server.Close();
            s_Server = null;
        }
        DanceScene.Clear();
        // Emptied, and deaf to the friend and guild events, which it can only take in a scene.
        NewContacts();
        ClientLoginTests.CleanUp();
        foreach (Type single in new[] { typeof(FriendLogicMain), typeof(CloseFriendLogicMain), typeof(LoverLogicMain) })
        {
            single.GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        typeof(PlayerPrefs).GetField("entries", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, s_SavedPrefs);
        PlayerPrefs.Save();
    }

    internal static PlayerBaseInfo Player(long charId, string name)
    {
        PlayerBaseInfo player = new PlayerBaseInfo();
        player.CharId = charId;
        player.Name = name;
        return player;
    }

    static SCChatMsg Line(ECHAT_CHANNEL channel, long fromCharId, string content)
    {
        SCChatMsg line = new SCChatMsg();
        line.Scope = (byte)channel;
        line.FromCharId = fromCharId;
        line.FromAccountId = fromCharId * 10;
        line.FromName = "P" + fromCharId;
        line.Content = content;
        line.FromPlayer = Player(fromCharId, line.FromName);
        return line;
    }

    // The lines of the current channel, as the chat screen is handed them.
    static List<ChatMsgRecord> ShownLines()
    {
        List<ChatMsgRecord> shown = null;
        HandleEvent take = delegate(object lines) { shown = new List<ChatMsgRecord>((List<ChatMsgRecord>)lines); };
        EventMgr.Instance.RegisterEvent(EEventType.Chat_UpdateNewChatMsg, take);
        PlayerChat.Instance.UpdateCurrChannelMsg();
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_UpdateNewChatMsg, take);
        return shown;
    }

    // A typed line goes to the server as the world channel's chat message, cut to 50 characters.
    [Fact]
    public void TypedLineReachesTheServerAsAWorldChatMessage()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignIn(listener);
            string line = new string('a', 48) + "bcdef";
            PlayerChat.Instance.OnChatInputOver(line, ECHAT_CHANNEL.CHAT_CHANNEL_WORLD);

            CSChatMsg sent = Expect<CSChatMsg>();
            Assert.Equal((byte)ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, sent.Scope);
            Assert.Equal(line.Substring(0, 50), sent.Content);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A world line from the server is what the chat screen shows on the world channel; its sender can be looked up.
    [Fact]
    public void ReceivedWorldLineIsShownOnTheWorldChannel()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignIn(listener);
            List<ChatMsgRecord> added = new List<ChatMsgRecord>();
            HandleEvent add = delegate(object msg) { added.Add((ChatMsgRecord)msg); };
            EventMgr.Instance.RegisterEvent(EEventType.Chat_AddNewMsg, add);
            try
            {
                Receive(SCMessageType.SC_CHAT_MSG, Line(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, 31, "hello all"), () => added.Count == 1);
            }
            finally
            {
                EventMgr.Instance.UnRegisterEvent(EEventType.Chat_AddNewMsg, add);
            }

            Assert.Equal("hello all", added[0].content);
            Assert.Equal(new[] { "hello all" }, ShownLines().ConvertAll(l => l.content));
            Assert.Equal("P31", PlayerChat.Instance.GetChatPlayerInfo(31).name);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // The world channel keeps as many lines as the chat option says, dropping the oldest.
    [Fact]
    public void WorldChannelKeepsOnlyTheNewestLines()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignIn(listener);
            PlayerChat.Instance.Recv_ChatMsg(Line(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, 31, "one"));
            PlayerChat.Instance.Recv_ChatMsg(Line(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, 32, "two"));
            PlayerChat.Instance.Recv_ChatMsg(Line(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, 33, "three"));

            Assert.Equal(new[] { "two", "three" }, ShownLines().ConvertAll(l => l.content));
        }
        finally
        {
            SignOut(listener);
        }
    }

    // Within the world channel's cool-down a second line is refused and the input is kept.
    [Fact]
    public void SecondWorldLineWithinTheCoolDownIsRefused()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int cleared = 0;
        HandleEvent clear = delegate(object o) { cleared++; };
        EventMgr.Instance.RegisterEvent(EEventType.Chat_ClearInput, clear);
        try
        {
            SignIn(listener);
            PlayerChat.Instance.OnChatInputOver("first", ECHAT_CHANNEL.CHAT_CHANNEL_WORLD);
            Assert.Equal("first", Expect<CSChatMsg>().Content);
            PlayerChat.Instance.OnChatInputOver("second", ECHAT_CHANNEL.CHAT_CHANNEL_WORLD);

            Assert.Equal(1, cleared);
        }
        finally
        {
            EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ClearInput, clear);
            SignOut(listener);
        }
    }

    // Without a horn in the bag, a horn line costs gold (price type 0): the gold on hand lets it be typed, the diamonds do not.
    [Fact]
    public void HornLineWithoutAHornIsPaidInGold()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignIn(listener);
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER;
            SCUpdateCharPropertyMsg money = new SCUpdateCharPropertyMsg();
            money.Coupon = 1000;
            Receive(SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, money, () => Bag.Instance.Gold == 1000);
            Assert.True(PlayerChat.Instance.OnTextInputBeginCheck());

            money = new SCUpdateCharPropertyMsg();
            money.Coupon = 0;
            money.RechargeIb = 1000;
            Receive(SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, money, () => Bag.Instance.Diamond == 1000);
            Assert.False(PlayerChat.Instance.OnTextInputBeginCheck());
        }
        finally
        {
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WORLD;
            SignOut(listener);
        }
    }

    // A guild line in its cool-down costs the setting's cool-down price, not its seconds.
    [Fact]
    public void GuildLineInItsCoolDownCostsItsCoolDownPrice()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignIn(listener);
            PlayerChat.Instance.chatSetting.CompanyTextCDTime = 3;
            SCUpdateCharPropertyMsg money = new SCUpdateCharPropertyMsg();
            money.RechargeIb = 0;
            Receive(SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, money, () => Bag.Instance.Diamond == 0);
            Assert.Equal(0, PlayerChat.Instance.ChatRechargeCheck(ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY, EChatContentType.EChatText, true));
        }
        finally
        {
            PlayerChat.Instance.chatSetting.CompanyTextCDTime = 0;
            SignOut(listener);
        }
    }

    // A whisper to a friend who is offline is not sent.
    [Fact]
    public void WhisperToAnOfflineFriendIsRefused()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            SignIn(listener);
            SCFriendListMsg friends = new SCFriendListMsg();
            friends.FriendType = (byte)EFriendType.Friend;
            BusinessCardInfo card = new BusinessCardInfo();
            card.CharId = 41;
            card.Name = "Ann";
            friends.FriendList = new List<BusinessCardInfo> { card };
            Receive(SCMessageType.SC_FRIEND_LIST_MSG, friends, () => FriendLogicMain.Instance.HaveThisFriend(41));
            PlayerChat.Instance.CurrChatToCharID = 41;
            PlayerChat.Instance.CurrChatToName = "Ann";
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER;

            Assert.False(PlayerChat.Instance.OnTextInputBeginCheck());
            card.Online = true;
            FriendLogicMain.Instance.OnQueryFriendList(friends);
            Assert.True(PlayerChat.Instance.OnTextInputBeginCheck());
        }
        finally
        {
            SignOut(listener);
        }
    }
}
