/*
 * Checks the sign-in singleton in two ways: through the network's message dispatch, and by feeding
 * it state, result and award messages directly. State puts day 1 two days back, so today is day 3.
 * In its daily list a 1 marks a signed day. Each test sends a null state in its finally block so
 * that the singleton does not carry its days into other tests.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class ActiveSingInTests
{
    // The server's sign-in state: the first day two days back, so today is day 3.
    private static SCSignInStateMsg State(params byte[] daily)
    {
        SCSignInStateMsg msg = new SCSignInStateMsg();
        // Unix seconds of local midnight two days ago, narrowed to the int the message holds.
        msg.FirstDayTimestamp = (int)new DateTimeOffset(DateTime.Today.AddDays(-2)).ToUnixTimeSeconds();
        // One byte per day, day 1 first; with 1, 0, 0, 0 only day 1 is signed.
        msg.DailyState = new List<byte>(daily);
        msg.CollectiveState = new List<int>();
        return msg;
    }

    private static SCSignInResultMsg Result(byte dayIndex, bool ok)
    {
        SCSignInResultMsg msg = new SCSignInResultMsg();
        msg.DayIndex = dayIndex;
        msg.Successful = ok;
        return msg;
    }

    [Fact]
    public void StateFromTheNetworkTellsWhichDaysCanBeSigned()
    {
        EngineLoop.Reset();
        try
        {
            GameObject net = new GameObject("ClientNetwork");
            net.transform.parent = new GameObject("CommonScript").transform;
            ClientNetwork network = net.AddComponent<ClientNetwork>();
            // ProcessMsg is private, so it is invoked by reflection; the state then takes the same
            // dispatch path as a message read from the socket.
            typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(network, new object[] { new ThriftSCMessage(SCMessageType.SC_SIGN_IN_STATE_MSG, State(1, 0, 0, 0)) });

            // Day 1 is signed, day 2 is past and unsigned so it can be signed, day 3 is today, and
            // day 4 lies ahead so it cannot.
            Assert.True(ActiveSingIn.Instance.isSignIn(1));
            Assert.True(ActiveSingIn.Instance.canSignIn(2));
            Assert.True(ActiveSingIn.Instance.isToday(3));
            Assert.False(ActiveSingIn.Instance.canSignIn(4));
        }
        finally
        {
            ActiveSingIn.Instance.RecvSignInState(null);
            EngineLoop.Reset();
        }
    }

    [Fact]
    public void ResultsMarkTodaySignedAPastDayResignedAndCollectTheSeriesAwardOnce()
    {
        SCSignInAwardsMsg awards = new SCSignInAwardsMsg();
        awards.CommonAwards = new List<ConmmonSignInAward>();
        CollectiveSignInAward twoDays = new CollectiveSignInAward();
        // A series award for two signed days; with day 1 already signed, signing today brings the
        // count to two.
        twoDays.DayAmount = 2;
        awards.CollectiveAwards = new List<CollectiveSignInAward> { twoDays };
        ActiveSingIn.Instance.RecvSignInAwards(awards);
        ActiveSingIn.Instance.RecvSignInState(State(1, 0, 0, 0));
        try
        {
            // The result's day index starts at 0, so index 2 is day 3, which is today: it counts
            // as signed, not as re-signed.
            ActiveSingIn.Instance.RecvSignInResult(Result(2, true));
            Assert.True(ActiveSingIn.Instance.isSignIn(3));
            Assert.False(ActiveSingIn.Instance.isReSignIn(3));
            Assert.Equal(new List<int> { 2 }, ActiveSingIn.Instance.SignInCollectList);
            Assert.True(ActiveSingIn.Instance.isCollectiveSignIn(2));

            // Index 1 is day 2, a past day, so it is marked re-signed; the collect list is then
            // expected to be empty, so the two-day award is offered only once.
            ActiveSingIn.Instance.RecvSignInResult(Result(1, true));
            Assert.True(ActiveSingIn.Instance.isReSignIn(2));
            Assert.Empty(ActiveSingIn.Instance.SignInCollectList);

            // A failed result marks nothing, so day 4 (index 3) stays unsigned.
            ActiveSingIn.Instance.RecvSignInResult(Result(3, false));
            Assert.False(ActiveSingIn.Instance.isSignIn(4));
        }
        finally
        {
            // Sending an award message with no series awards, then a null state, puts the
            // singleton back for the other tests.
            awards.CollectiveAwards.Clear();
            ActiveSingIn.Instance.RecvSignInAwards(awards);
            ActiveSingIn.Instance.RecvSignInState(null);
        }
    }
}
