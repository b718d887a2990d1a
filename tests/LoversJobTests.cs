/*
 * Two tests of the lover screen, both signing in against a local listener with `ServerInfoMgr`'s
 * system-switch field forced through reflection. The field's value is saved before each test and
 * restored in its finally block. The first loads one pose row, makes player 81 the lover and walks
 * the friend screen to the lover screen's pose list. It then picks and confirms the pose,
 * expecting a save request for the pair and the pose panel gone. The second opens player 8's card
 * and answers the client's lover query with lover 9. It then clicks the lover photo, answers the
 * repeated query and expects a lover screen without a delete button.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The lover screen's pose change and a card's lover photo.
public class LoversJobTests
{
    /// <summary>
    /// Prefix shared by every UI path below.
    /// </summary>
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";

    // The lover screen's Pose opens the poses (socialanimation rows); a pose clicked and confirmed is asked of the server
    // for the pair.
    [Fact]
    public void LoversPoseClickedAndConfirmedIsSavedForThePair()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Saved before `try` so the finally block can always put the original switches back.
        object saved = RelationsJobTests.Switches.GetValue(ServerInfoMgr.Instance);
        try
        {
            // Only the `Lover` switch is on: bit number `ESystemSwitch.Lover` of a long.
            RelationsJobTests.Switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.Lover);
            PlayerChatTests.SignIn(listener);
            SocialAnimationArray poses = new SocialAnimationArray();
            // The single row's `Id` 2 is what the save request must carry, not its animation ids 3
            // and 4.
            poses.VSocialAnimation = new List<SocialAnimation> { new SocialAnimation { Id = 2, LeftAnimation = 3, RightAnimation = 4 } };
            MatchRoomTests.Loader().ParseThriftSocialAnimation(TestDataLoader.Bytes(poses));
            SCBeLoversResultMsg lovers = new SCBeLoversResultMsg();
            lovers.Info = new ZenmeTec.CloseFriendInfo();
            lovers.Info.PlayerBaseInfo = PlayerChatTests.Player(81, "Jo");
            // The lovers result for 81 is what gives the lover screen a partner to save the pose
            // for.
            PlayerChatTests.Receive(SCMessageType.SC_BE_LOVERS_RESULT_MSG, lovers, () => LoverLogicMain.Instance.IsHaveLover);
            PlayerChatTests.Drain();

            RelationsJobTests.ToLobby();
            FriendLogicMain.Instance.OpenFriendUI(EFriendUIPage.Friend);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "FriendMain(Clone)") != null);
            UICamera.Click(GameObject.Find(Root + "FriendMain(Clone)/MainUI/SelectionArea/BtnPanel/Grid/06Lover/Button"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "LoverUI(Clone)") != null);
            UICamera.Click(GameObject.Find(Root + "LoverUI(Clone)/MainUI/LeftDetail/CtrlInfo/ChangeActionButton"));
            // Entries are named 0001 upward, so with one row loaded, 0001 is the pose with `Id` 2.
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "LoverUI(Clone)/MainUI/ChangeActionPanel/ActionListPanel/Offset/0001") != null);
            UICamera.Click(GameObject.Find(Root + "LoverUI(Clone)/MainUI/ChangeActionPanel/ActionListPanel/Offset/0001"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));
            // `ToCharId` is the lover 81 set above, and `PoseId` is the row's `Id`.
            CSSavePoseMsg pose = PlayerChatTests.Expect<CSSavePoseMsg>();
            Assert.Equal(81, pose.ToCharId);
            Assert.Equal(2, pose.PoseId);
            // Confirming must also close the pose panel.
            Assert.Null(GameObject.Find(Root + "LoverUI(Clone)/MainUI/ChangeActionPanel"));
        }
        finally
        {
            RelationsJobTests.Switches.SetValue(ServerInfoMgr.Instance, saved);
            // Loads an empty pose table so this test's row does not stay in the shared loader for
            // later tests.
            MatchRoomTests.Loader().ParseThriftSocialAnimation(TestDataLoader.Bytes(new SocialAnimationArray { VSocialAnimation = new List<SocialAnimation>() }));
            PlayerChatTests.SignOut(listener);
        }
    }

    // Another player's card asks for that player's lover; the lover's photo (9Relation's Item0) clicked opens the lover
    // screen of that player.
    [Fact]
    public void CardsLoverPhotoOpensThatPlayersLoverScreen()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object saved = RelationsJobTests.Switches.GetValue(ServerInfoMgr.Instance);
        try
        {
            Socket server = MatchRoomTests.SignIn(listener, true);
            // `<<` binds tighter than `|`, so this sets the `Lover` and `CloseFriend` bits
            // together, after the sign-in.
            RelationsJobTests.Switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.Lover | 1L << (int)ESystemSwitch.CloseFriend);
            // The sign-in asks for the player's own lover, then for the player's own card; the card is opened over the lobby.
            Assert.Equal(7, MatchRoomTests.Read<CSShowBusinessCardInfoMsg>(server).FriendCharId);
            RelationsJobTests.ToLobby();
            // Must send a card query for 8, read next after the player's own.
            BusinessCardMgr.Instance.ShowBusinessCard(8L);
            Assert.Equal(8, MatchRoomTests.Read<CSShowBusinessCardInfoMsg>(server).FriendCharId);
            // The lists and the decal dictionary are given empty rather than left null.
            BusinessCardInfo card = new BusinessCardInfo { CharId = 8, Name = "Other", Level = 1, HeadIconId = "0", VipDecalIds = new Dictionary<byte, int>() };
            card.AvatarList = new List<AvatarInfo>();
            card.VipAvatarList = new List<AvatarInfo>();
            MatchRoomTests.Send(server, SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG, new SCShowBusinessCardInfoResultMsg { CardInfo = card });
            // Receiving another player's card makes the client ask for that player's lover.
            Assert.Equal(8, MatchRoomTests.Read<CSLoverInfoMsg>(server).CharId);
            SCLoverInfoMsg lover = new SCLoverInfoMsg { CharId = 8, LoverInfo = new ZenmeTec.CloseFriendInfo() };
            lover.LoverInfo.PlayerBaseInfo = PlayerChatTests.Player(9, "Jo");
            MatchRoomTests.Send(server, SCMessageType.SC_LOVER_INFO_MSG, lover);
            // Waits until the lover reply has been processed, so the card's relation row can show
            // the photo.
            ClientLoginTests.RunUntil(() => LoverLogicMain.Instance.CurrLoverMsg != null);

            UICamera.Click(GameObject.Find(Root + "BusinessCard(Clone)/MainUI/InfoPanel/SubPanel/Table/9Relation/Grid/Item0/Photo"));
            // Clicking the photo asks for 8's lover again, and the same reply is sent so the lover
            // screen can open.
            Assert.Equal(8, MatchRoomTests.Read<CSLoverInfoMsg>(server).CharId);
            MatchRoomTests.Send(server, SCMessageType.SC_LOVER_INFO_MSG, lover);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "LoverUI(Clone)") != null);
            // The screen shows another player's lover, and no delete button may appear on it.
            Assert.Null(GameObject.Find(Root + "LoverUI(Clone)/MainUI/LeftDetail/CtrlInfo/DeleteButton"));
        }
        finally
        {
            RelationsJobTests.Switches.SetValue(ServerInfoMgr.Instance, saved);
            // The lover screen and the card are closed, and a few frames run so both are gone
            // before signing out.
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LoverUI);
            BusinessCardMgr.Instance.CloseUI();
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }
}
