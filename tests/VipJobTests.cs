/*
 * Exercises the VIP prize screens against a loopback socket playing the server. Each test loads
 * table rows through the data loader, pushes server messages to set the player's state, opens a
 * screen, clicks a button, and then reads the client's request off the socket. Some tests also
 * answer the request and wait for the screen to react. Every test ends by destroying the screens
 * it opened, letting a few frames pass, and signing out, so the next test starts from the lobby.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The VIP prizes: a liveness task row's button asks for its prize, whose Receive takes it (a timed task
// half done shows undone); the member's gift on the diamond rights page asks for the gift, whose Receive takes it once. The
// score mall's orders: a waiting order's Appeal asks for the appeal of that order.
public class VipJobTests
{
    /// <summary>
    /// The full hierarchy path under which the dynamic UI places its screens; GameObject.Find needs
    /// the whole path from the root.
    /// </summary>
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    /// <summary>
    /// The prize bag popup on the VMIP screen. Its disappearance is how a finished Receive is
    /// detected.
    /// </summary>
    const string Bag = Root + "VMIP(Clone)/Main/AwardBag/";

    [Fact]
    public void LivenessRowsButtonAsksForThePrizeThatADoneTaskOfAVipPlayerTakes()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ActivityTaskArray tasks = new ActivityTaskArray();
            // Two liveness tasks, IDs 2 and 3, each completing at 1800, with CountID 1 and 2
            // selecting which day counter they read.
            tasks.VActivityTask = new List<ActivityTask> { new ActivityTask { ID = 2, TaskType = 0, CountID = 1, RewardCountID = 1, CompleteCount = 1800, IsReward = 1 },
                new ActivityTask { ID = 3, TaskType = 0, CountID = 2, RewardCountID = 2, CompleteCount = 1800, IsReward = 1 } };
            MatchRoomTests.Loader().ParseThriftActivityTask(TestDataLoader.Bytes(tasks));
            // Day counter 1 is 1800, which meets task 2's 1800, so task 2 is done. Counter 2 is
            // 900, half of task 3's target, and that row shows 0/1.
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { IntDayLoopCounterList = new List<int> { 0, 1800, 900 }, ByteDayLoopCounterList = new List<short> { 0, 0, 0 } });
            // Raises the player to VIP level 1. The wait on the next line makes sure the level is
            // applied before the screen opens.
            MatchRoomTests.Send(server, SCMessageType.SC_VIP_LEVEL_UP_MSG, new SCVipLevelUpMsg { CurrentLevel = 1 });
            ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl == 1);
            VMIPMgr.Instance.OpenVMIPUI(EVMIP_PAGE_TYPE.VIPLIVENESS);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "VMIP(Clone)/Main/LivenessTask/Task/Grid/TaskBase(Clone)2/Button") != null);
            // Checks the half-done timed task before any click, since its row must read undone.
            Assert.Equal("0/1", GameObject.Find(Root + "VMIP(Clone)/Main/LivenessTask/Task/Grid/TaskBase(Clone)3/Complete/Label").GetComponent<UILabel>().text);

            UICamera.Click(GameObject.Find(Root + "VMIP(Clone)/Main/LivenessTask/Task/Grid/TaskBase(Clone)2/Button"));
            // Clicking the done row's button sends a prize query carrying that task's ID, 2.
            Assert.Equal(2, MatchRoomTests.Read<CSVipQueryPrizeInfoMsg>(server).Id);
            SCVipPrizeInfoMsg prize = new SCVipPrizeInfoMsg { Id = 2, ItemPrizeList = new List<ItemPrize>(), NumberPrizeList = new List<NumberPrize>() };
            // Empty item and number lists are enough for the bag popup with its Receive button to
            // appear.
            MatchRoomTests.Send(server, SCMessageType.SC_VIP_PRIZE_INFO_MSG, prize);
            ClientLoginTests.RunUntil(() => GameObject.Find(Bag + "ReceiveButton") != null);

            UICamera.Click(GameObject.Find(Bag + "ReceiveButton"));
            // Receive asks to take the prize of the same task ID.
            Assert.Equal(2, MatchRoomTests.Read<CSVipGetPrizeInfoMsg>(server).Id);
            MatchRoomTests.Send(server, SCMessageType.SC_VIP_GET_PRIZE_INFO_MSG, new SCVipGetPrizeInfoMsg { Id = 2, Result = 1 });
            // A Result of 1 closes the bag, so the wait ends once the popup is gone.
            ClientLoginTests.RunUntil(() => GameObject.Find(Bag) == null);
        }
        finally
        {
            // Destroying the screen and then running five frames lets the destruction finish
            // before sign-out.
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.VMIP);
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }

    [Fact]
    public void MembersGiftAskedIsTakenOnce()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // A minimal base config: an empty avatar list and a default action-power config, plus
            // the member config whose award flag index is 24.
            BaseCfg cfg = new BaseCfg { InitAvatar = new InitAvatar { vAvatar = new List<AvatarSettings>() }, ActionPowerCfg = new ActionPowerCfg() };
            cfg.MemberCfg = new MemberCfg { RedMemberOpenAwardFlag = 24 };
            MatchRoomTests.Loader().ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
            // All flag bytes are zero, so the gift flag starts unset and the gift can be taken.
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { Flags = new byte[4] });
            MatchRoomTests.Send(server, SCMessageType.SC_BECOME_VIP_MSG, new SCBecomeVIPMsg { VipDiamond = 1 | 1 << 16 });
            // Waits until the become-VIP message has marked the player as a past red diamond
            // member; the club page's Award button relies on it.
            ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsPastDiamondMember(VipDiamond.RED));
            VMIPMgr.Instance.OpenVMIPUI(EVMIP_PAGE_TYPE.CLUB);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "VipInfo(Clone)/Main/Buttons/Award") != null);

            UICamera.Click(GameObject.Find(Root + "VipInfo(Clone)/Main/Buttons/Award"));
            // Award sends a red prize query. Its content is not checked, only that it is the next
            // message.
            MatchRoomTests.Read<CSVipQueryRedPrizeMsg>(server);
            MatchRoomTests.Send(server, SCMessageType.SC_VIP_QUERY_RED_PRIZE_MSG, new SCVipQueryRedPrizeMsg { ItemPrizeList = new List<ItemPrize>(), NumberPrizeList = new List<NumberPrize>() });
            ClientLoginTests.RunUntil(() => GameObject.Find(Bag + "ReceiveButton") != null);
            UICamera.Click(GameObject.Find(Bag + "ReceiveButton"));
            MatchRoomTests.Read<CSVipGetRedPrizeMsg>(server);

            // Sets the high bit of the fourth flag byte. The wait below shows that GetFlag(24)
            // reads it as set, marking the gift as taken.
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { Flags = new byte[] { 0, 0, 0, 0x80 } });
            ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(24));
            // Lets the flag change reach the screen before Receive is clicked a second time.
            ClientLoginTests.Frames(120);
            UICamera.Click(GameObject.Find(Bag + "ReceiveButton"));
            // With the flag set, the second Receive must send no further take request.
            Assert.False(MatchRoomTests.Sends<CSVipGetRedPrizeMsg>(server));
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.VMIP);
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.VIPINFO);
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }

    // The settings page of a VIP player, on a resource table whose only rows are head frames: the default head frame is
    // selected and titled, though the other styles have no item list.
    [Fact]
    public void SettingsPageSelectsTheDefaultHeadFrameWhenOtherStylesHaveNoRows()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ActivityResourceArray table = new ActivityResourceArray();
            // The only row is a head frame with IsDefault 0. Every other style therefore has no
            // rows, and so no item list.
            table.VActivityResource = new List<ActivityResource> { new ActivityResource { ID = 9201, eStyle = EVipResStyle.Head, IsDefault = 0, Content = "Plain frame" } };
            MatchRoomTests.Loader().ParseThriftActivityResource(TestDataLoader.Bytes(table));
            MatchRoomTests.Send(server, SCMessageType.SC_VIP_LEVEL_UP_MSG, new SCVipLevelUpMsg { CurrentLevel = 1 });
            ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl == 1);
            VMIPMgr.Instance.OpenVMIPUI(EVMIP_PAGE_TYPE.SETTINGS);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "VMIP(Clone)/Main/VIPInstall/RightAera/Label") != null);
            // The title label shows the head frame row's Content text.
            Assert.Equal("Plain frame", GameObject.Find(Root + "VMIP(Clone)/Main/VIPInstall/RightAera/Label").GetComponent<UILabel>().text);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.VMIP);
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }

    [Fact]
    public void WaitingPointOrdersAppealAsksForThatOrder()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The appeal button of the first order row, 0001. This row only exists for an order that
        // is still waiting.
        const string Row = Root + "ScoreMallOrderaInfo(Clone)/Main/Panel/Offset/0001/RechargeAgainBtn/Button";
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // Creating the order screen on its own sends the order query, which is read off the
            // socket before the reply.
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo, GUIBase.EUIShowType.PopChild);
            MatchRoomTests.Read<CSQueryPointOrderMsg>(server);
            // Status INIT is the waiting state that shows the appeal button.
            PointOrderInfo order = new PointOrderInfo { OrderId = 1003, CostPoint = 300, Status = (int)PointOrderStatus.INIT };
            MatchRoomTests.Send(server, SCMessageType.SC_POINT_ORDER_MSG, new SCPointOrderMsg { Orders = new List<PointOrderInfo> { order } });
            ClientLoginTests.RunUntil(() => GameObject.Find(Row) != null);

            UICamera.Click(GameObject.Find(Row));
            // The appeal request carries the order ID from the row, 1003.
            Assert.Equal(1003, MatchRoomTests.Read<CSPointOrderAppealMsg>(server).OrderId);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo);
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }
}
