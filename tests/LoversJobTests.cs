using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The lover screen's pose change, as the run of issue 39's item 7 took it.
public class LoversJobTests
{
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    static readonly System.Reflection.FieldInfo Switches = typeof(ServerInfoMgr).GetField("m_nSystemSwitch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    // The lover screen's Pose opens the poses (socialanimation rows); a pose clicked and confirmed is asked of the server
    // for the pair.
    [Fact]
    public void LoversPoseClickedAndConfirmedIsSavedForThePair()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object saved = Switches.GetValue(ServerInfoMgr.Instance);
        try
        {
            Switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.Lover);
            PlayerChatTests.SignIn(listener);
            SocialAnimationArray poses = new SocialAnimationArray();
            poses.VSocialAnimation = new List<SocialAnimation> { new SocialAnimation { Id = 2, LeftAnimation = 3, RightAnimation = 4 } };
            MatchRoomTests.Loader().ParseThriftSocialAnimation(TestDataLoader.Bytes(poses));
            SCBeLoversResultMsg lovers = new SCBeLoversResultMsg();
            lovers.Info = new ZenmeTec.CloseFriendInfo();
            lovers.Info.PlayerBaseInfo = PlayerChatTests.Player(81, "Jo");
            PlayerChatTests.Receive(SCMessageType.SC_BE_LOVERS_RESULT_MSG, lovers, () => LoverLogicMain.Instance.IsHaveLover);
            PlayerChatTests.Drain();

            RelationsJobTests.ToLobby();
            FriendLogicMain.Instance.OpenFriendUI(EFriendUIPage.Friend);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "FriendMain(Clone)") != null);
            UICamera.Click(GameObject.Find(Root + "FriendMain(Clone)/MainUI/SelectionArea/BtnPanel/Grid/06Lover/Button"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "LoverUI(Clone)") != null);
            UICamera.Click(GameObject.Find(Root + "LoverUI(Clone)/MainUI/LeftDetail/CtrlInfo/ChangeActionButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "LoverUI(Clone)/MainUI/ChangeActionPanel/ActionListPanel/Offset/0001") != null);
            UICamera.Click(GameObject.Find(Root + "LoverUI(Clone)/MainUI/ChangeActionPanel/ActionListPanel/Offset/0001"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            CSSavePoseMsg pose = PlayerChatTests.Expect<CSSavePoseMsg>();
            Assert.Equal(81, pose.ToCharId);
            Assert.Equal(2, pose.PoseId);
            Assert.Null(GameObject.Find(Root + "LoverUI(Clone)/MainUI/ChangeActionPanel"));
        }
        finally
        {
            Switches.SetValue(ServerInfoMgr.Instance, saved);
            MatchRoomTests.Loader().ParseThriftSocialAnimation(TestDataLoader.Bytes(new SocialAnimationArray { VSocialAnimation = new List<SocialAnimation>() }));
            PlayerChatTests.SignOut(listener);
        }
    }
}
