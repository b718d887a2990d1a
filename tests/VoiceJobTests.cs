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
    // as a world line.
    [Fact]
    public void HoldingTheChatsTalkButtonSendsAVoiceLine()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            RelationsJobTests.ToLobby();
            PlayerChat.Instance.OpenChat();
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "Chat(Clone)/Main/Bottom/SpeakButton") != null);
            PlayerChat.Instance.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WORLD;
            ClientLoginTests.Frames(1);
            GameObject talk = GameObject.Find(Root + "Chat(Clone)/Main/Bottom/SpeakButton");
            UICamera.Press(talk, true);
            ClientLoginTests.Frames(60);
            UICamera.Press(talk, false);

            CSChatMsg sent = PlayerChatTests.Expect<CSChatMsg>();
            Assert.Equal((byte)ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, sent.Scope);
            Assert.Contains("_7_1_1_1.", sent.SoundNameKey);
            string clip = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND) + "/" + sent.SoundNameKey + ".bytes";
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
            string key = "20261219_120000_81_2_1_2.00";
            Directory.CreateDirectory(AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND));
            com.unity3d.player.UnityPlayer.currentActivity.startRecord(1, 8000);
            ClientLoginTests.Frames(60);
            com.unity3d.player.UnityPlayer.currentActivity.stopRecord(AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_USERSOUND) + "/" + key + ".bytes");
            SCVoiceMailListMsg mail = new SCVoiceMailListMsg { CharId = 81, ConId = 1, TimeStamps = new List<int> { 1 }, VoiceKeys = new List<string> { key } };
            PlayerChatTests.Receive(SCMessageType.SC_VOICE_MAIL_LIST_MSG, mail, () => GameObject.Find(Friends + "VoiceMailPanel/VoiceList/Voice0(Clone)") != null);
            Assert.Equal("1", GameObject.Find(Friends + "SelectionArea/BtnPanel/Grid/06VioceBox/CountTip/Label").GetComponent<UILabel>().text);
            Assert.NotNull(GameObject.Find(Friends + "VoiceMailPanel/VoiceList/Voice0(Clone)/VoiceMsg/NewMsgFlag"));

            UICamera.Click(GameObject.Find(Friends + "VoiceMailPanel/VoiceList/Voice0(Clone)/VoiceMsg"));
            Assert.Equal(0, FriendLogicMain.Instance.GetVoiceUnreadCount(81));
            Assert.Null(GameObject.Find(Friends + "VoiceMailPanel/VoiceList/Voice0(Clone)/VoiceMsg/NewMsgFlag"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Friends + "VoiceMailPanel/VoiceList/Voice0(Clone)/VoiceMsg/FinishFlag") != null);
        }
        finally
        {
            FriendsJobTests.SignOut(listener);
        }
    }
}
