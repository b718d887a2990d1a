/*
 * Drives the voice features end to end: recording from the chat's talk button and from the lover
 * screen, and playing voice mails and a card's voice message. Clip writes a one-second recording
 * into the user sound folder under a chosen key, as the device recorder does, so that later
 * playback finds a file. The tests press, move and click the real UI objects found by path, then
 * read the message the client sends, or wait for a flag object to appear.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class VoiceJobTests
{
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";

    // Held 2 s, the chat's talk button records (from 0.3 s on) a clip of that length into the sound folder and sends it
    // as a world line. Pressed and at once slid up to cancel, it records nothing while still held.
    [Fact]
    public void HoldingTheChatsTalkButtonSendsAVoiceLine()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            // Signs in through the chat test helper, which provides Expect and Receive for the
            // chat messages below.
            PlayerChatTests.SignIn(listener);
            RelationsJobTests.ToLobby();
            PlayerChat.Instance.OpenChat();
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "Chat(Clone)/Main/Bottom/SpeakButton") != null);
            // Sets the world channel so the sent line's Scope can be checked against it.
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WORLD;
            ClientLoginTests.Frames(1);
            GameObject talk = GameObject.Find(Root + "Chat(Clone)/Main/Bottom/SpeakButton");
            // First press: held only two frames and then slid 400 units up. This cancels before
            // the recording starts.
            UICamera.Press(talk, true);
            ClientLoginTests.Frames(2);
            UICamera.Move(talk, new Vector2(0, 400));
            ClientLoginTests.Frames(30);
            // Thirty more frames pass while still held, and still nothing is recording.
            Assert.False(PlayerChat.Instance.soundRecord.isRecording);
            UICamera.Press(talk, false);
            ClientLoginTests.Frames(1);

            // Second press: sixty frames make the 2 s hold described above.
            UICamera.Press(talk, true);
            ClientLoginTests.Frames(60);
            UICamera.Press(talk, false);

            CSChatMsg sent = PlayerChatTests.Expect<CSChatMsg>();
            Assert.Equal((byte)ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, sent.Scope);
            // Only this part of the key is checked; the rest of it is not fixed by the test.
            Assert.Contains("_7_1_1_1.", sent.SoundNameKey);
            string clip = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND) + "/" + sent.SoundNameKey + ".bytes";
            // Worked bounds: 44 + 2 × 8000 × 1.6 = 25644 bytes, up to 44 + 2 × 8000 × 1.8 = 28844
            // bytes. This allows for the 2 s held minus the 0.3 s before recording starts, with
            // some slack.
            Assert.InRange(new FileInfo(clip).Length, 44 + 2 * 8000 * 16 / 10, 44 + 2 * 8000 * 18 / 10);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A friend's voice mail shows unread on the mailbox tab and as a row of the mailbox; played, it is marked played.
    [Fact]
    public void FriendsVoiceMailIsListedUnreadAndPlayed()
    {
        const string Friends = Root + "FriendMain(Clone)/MainUI/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            FriendsJobTests.OnFriendScreen(listener, EFriendUIPage.VoiceMailBox);
            // The clip file must exist before the mail list arrives, so the row can play it.
            string key = Clip("20261219_120000_81_2_1_1.00");
            SCVoiceMailListMsg mail = new SCVoiceMailListMsg { CharId = 81, ConId = 1, TimeStamps = new List<int> { 1 }, VoiceKeys = new List<string> { key } };
            PlayerChatTests.Receive(SCMessageType.SC_VOICE_MAIL_LIST_MSG, mail, () => GameObject.Find(Friends + "VoiceMailPanel/VoiceList/0") != null);
            // The mailbox tab's count label shows one unread mail.
            Assert.Equal("1", GameObject.Find(Friends + "SelectionArea/BtnPanel/Grid/06VioceBox/CountTip/Label").GetComponent<UILabel>().text);
            Assert.NotNull(GameObject.Find(Friends + "VoiceMailPanel/VoiceList/0/VoiceMsg/NewMsgFlag"));

            UICamera.Click(GameObject.Find(Friends + "VoiceMailPanel/VoiceList/0/VoiceMsg"));
            // The unread count drops as soon as the click happens, before playback ends.
            Assert.Equal(0, FriendLogicMain.Instance.GetVoiceUnreadCount(81));
            Assert.Null(GameObject.Find(Friends + "VoiceMailPanel/VoiceList/0/VoiceMsg/NewMsgFlag"));
            // The finish flag only appears after playback completes, so this line waits for it
            // rather than asserting.
            ClientLoginTests.RunUntil(() => GameObject.Find(Friends + "VoiceMailPanel/VoiceList/0/VoiceMsg/FinishFlag") != null);
        }
        finally
        {
            FriendsJobTests.SignOut(listener);
        }
    }

    // Of a friend's two unheard voice mails, playing the second leaves the first unheard, with its new-mail flag.
    [Fact]
    public void PlayingOneOfTwoVoiceMailsLeavesTheOtherUnheard()
    {
        const string List = Root + "FriendMain(Clone)/MainUI/VoiceMailPanel/VoiceList/";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            FriendsJobTests.OnFriendScreen(listener, EFriendUIPage.VoiceMailBox);
            string first = Clip("20261219_120000_82_2_1_1.00"), second = Clip("20261219_120100_82_2_1_1.00");
            SCVoiceMailListMsg mail = new SCVoiceMailListMsg { CharId = 82, ConId = 2, TimeStamps = new List<int> { 2, 3 }, VoiceKeys = new List<string> { first, second } };
            PlayerChatTests.Receive(SCMessageType.SC_VOICE_MAIL_LIST_MSG, mail, () => FriendLogicMain.Instance.GetVoiceUnreadCount(82) == 2);
            // Looks the row up by key, since the test does not fix the order in which the list
            // shows the two mails.
            int row = FriendLogicMain.Instance.VoiceMsgs.FindIndex(m => m.voiceKey == second);

            UICamera.Click(GameObject.Find(List + row + "/VoiceMsg"));
            Assert.Equal(1, FriendLogicMain.Instance.GetVoiceUnreadCount(82));
            // Redraws the page so the flags reflect the state after the click.
            FriendLogicMain.Instance.ShowPage(EFriendUIPage.VoiceMailBox);
            // The first mail is expected in the row just above the second, and it still carries
            // its new-mail flag.
            Assert.NotNull(GameObject.Find(List + (row - 1) + "/VoiceMsg/NewMsgFlag"));
        }
        finally
        {
            FriendsJobTests.SignOut(listener);
        }
    }

    // The card's voice message (another player's card) plays from the card: the speaker runs, then the finish flag; a
    // second tap plays it again.
    [Fact]
    public void CardsVoiceMessagePlaysFromTheCard()
    {
        const string Voice = Root + "BusinessCard(Clone)/MainUI/InfoPanel/SubPanel/Table/2EditMood/VoiceCtrl";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Waits for the second data load before the card is shown.
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            string key = Clip("20261219_120000_8_3_1_1.00");
            // Opens the card for player 8. The server's card answer below fills it in, including
            // the voice key written by Clip.
            BusinessCardMgr.Instance.ShowBusinessCard(8L);
            BusinessCardInfo card = new BusinessCardInfo { CharId = 8, Name = "Other", Level = 1, HeadIconId = "0", VipDecalIds = new Dictionary<byte, int>() };
            card.AvatarList = new List<AvatarInfo>();
            card.VipAvatarList = new List<AvatarInfo>();
            card.MoodMessageByVoice = key;
            MatchRoomTests.Send(server, SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG, new SCShowBusinessCardInfoResultMsg { CardInfo = card });
            ClientLoginTests.RunUntil(() => GameObject.Find(Voice) != null);

            UICamera.Click(GameObject.Find(Voice));
            // The speaker animation is present right after the click, while playback runs.
            Assert.NotNull(GameObject.Find(Voice + "/SpeakerAnim"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Voice + "/FinishFlag") != null);

            // A second tap after the finish must start playback again rather than be ignored.
            UICamera.Click(GameObject.Find(Voice));
            Assert.NotNull(GameObject.Find(Voice + "/SpeakerAnim"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Voice + "/FinishFlag") != null);
        }
        finally
        {
            BusinessCardMgr.Instance.CloseUI();
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }

    // Held on the lover screen, one's own record button records the voice message for the pair.
    [Fact]
    public void LoversRecordButtonSavesTheVoiceMessageForThePair()
    {
        const string Record = Root + "LoverUI(Clone)/MainUI/RightPanel/TopGroup/InfoPanel/InfoList/1CloseRelationG/MyGroup/LeftMessageGroup/MessageGroup/ButtonRecord";
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Saves the system switches so the finally block can restore them for other tests.
        object saved = RelationsJobTests.Switches.GetValue(ServerInfoMgr.Instance);
        try
        {
            // Turns on only the Lover switch, so the lover screen can open.
            RelationsJobTests.Switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.Lover);
            PlayerChatTests.SignIn(listener);
            SCBeLoversResultMsg lovers = new SCBeLoversResultMsg { Info = new ZenmeTec.CloseFriendInfo { PlayerBaseInfo = PlayerChatTests.Player(81, "Jo") } };
            // Makes player 81 the lover. The wait ensures the pairing is known before the screen
            // opens.
            PlayerChatTests.Receive(SCMessageType.SC_BE_LOVERS_RESULT_MSG, lovers, () => LoverLogicMain.Instance.IsHaveLover);
            RelationsJobTests.ToLobby();
            FriendLogicMain.Instance.OpenFriendUI(EFriendUIPage.Lover);
            ClientLoginTests.RunUntil(() => GameObject.Find(Record) != null);
            // One extra frame before pressing lets the newly found button finish setting up.
            ClientLoginTests.Frames(1);

            UICamera.Press(GameObject.Find(Record), true);
            ClientLoginTests.Frames(60);
            UICamera.Press(GameObject.Find(Record), false);
            CSSaveMoodWordsMsg save = PlayerChatTests.Expect<CSSaveMoodWordsMsg>();
            // The saved mood words go to the lover, 81, with the recorded clip's sound key.
            Assert.Equal(81, save.ToCharId);
            Assert.Contains("_7_3_1_1.", save.SoundId);
        }
        finally
        {
            RelationsJobTests.Switches.SetValue(ServerInfoMgr.Instance, saved);
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LoverUI);
            FriendsJobTests.SignOut(listener);
        }
    }

    // A clip of 1 s in the sound folder, as the phone's recorder writes it, under that key.
    static string Clip(string key)
    {
        string folder = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND);
        Directory.CreateDirectory(folder);
        // Records for 30 frames with startRecord's arguments 1 and 8000; stopRecord then writes
        // the file under the key.
        com.unity3d.player.UnityPlayer.currentActivity.startRecord(1, 8000);
        ClientLoginTests.Frames(30);
        com.unity3d.player.UnityPlayer.currentActivity.stopRecord(folder + "/" + key + ".bytes");
        return key;
    }
}
