/*
 * Opens the sign-in screen on one day of awards that has three VIP tiers, for levels 1 to 3. It
 * then walks that day's VIP award panel with its right button and closes the screen. The awards
 * and sign-in state go to ActiveSingIn directly, before OpenSignInUI. The finally block closes the
 * screen again and runs frames so it can go away. It then passes the awards once more and a null
 * state before signing out.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// A day's VIP awards: the day's VIP awards list one VIP level a cell, > moves on a cell, and the
// sign-in's Close takes the screen away.
public class SignInVipAwardJobTests
{
    /// <summary>
    /// All UI paths below start under the sign-in screen's Main object.
    /// </summary>
    const string Main = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/ActiveSignIn(Clone)/Main/";

    [Fact]
    public void TheDaysVipAwardsMoveACellAClickAndCloseTakesTheScreenAway()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        SCSignInAwardsMsg awards = new SCSignInAwardsMsg();
        awards.CommonAwards = new List<ConmmonSignInAward>();
        awards.CollectiveAwards = new List<CollectiveSignInAward>();
        try
        {
            MatchRoomTests.SignIn(listener);
            ConmmonSignInAward day = new ConmmonSignInAward { DayIndex = 1, VipAward = new List<VipSignAward>() };
            for (int level = 1; level <= 3; level++)
            {
                // Each tier covers exactly one level and carries an amount of 10 times that level:
                // 10, 20 and 30.
                day.VipAward.Add(new VipSignAward { StartLevel = level, EndLevel = level, MaleAwardItemAmount = 10 * level });
            }
            awards.CommonAwards.Add(day);
            ActiveSingIn.Instance.RecvSignInAwards(awards);
            ActiveSingIn.Instance.RecvSignInState(new SCSignInStateMsg
            {
                FirstDayTimestamp = (int)new DateTimeOffset(DateTime.Today).ToUnixTimeSeconds(),
                DailyState = new List<byte> { 0 },
                CollectiveState = new List<int>()
            });
            ActiveSingIn.Instance.OpenSignInUI();
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "AwardListPannel/Offset/0001") != null);

            // Clicking the first day cell and then the more-awards button opens the VIP award
            // panel.
            UICamera.Click(GameObject.Find(Main + "AwardListPannel/Offset/0001"));
            UICamera.Click(GameObject.Find(Main + "AwardDetailPannel/ButtonMoreAward"));
            Player.Scene.Run(2);
            Assert.NotNull(GameObject.Find(Main + "VipAwardPannel/AwardPanel/Offset/0001"));
            // After opening, the panel holds the first cell but not the third.
            Assert.Null(GameObject.Find(Main + "VipAwardPannel/AwardPanel/Offset/0003"));

            // One click of the right button moves the panel on by one cell. The test waits for the
            // third cell to appear and then expects the first to be gone.
            UICamera.Click(GameObject.Find(Main + "VipAwardPannel/RightButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "VipAwardPannel/AwardPanel/Offset/0003") != null);
            Assert.Null(GameObject.Find(Main + "VipAwardPannel/AwardPanel/Offset/0001"));

            UICamera.Click(GameObject.Find(Main + "CloseButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Main) == null);
        }
        finally
        {
            ActiveSingIn.Instance.CloseSignInUI();
            // Five frames are run after closing so the screen can be taken away before sign-out.
            Player.Scene.Run(5);
            ActiveSingIn.Instance.RecvSignInAwards(awards);
            ActiveSingIn.Instance.RecvSignInState(null);
            MatchRoomTests.SignOut(listener);
        }
    }
}
