/*
 * Runs friend and chat screens end to end against a client signed in over a local TCP listener.
 * Each test signs in, reaches the lobby, loads the player tags and opens a screen. It then feeds
 * server messages, clicks the UI and reads back what the client sent. Receive waits until a given
 * condition holds on screen, while Send does not wait. Expect returns the next client message of
 * the given type. Every test signs out in finally so that the next test starts from the sign-in.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// A friend followed into a room, the tag search and a chat line's pop menu.
public class FriendsJobTests
{
    /// <summary>
    /// This is the path prefix of the friend screen's main UI, under which each test finds its rows
    /// and buttons.
    /// </summary>
    const string Friends = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/FriendMain(Clone)/MainUI/";

    // The friend and chat screens go (their handlers of later tests' events with them), then the sign-in.
    internal static void SignOut(TcpListener listener)
    {
        // The screens are destroyed first, and a few frames let them go before the sign-out runs.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.FRIENDMAIN);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CHAT);
        ClientLoginTests.Frames(5);
        PlayerChatTests.SignOut(listener);
    }

    // One player tag, 4 "Singer", and the blank head icon that a player without one shows.
    static void Tags()
    {
        PlayerIconArray icons = new PlayerIconArray { VPlayerIcon = new List<PlayerIcon> { new PlayerIcon { SzId = "0", SzIconPKG = "headicon0_iconpkg" } } };
        // The icons and tags are parsed into the shared loader. A tag id of 4 then resolves to the
        // title "Singer" on screen.
        MatchRoomTests.Loader().ParseThriftPlayerIcon(TestDataLoader.Bytes(icons));
        PlayerTagArray tags = new PlayerTagArray();
        tags.VPlayerTag = new List<PlayerTag> { new PlayerTag { ID = 4, Type = 0, Sex = 2, Title = "Singer", Word = "Singer", FontColor = "ffffff", BgColor = "3366cc" } };
        MatchRoomTests.Loader().ParseThriftPlayerTag(TestDataLoader.Bytes(tags));
    }

    /// <summary>
    /// Signs in, reaches the lobby and loads the tags. It then makes 81 a friend, waiting until the
    /// logic knows it, and opens the friend screen at the given page. It returns once the screen's
    /// selection area exists.
    /// </summary>
    internal static void OnFriendScreen(TcpListener listener, EFriendUIPage page)
    {
        PlayerChatTests.SignIn(listener);
        RelationsJobTests.ToLobby();
        Tags();
        PlayerChatTests.Receive(SCMessageType.SC_FRIEND_CHAR_ID_LIST_MSG, new SCFriendCharIdListMsg { CharIds = new List<long> { 81 } },
            () => FriendLogicMain.Instance.HaveThisFriend(81));
        FriendLogicMain.Instance.OpenFriendUI(page);
        ClientLoginTests.RunUntil(() => GameObject.Find(Friends + "SelectionArea") != null);
    }

    // The friend page asks where the friends are; a friend in a room shows the row's room button, which follows the friend.
    [Fact]
    public void FriendInARoomIsFollowedFromTheRowsRoomButton()
    {
        // Port 0 lets the system pick a free local port for the client to connect to.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            OnFriendScreen(listener, EFriendUIPage.Friend);
            // Opening the friend page sends a query for where the listed friend 81 is.
            Assert.Equal(new List<long> { 81 }, PlayerChatTests.Expect<CSQueryOnlineCharMsg>().CharIdList);
            BusinessCardInfo jo = new BusinessCardInfo { CharId = 81, Name = "Jo", Online = true };
            PlayerChatTests.Send(SCMessageType.SC_FRIEND_LIST_MSG, new SCFriendListMsg { FriendType = (byte)EFriendType.Friend, FriendList = new List<BusinessCardInfo> { jo } });
            SCOnlineFriendListMsg where = new SCOnlineFriendListMsg { Tid = 0, OnlineFriendCharIdList = new List<long> { 81 } };
            where.OnlineFriendRomeIdList = new Dictionary<long, int> { { 81, 5 } };
            PlayerChatTests.Receive(SCMessageType.SC_ONLINE_FRIEND_LIST_MSG, where, () => GameObject.Find(Friends + "FriendPanel/FriendsInfo/Offset/0001/InRoomBtn") != null);

            // Row 0001 is the first and only friend row, and clicking its room button asks to
            // follow friend 81.
            UICamera.Click(GameObject.Find(Friends + "FriendPanel/FriendsInfo/Offset/0001/InRoomBtn"));
            Assert.Equal(81, PlayerChatTests.Expect<CSFollowFriendMsg>().CharId);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A click on a friend row's photo asks for that friend's card.
    [Fact]
    public void FriendRowsPhotoAsksForTheFriendsCard()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            OnFriendScreen(listener, EFriendUIPage.Friend);
            BusinessCardInfo jo = new BusinessCardInfo { CharId = 81, Name = "Jo", Online = true };
            PlayerChatTests.Receive(SCMessageType.SC_FRIEND_LIST_MSG, new SCFriendListMsg { FriendType = (byte)EFriendType.Friend, FriendList = new List<BusinessCardInfo> { jo } },
                () => GameObject.Find(Friends + "FriendPanel/FriendsInfo/Offset/0001/Photo") != null);
            // The pending client messages are drained before the click, so that the next Expect
            // reads the card request the click sends.
            PlayerChatTests.Drain();

            UICamera.Click(GameObject.Find(Friends + "FriendPanel/FriendsInfo/Offset/0001/Photo"));
            Assert.Equal(81, PlayerChatTests.Expect<CSShowBusinessCardInfoMsg>().FriendCharId);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A friend list sent again shows what changed on a friend's row that is already listed (here the mood).
    [Fact]
    public void FriendListSentAgainShowsTheFriendsNewMoodOnItsRow()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            OnFriendScreen(listener, EFriendUIPage.Friend);
            BusinessCardInfo jo = new BusinessCardInfo { CharId = 81, Name = "Jo", Online = true, MoodMessage = "dance at eight" };
            PlayerChatTests.Receive(SCMessageType.SC_FRIEND_LIST_MSG, new SCFriendListMsg { FriendType = (byte)EFriendType.Friend, FriendList = new List<BusinessCardInfo> { jo } },
                () => GameObject.Find(Friends + "FriendPanel/FriendsInfo/Offset/0001/Mood") != null);
            // The label is taken once. The later check reads this same object, so the resent list
            // must update the existing row rather than replace it.
            UILabel mood = GameObject.Find(Friends + "FriendPanel/FriendsInfo/Offset/0001/Mood").GetComponent<UILabel>();
            ClientLoginTests.Frames(5);
            Assert.Equal("dance at eight", mood.text);

            jo = new BusinessCardInfo { CharId = 81, Name = "Jo", Online = true, MoodMessage = "dance at nine" };
            PlayerChatTests.Send(SCMessageType.SC_FRIEND_LIST_MSG, new SCFriendListMsg { FriendType = (byte)EFriendType.Friend, FriendList = new List<BusinessCardInfo> { jo } });
            // This Send does not wait on a condition, so frames are run to let the new list reach
            // the row.
            ClientLoginTests.Frames(10);
            Assert.Equal("dance at nine", mood.text);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A tag chosen in the search's tag panel (a tag row of the player tags) is searched for; the players found are listed.
    [Fact]
    public void TagChosenInTheTagPanelIsSearchedAndTheFoundListed()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            OnFriendScreen(listener, EFriendUIPage.Search);
            // The sequence opens the tag panel, picks the single tag row and confirms. The
            // button's label then shows that tag's title.
            UICamera.Click(GameObject.Find(Friends + "SearchPanel/SelectTagButton"));
            UICamera.Click(GameObject.Find(Friends + "FriendTagPanel/TagPanel/Grid/TagGrid/Tag"));
            UICamera.Click(GameObject.Find(Friends + "FriendTagPanel/OKButton"));
            Assert.Equal("Singer", GameObject.Find(Friends + "SearchPanel/SelectTagButton/Label").GetComponent<UILabel>().text);

            UICamera.Click(GameObject.Find(Friends + "SearchPanel/TagSearchButton"));
            // The search sends the chosen tag's id, 4.
            Assert.Equal(4, PlayerChatTests.Expect<CSRandomQueryCharacterMsg>().TagId);
            SCRandomCharacterMsg found = new SCRandomCharacterMsg { CharInfos = new List<BusinessCardInfo> { new BusinessCardInfo { CharId = 81, Name = "Jo", TagId = 4 } } };
            // Each character found becomes a row under the search panel's drag list. Row 0001
            // shows Jo's name.
            PlayerChatTests.Receive(SCMessageType.SC_RANDOM_CHARACTER_MSG, found, () => GameObject.Find(Friends + "SearchPanel/DragPanel/Offset/0001") != null);
            Assert.Equal("Jo", GameObject.Find(Friends + "SearchPanel/DragPanel/Offset/0001/MyInfo/Name").GetComponent<UILabel>().text);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A chat line shows its sender's tag; a click on the sender's name opens the pop menu, whose Report reports that line.
    [Fact]
    public void SendersNameOpensThePopMenuWhoseReportReportsTheLine()
    {
        // This is the path prefix of the chat screen's middle area, which holds the world chat
        // list and the pop menu.
        const string Chat = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/Chat(Clone)/Main/MiddleArea/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            RelationsJobTests.ToLobby();
            Tags();
            PlayerChat.Instance.OpenChat();
            // The wait is for the pop menu's panel, so the chat screen is built before any line
            // arrives.
            ClientLoginTests.RunUntil(() => GameObject.Find(Chat + "PopBtnPanel") != null);
            // The line is sent on the world channel from player 81. Tag 4 on the sender makes the
            // line show "Singer" beside the name.
            SCChatMsg line = new SCChatMsg { Scope = (byte)ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, FromCharId = 81, FromName = "Jo", Content = "dance at eight" };
            line.FromPlayer = PlayerChatTests.Player(81, "Jo");
            line.FromPlayer.TagId = 4;
            PlayerChatTests.Receive(SCMessageType.SC_CHAT_MSG, line, () => GameObject.Find(Chat + "WorldShow/DragPanel/Offset/OtherTextInfo/Name") != null);

            // the sender's tag shows beside the name
            Assert.Equal("Singer", GameObject.Find(Chat + "WorldShow/DragPanel/Offset/OtherTextInfo/TagGroup/Tag").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find(Chat + "WorldShow/DragPanel/Offset/OtherTextInfo/Name"));
            // Clicking the name opens the pop menu. Its report button then sends a report carrying
            // the line's sender and text.
            UICamera.Click(GameObject.Find(Chat + "PopBtnPanel/3ReportButton"));
            CSReportChatMsg report = PlayerChatTests.Expect<CSReportChatMsg>();
            Assert.Equal(81, report.ReportedCharId);
            Assert.Equal("dance at eight", report.Content);
        }
        finally
        {
            SignOut(listener);
        }
    }
}
