/*
 * Drives the fruit slots manager against a loopback server and, in one test, against the built
 * scene's slots view. Start clears the manager singleton, signs in, and loads a two-item table and
 * a base config through the shared loader. Each test then reads the client's requests off the
 * server socket. Stop unhooks the manager's two item events from EventMgr and writes back the
 * singleton each test saved before touching it, so the finally block restores it even when a step
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class FruitSlotsMgrTests
{
    /// <summary>
    /// Private static singleton field of FruitSlotsMgr, reached by reflection. Nulling it discards
    /// the manager an earlier test left behind, and Stop writes the saved one back.
    /// </summary>
    static readonly FieldInfo Single = typeof(FruitSlotsMgr).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);

    // Signed in, with a fresh manager, an egg (601) and a fruit slot item (701) in the item table and
    // the slots' prize pool refreshed every second.
    private static Socket Start(TcpListener listener)
    {
        listener.Start();
        Single.SetValue(null, null);
        Socket server = MatchRoomTests.SignIn(listener);
        BaseItemArray items = new BaseItemArray();
        items.VBaseItem = new List<BaseItem>();
        foreach (ItemFirstType eType in new[] { ItemFirstType.ItemFirstType_LotteryMale, ItemFirstType.ItemFirstType_FruitSlots })
        {
            BaseItem item = new BaseItem();
            // The loop picks the id by type: FruitSlots gets 701 and LotteryMale gets 601, so the
            // first test can tell which item the manager chose.
            item.NId = eType == ItemFirstType.ItemFirstType_FruitSlots ? 701 : 601;
            item.EFirstType = eType;
            items.VBaseItem.Add(item);
        }
        MatchRoomTests.Loader().ParseThriftBaseItem(TestDataLoader.Bytes(items));
        BaseCfg cfg = new BaseCfg();
        cfg.InitAvatar = new InitAvatar();
        cfg.InitAvatar.vAvatar = new List<AvatarSettings>();
        cfg.ActionPowerCfg = new ActionPowerCfg();
        cfg.FruitSlots = new FruitSlots();
        cfg.FruitSlots.RefreshInterval = 1;
        MatchRoomTests.Loader().ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
        return server;
    }

    private static void Stop(TcpListener listener, object saved)
    {
        FruitSlotsMgr mgr = (FruitSlotsMgr)Single.GetValue(null);
        if (mgr != null)
        {
            // CreateDelegate binds the named handler to this manager instance, and delegates with
            // the same target and method compare equal. That lets UnRegisterEvent match the
            // handler the manager added, so a discarded manager gets no more item events.
            EventMgr.Instance.UnRegisterEvent(EEventType.UpdateItemCount, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), mgr, "UpdateItemCount"));
            EventMgr.Instance.UnRegisterEvent(EEventType.UpdateDeleteItem, (HandleEvent)Delegate.CreateDelegate(typeof(HandleEvent), mgr, "UpdateDeleteItem"));
        }
        Single.SetValue(null, saved);
        // The view test passes null because it never signed in, so there is nothing to sign out.
        if (listener != null)
        {
            MatchRoomTests.SignOut(listener);
        }
    }

    [Fact]
    public void OpeningTheSlotsWithoutAFruitInTheBagTakesTheTablesOneAndAsksItsFreeDrawsAndThePool()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        object saved = Single.GetValue(null);
        try
        {
            Socket server = Start(listener);

            FruitSlotsMgr.Instance.RandomUseSlotItemOpenUI();

            Assert.Equal(701, FruitSlotsMgr.Instance.CurrentItemId);
            // The free-draw count request is read before the pool request, so the manager has to
            // send them in this order.
            CSGetFreeLotteryCountMsg ask = MatchRoomTests.Read<CSGetFreeLotteryCountMsg>(server);
            Assert.Equal(LotteryType.FRUITSLOT, ask.Type);
            Assert.Equal(701, ask.ItemId);
            MatchRoomTests.Read<CSSlotPrizePoolMsg>(server);
        }
        finally
        {
            Stop(listener, saved);
        }
    }

    [Fact]
    public void ThePoolIsAskedAgainEachIntervalUntilTheScreenCloses()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        object saved = Single.GetValue(null);
        try
        {
            Socket server = Start(listener);
            FruitSlotsMgr.Instance.Send_RefreshSlotPrizePoolMsg();
            MatchRoomTests.Read<CSSlotPrizePoolMsg>(server);
            // This second pool request comes with no new call, from the periodic refresh, within
            // the longer wait given to Read.
            MatchRoomTests.Read<CSSlotPrizePoolMsg>(server, 45);

            FruitSlotsMgr.Instance.UiDestroyFinish();

            // After UiDestroyFinish no pool request may arrive. Read reports its timeout with an
            // exception, and Assert.Throws<Exception> passes only for that exact type, not a
            // subclass.
            Assert.Throws<Exception>(() => MatchRoomTests.Read<CSSlotPrizePoolMsg>(server, 75));
        }
        finally
        {
            Stop(listener, saved);
        }
    }

    // A spin's answer on the slots' own view: the places drawn light up and a place drawn twice counts two.
    [Fact]
    public void TheDrawnPlacesLightUpOnTheViewAndARepeatIsCounted()
    {
        const string Grid = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/FruitSlotsUI(Clone)/Main/RightArea/IconArea/Grid/";
        object saved = Single.GetValue(null);
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        try
        {
            Single.SetValue(null, null);
            GlobalScriptInstanceMgr.Instance._PlayerControl.CreateControlPlayer(false);
            FruitSlotsMgr.Instance.SetSlotItem(61008);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.FruitSlotsUI, GUIBase.EUIShowType.Main);
            Player.Scene.Run(30);
            GUIFruitSlots ui = GlobalScriptInstanceMgr.Instance._DynamicUI.FruitSlotsUI;
            // Position 3 is drawn twice and 7 once, so both icons should light and icon 3's
            // counter should read 2.
            List<SlotDrawResult> drawn = new List<SlotDrawResult> { new SlotDrawResult { Position = 3 }, new SlotDrawResult { Position = 3 }, new SlotDrawResult { Position = 7 } };

            ui.ShowSlotResults(new SCSlotDoDrawMsg { Result = drawn });
            ui.ShowTwinkleHightLight();

            // Removing pairs of spaces strips the printout's indentation, so a node and its child
            // line up as the "Icon03\nSliceBack ..." text the asserts look for.
            string screen = Player.Screen.Print().Replace("  ", "");
            Assert.Contains("Icon03\nSliceBack [sprite SliceBack_2]", screen);
            Assert.Contains("Icon07\nSliceBack [sprite SliceBack_2]", screen);
            Assert.Equal("2", UnityEngine.GameObject.Find(Grid + "Icon03/Number").GetComponent<UILabel>().text);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.FruitSlotsUI);
            Player.Scene.Run(5);
            // No listener here, so Stop only unhooks the manager's events and restores the
            // singleton.
            Stop(null, saved);
            DanceScene.Clear();
        }
    }
}
