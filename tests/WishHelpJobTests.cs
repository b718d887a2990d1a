/*
 * Drives a signed-in client against a loopback listener that plays the server. The test feeds a
 * friend list and a wish list, clicks through the wishing window and the friend chooser, then
 * checks the help request the client sends and the tip text it shows. Sign-in, message send and
 * read, and frame pumping come from helpers in MatchRoomTests and ClientLoginTests. Each server
 * message is sent only after the client's matching request has been read, so the socket stays in
 * step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Asking a friend's help with one's wish: the wish's Achieve opens the friend chooser, its Ask sends
// the wish and the friend, and the server's tip names the friend.
public class WishHelpJobTests
{
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";

    [Fact]
    public void AskSendsTheWishAndTheFriendAndTheTipNamesTheFriend()
    {
        // Port 0 lets the system pick a free port for the fake server.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Friends are sent only after the loader's second data load. The test then waits until
            // CharId 41 is a known friend, so the chooser has a row for Ann.
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            SCFriendListMsg friends = new SCFriendListMsg();
            friends.FriendType = (byte)EFriendType.Friend;
            friends.FriendList = new List<BusinessCardInfo> { new BusinessCardInfo { CharId = 41, Name = "Ann" } };
            MatchRoomTests.Send(server, SCMessageType.SC_FRIEND_LIST_MSG, friends);
            ClientLoginTests.RunUntil(() => FriendLogicMain.Instance.HaveThisFriend(41));

            WishingSystem.Instance.OpenWishingUI(7);
            // OpenWishingUI(7) first sends a wish query; it is read off the socket before the wish
            // list is answered.
            MatchRoomTests.Read<CSQueryWishMsg>(server);
            Wish wish = new Wish { WishId = 5, Items = new List<SimpleMallItem>() };
            MatchRoomTests.Send(server, SCMessageType.SC_WISH_LIST_MSG, new SCWishListMsg { CharId = 7, Type = WishType.MAKED, Wishes = new List<Wish> { wish } });
            // Row 0001 is the first wish in the table, here wish 5.
            Click(Root + "WishingUI(Clone)/WishList/Table/0001/Achieve/AchieveButton");
            Click(Root + "FriendListUI(Clone)/Main/FriendsInfo/Offset/0001/ChooseButton");

            CSRequestHelpWishMsg ask = MatchRoomTests.Read<CSRequestHelpWishMsg>(server);
            Assert.Equal(new object[] { 5L, 41L, "Ann" }, new object[] { ask.WishId, ask.CharId, ask.CharName });
            // The tip id is sent as SEND_HELP_WISH_TO_OTHER minus 1000, with "Ann" as its one
            // argument, and the check below expects that name in the shown text.
            SCSystemInfoMsg tip = new SCSystemInfoMsg { TipId = (short)(MESSAGE_ID.SEND_HELP_WISH_TO_OTHER - 1000), Argv = new List<string> { "Ann" } };
            MatchRoomTests.Send(server, SCMessageType.SC_SYSTEM_INFO_MSG, tip);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "PublicUI(Clone)/SysTip").GetComponentsInChildren<UILabel>(true)
                .Any(l => l.text == "You asked Ann to help with your wish."));
        }
        finally
        {
            // Both windows are closed and the private shown-player id is reset to 0, so later
            // tests start without player 7 shown.
            FriendLogicMain.Instance.CloseFriendListUI();
            WishingSystem.Instance.CloseWishingUI();
            typeof(WishingSystem).GetField("currShowCharId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(WishingSystem.Instance, 0L);
            MatchRoomTests.SignOut(listener);
        }
    }

    // Waits for the button at path, then clicks it.
    internal static void Click(string path)
    {
        // GameObject.Find gives null until the button exists, so the click waits for it.
        ClientLoginTests.RunUntil(() => GameObject.Find(path) != null);
        UICamera.Click(GameObject.Find(path));
    }
}
