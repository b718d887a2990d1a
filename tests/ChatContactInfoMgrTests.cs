/*
 * Tests ChatContactInfoMgr against a signed-in client: each test starts a loopback listener, signs
 * in through PlayerChatTests, feeds server messages or direct calls into the manager, then reads
 * back recent, friend and guild contacts; the finally block signs out so the next test starts
 * fresh.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class ChatContactInfoMgrTests
{
    /// <summary>
    /// Builds a card with only id, name and online flag set, enough for the friend list to make
    /// contacts.
    /// </summary>
    static BusinessCardInfo Card(long charId, string name, bool online)
    {
        BusinessCardInfo card = new BusinessCardInfo();
        card.CharId = charId;
        card.Name = name;
        card.Online = online;
        return card;
    }

    // A whisper from a stranger makes them a recent contact, online and with a new line, kept in the saved settings for the next login.
    [Fact]
    public void WhisperFromAStrangerIsKeptAsARecentContactForTheNextLogin()
    {
        // Port 0 lets the system pick a free port for the sign-in server.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            ChatContactInfoMgr mgr = ChatContactInfoMgr.Instance;
            SCWhisperMsg whisper = new SCWhisperMsg();
            whisper.FromCharId = 51;
            whisper.FromAccountId = 510;
            whisper.FromName = "Bea";
            whisper.Content = "hi";
            whisper.FromPlayer = PlayerChatTests.Player(51, "Bea");
            // The lambda is the state waited for: the whisper's sender being a recent (Relation)
            // contact.
            PlayerChatTests.Receive(SCMessageType.SC_WHISPER_MSG, whisper, () => mgr.HaveContactInfo(EChatType.Relation, 51));

            ChatContactInfo contact = mgr.GetContactInfo(EChatType.Relation, 51);
            Assert.True(contact.online);
            Assert.True(contact.newMsg);
            // Deleting from memory and loading again shows the contact came back from the saved
            // settings, not from what was kept in memory.
            mgr.DelContactInfo(EChatType.Relation, 51);
            mgr.LoadAllContactInfo();
            Assert.Equal("Bea", mgr.GetContactInfo(EChatType.Relation, 51).name);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // The server's friend list fills the chat's friend contacts; its online list then marks who is on.
    [Fact]
    public void FriendListAndOnlineListFromTheServerSetTheFriendContacts()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            ChatContactInfoMgr mgr = ChatContactInfoMgr.Instance;
            SCFriendListMsg friends = new SCFriendListMsg();
            friends.FriendType = (byte)EFriendType.Friend;
            // One friend online and one offline, so the later online list can be seen to change
            // both.
            friends.FriendList = new List<BusinessCardInfo> { Card(61, "Cy", true), Card(62, "Di", false) };
            PlayerChatTests.Receive(SCMessageType.SC_FRIEND_LIST_MSG, friends, () => mgr.GetContactCount(EChatType.Friend) == 2);
            Assert.True(mgr.GetContactInfo(EChatType.Friend, 61).online);
            // A list of type Friend fills only the friend contacts, leaving the Attention ones
            // empty.
            Assert.Equal(0, mgr.GetContactCount(EChatType.Attention));

            SCOnlineFriendListMsg online = new SCOnlineFriendListMsg();
            online.Tid = (int)EONLINE_QUERY_TYPE.ONLINE_LIST_FRIEND;
            online.OnlineFriendCharIdList = new List<long> { 62 };
            PlayerChatTests.Receive(SCMessageType.SC_ONLINE_FRIEND_LIST_MSG, online, () => mgr.GetContactInfo(EChatType.Friend, 62).online);
            // The online list sets online flags from its ids alone: 61, online in the friend list,
            // is off now that only 62 is named.
            Assert.False(mgr.GetContactInfo(EChatType.Friend, 61).online);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // Switching the chat to the guild list asks the server which guild members are on; its answer marks them online.
    [Fact]
    public void GuildChatAsksAndSetsTheGuildMembersOnline()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            ChatContactInfoMgr mgr = ChatContactInfoMgr.Instance;
            // A guild (Company) contact added directly, so the switch has a member to ask about.
            mgr.AddContactInfo(EChatType.Company, 81, 0, "Gus", "1", 0, 0, 0, 0, "Crew");
            // Drains what the client sent before, so the next message expected is the query the
            // switch sends.
            PlayerChatTests.Drain();

            mgr.SwitchChatType(EChatType.Company);
            CSQueryOnlineCharMsg query = PlayerChatTests.Expect<CSQueryOnlineCharMsg>();
            Assert.Equal((int)EONLINE_QUERY_TYPE.ONLINE_LIST_COMPANY, (int)query.Tid);
            // The query names just the one guild contact, 81.
            Assert.Equal(new List<long> { 81 }, query.CharIdList);

            SCOnlineFriendListMsg online = new SCOnlineFriendListMsg();
            // The answer carries the query's type back, marking guild contacts rather than
            // friends.
            online.Tid = query.Tid;
            online.OnlineFriendCharIdList = new List<long> { 81 };
            PlayerChatTests.Receive(SCMessageType.SC_ONLINE_FRIEND_LIST_MSG, online, () => mgr.GetContactInfo(EChatType.Company, 81).online);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A recent contact whose name holds a colon comes back from the saved settings with that name and its other fields.
    [Fact]
    public void RecentContactWithAColonInItsNameIsLoadedBackWhole()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            ChatContactInfoMgr mgr = ChatContactInfoMgr.Instance;
            mgr.LoadAllContactInfo();
            // Name with a colon, plus photo "3", VIP level 2 and guild "Crew" to check the other
            // fields survive alongside it.
            mgr.AddContactInfo(EChatType.Relation, 52, 1, "Bea:Star", "3", 0, 0, 2, 1, "Crew");
            // Save, delete, load: the contact read afterwards can only come from what
            // SaveAllContactInfo wrote.
            mgr.SaveAllContactInfo();
            mgr.DelContactInfo(EChatType.Relation, 52);
            mgr.LoadAllContactInfo();

            ChatContactInfo contact = mgr.GetContactInfo(EChatType.Relation, 52);
            Assert.Equal("Bea:Star", contact.name);
            Assert.Equal("3", contact.photo);
            Assert.Equal(2, contact.iVipLevel);
            Assert.Equal("Crew", contact.szGuildName);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // Recent contacts hold twenty, dropping the oldest; the player is never a contact of their own.
    [Fact]
    public void RecentContactsHoldTwentyAndNeverThePlayer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            ChatContactInfoMgr mgr = ChatContactInfoMgr.Instance;
            // Char 7 is the signed-in player, so adding them gives null and no contact.
            Assert.Null(mgr.AddContactInfo(EChatType.Relation, 7, 0, "Dancer", "1", 0, 0, 0, 0, string.Empty));
            // Adds 21 contacts, ids 100 to 120, one past the limit of twenty.
            for (long charId = 100; charId <= 120; charId++)
            {
                mgr.AddContactInfo(EChatType.Relation, charId, 0, "P" + charId, "1", 0, 0, 0, 0, string.Empty);
            }

            Assert.Equal(20, mgr.GetContactCount(EChatType.Relation));
            // 100 was added first, so it is the one dropped.
            Assert.False(mgr.HaveContactInfo(EChatType.Relation, 100));
            Assert.True(mgr.HaveContactInfo(EChatType.Relation, 120));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
