/*
 * Checks that ServerInfoMgr sets its activity, shop-term, system and ranking switches by bit from
 * an SCServerInfoMsg. The first test sends the message as a real frame after a login over a
 * loopback socket, and the second calls Recv_ServerInfo directly. Both tests first read
 * GlobalValue's private static server-time fields by reflection. Their finally blocks write those
 * fields back and re-run ServerInfoMgr's private constructor on the live singleton. BuildScene has
 * to run before the message is handled, because it loads the activity list that the message
 * refreshes. The login test also snapshots PlayerPrefs' private entries dictionary and restores it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The server's switches of activities, shop terms, systems and rankings, as the server info message sets them.
public class ServerInfoMgrTests
{
    /// <summary>
    /// SaveServerTime and Restore both walk this array in the same order, so index i of the saved
    /// values always belongs to field i.
    /// </summary>
    static readonly string[] s_TimeFields = { "m_ServerSysTime", "m_ServerSysDateTime", "m_RecvServerTime" };

    static object[] SaveServerTime()
    {
        // Each name is looked up as a non-public static field. If a name matches no field,
        // GetField returns null and the GetValue call throws.
        return Array.ConvertAll(s_TimeFields, f => typeof(GlobalValue).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
    }

    // Puts back the server time and the switches as first made (all off).
    static void Restore(object[] time)
    {
        for (int i = 0; i < s_TimeFields.Length; i++)
        {
            typeof(GlobalValue).GetField(s_TimeFields[i], BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, time[i]);
        }
        // The constructor is invoked on the existing Instance object rather than on a new one, so
        // every holder of that reference sees the reset switches.
        typeof(ServerInfoMgr).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)
            .Invoke(ServerInfoMgr.Instance, null);
    }

    // The first scene; the activity list, which the info message has refreshed, is made from an empty table if not yet made.
    static void BuildScene()
    {
        // The scene is built with a default ScoreOption; the activity table parsed next is an
        // empty BaseActiveArray.
        DanceScene.Build(new ScoreOption());
        BaseActiveArray actives = new BaseActiveArray();
        actives.VBaseActive = new List<BaseActive>();
        // The loader lives in ClientDataLoader's private m_Loader field, so it is reached by
        // reflection on the global data loader.
        XmlLoader xml = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        xml.ParseThriftBaseActive(TestDataLoader.Bytes(actives));
    }

    /// <summary>
    /// Only the two counts and the activity and system masks are filled in; the market and rank
    /// switches keep their defaults unless the caller sets them.
    /// </summary>
    static SCServerInfoMsg Info(int activities, long systems)
    {
        SCServerInfoMsg msg = new SCServerInfoMsg();
        msg.FemaleNum = 60;
        msg.MaleNum = 40;
        msg.ActivitySwitch = activities;
        msg.SystemSwitch = systems;
        return msg;
    }

    // After a login the server's info sets the switches by bit, the server time, and hides the push notifications it turns off.
    [Fact]
    public void ServerInfoAfterLoginSetsTheSwitchesAndTheServerTime()
    {
        // Port 0 lets the system pick a free loopback port; LoginTo accepts the client's
        // connection on this listener.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        FieldInfo prefs = typeof(PlayerPrefs).GetField("entries", BindingFlags.NonPublic | BindingFlags.Static);
        PlayerPrefs.HasKey(string.Empty);
        // The entries are copied into a new dictionary, so writes to the live one during the test
        // leave the snapshot unchanged.
        Dictionary<string, object> savedPrefs = new Dictionary<string, object>((Dictionary<string, object>)prefs.GetValue(null));
        object[] time = SaveServerTime();
        Socket server = null;
        try
        {
            BuildScene();
            // The login must wait until the first data load has finished.
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsFirstDataLoad);
            // The object starts out active, and the check near the end expects the info message to
            // have deactivated it.
            GameObject notification = new GameObject("Notification");
            notification.transform.parent = GameObject.Find("/CommonScript").transform;
            server = ClientLoginTests.LoginTo(GlobalScriptInstanceMgr.Instance._ClientLogin, listener);

            // The activity mask carries only the Signin bit, and the system mask carries the VIP
            // and PassMode bits. The system mask is built with 1L so that bit positions of 32 and
            // above land in the long; an int shift would wrap its count.
            SCServerInfoMsg msg = Info(1 << (int)ActiveTitle.EActiveTitle_Signin, (1L << (int)ESystemSwitch.VIP) | (1L << (int)ESystemSwitch.PassMode));
            msg.MarketSwitch = 1 << (int)EShopBuyTime.Forever;
            msg.RankSwitch = 1L << (int)ERankingType.Goddess;
            msg.ServerTime = 1400000000;
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_SERVER_INFO_MSG, msg));
            // The frame is handled on later updates, not inside Send. VIP reading on is the signal
            // that the whole message has been applied before the other checks run.
            ClientLoginTests.RunUntil(() => ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.VIP));

            ServerInfoMgr info = ServerInfoMgr.Instance;
            Assert.True(info.GetSystemSwitch(ESystemSwitch.PassMode));
            // Each false check tests a bit left clear in its mask, which shows the masks are read
            // bit by bit and not as "any bit set".
            Assert.False(info.GetSystemSwitch(ESystemSwitch.Lottery));
            Assert.True(info.GetActiveSwitch(ActiveTitle.EActiveTitle_Signin));
            Assert.False(info.GetActiveSwitch(ActiveTitle.EActiveTitle_DailyDance));
            Assert.True(info.GetShopBuyTimeSwitch(EShopBuyTime.Forever));
            Assert.False(info.GetShopBuyTimeSwitch(EShopBuyTime.Seven));
            Assert.True(info.GetRankSwitch(ERankingType.Goddess));
            Assert.False(info.GetRankSwitch(ERankingType.God));
            Assert.False(notification.activeSelf);
            // The range allows up to one second to pass between applying ServerTime and reading
            // ServerSysTime.
            Assert.InRange(GlobalValue.ServerSysTime, 1400000000, 1400000001);
        }
        finally
        {
            // Cleanup runs in this order: stop listening, close the accepted socket, tear down the
            // scene and login, then put back the time, the switches and the preferences.
            listener.Stop();
            if (server != null)
            {
                server.Close();
            }
            DanceScene.Clear();
            ClientLoginTests.CleanUp();
            Restore(time);
            prefs.SetValue(null, savedPrefs);
            // Saving after restoring the entries makes the stored preferences match the snapshot
            // again.
            PlayerPrefs.Save();
        }
    }

    // The notice's switch is on only while there is a notice to show.
    [Fact]
    public void NoticeSwitchNeedsANotice()
    {
        object[] time = SaveServerTime();
        // The current notice state is kept so that the finally block can hand it back to
        // NoticeLogic.
        bool savedNotice = NoticeLogic.Instance.ExistNotice();
        try
        {
            BuildScene();
            NoticeLogic.Instance.SetExistNotice(false);
            // The Notice bit is set in the mask while NoticeLogic reports no notice.
            ServerInfoMgr.Instance.Recv_ServerInfo(Info(1 << (int)ActiveTitle.EActiveTitle_Notice, 0));
            // The bit is set, but the switch still reads off because no notice exists.
            Assert.False(ServerInfoMgr.Instance.GetActiveSwitch(ActiveTitle.EActiveTitle_Notice));

            NoticeLogic.Instance.SetExistNotice(true);
            // No new message is sent here; the same stored mask now reads on, so the notice check
            // happens at the time of reading.
            Assert.True(ServerInfoMgr.Instance.GetActiveSwitch(ActiveTitle.EActiveTitle_Notice));
        }
        finally
        {
            NoticeLogic.Instance.SetExistNotice(savedNotice);
            DanceScene.Clear();
            Restore(time);
        }
    }
}
