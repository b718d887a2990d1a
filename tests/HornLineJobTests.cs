using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class HornLineJobTests
{
    // A horn line from the server comes up on the public layer's Speaker with its sender and text.
    [Fact]
    public void HornLineFromTheServerShowsOnThePublicLayer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().chatOption.ShowSpeakerMsgCount = 5;
            Transform speaker = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/PublicUI(Clone)").transform.Find("Speaker");
            Assert.False(speaker.gameObject.activeSelf);

            SCChatMsg line = new SCChatMsg();
            line.Scope = (byte)ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER;
            line.FromCharId = 31;
            line.FromName = "Bob";
            line.Content = "dance with me";
            line.FromPlayer = PlayerChatTests.Player(31, "Bob");
            PlayerChatTests.Receive(SCMessageType.SC_CHAT_MSG, line, () => speaker.gameObject.activeSelf);

            Assert.Equal("Bob : ", speaker.Find("MsgCtrl/TextInfo/Name").GetComponent<UILabel>().text);
            Assert.Equal("dance with me", speaker.Find("MsgCtrl/TextInfo/MsgPanel/Offset/ChatMsg/Label").GetComponent<UILabel>().text);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
