/*
 * Opens a GM activity's award bag by filling GMActivePublishLogic's private activity list by
 * reflection and calling OpenAwardBag with the activity id, then checks the bag's rows and its
 * receive button. The first test signs in to a loopback server and waits for the second data load;
 * the other two build a scene with no network. In finally, every test destroys the bag's UI,
 * empties the activity list and clears the award bag, so the singletons carry nothing into the
 * next test.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// A GM activity's Awards button: the award bag opens over the activity menu and lists the
// activity's item and money prizes; an activity not yet done has no receive button, a done one's asks for the award.
public class GMActivityJobTests
{
    /// <summary>
    /// The logic singleton's private list of activity infos. The tests set it to a one-entry list
    /// for activity 4 and null it afterwards.
    /// </summary>
    static readonly FieldInfo Infos = typeof(GMActivePublishLogic).GetField("m_GmActivityInfos", BindingFlags.NonPublic | BindingFlags.Instance);
    // ActiveMgr, which sends the award's request, takes the scene's network once, when first used: it is pointed at this scene's.
    static readonly FieldInfo ActiveNetwork = typeof(ActiveMgr).GetField("m_ClientNetwork", BindingFlags.NonPublic | BindingFlags.Instance);
    const string Bag = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/AwardBag(Clone)/";

    [Fact]
    public void TheReceiveButtonOfADoneActivityAsksTheServerForItsAward()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object network = null;
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            // Saved before the swap. The finally block puts it back only if this line was reached,
            // since network is still null otherwise.
            network = ActiveNetwork.GetValue(ActiveMgr.Instance);
            ActiveNetwork.SetValue(ActiveMgr.Instance, GlobalScriptInstanceMgr.Instance._NetWork);
            GMActivityInfo info = new GMActivityInfo { ActiviyId = 4, State = 1 };
            info.ItemPrizes = new List<ItemPrize>();
            info.MoneyPrizes = new List<MoneyPrize> { new MoneyPrize { CurrencyType = 1, Count = 500 } };
            Infos.SetValue(GMActivePublishLogic.Instance, new List<GMActivityInfo> { info });

            GMActivePublishLogic.Instance.OpenAwardBag(4);
            // The button exists only once the bag's UI has loaded, so the click waits for it to
            // appear.
            ClientLoginTests.RunUntil(() => GameObject.Find(Bag + "ReceiveButton") != null);
            UICamera.Click(GameObject.Find(Bag + "ReceiveButton"));

            Assert.Equal(4, MatchRoomTests.Read<CSGetGMActivityPrizeMsg>(server).ActivityId);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.AwardBag);
            // A few frames pass after the destroy before the activity list and bag are cleared.
            ClientLoginTests.Frames(5);
            Infos.SetValue(GMActivePublishLogic.Instance, null);
            AwardBagMgr.Instance.ClearAwardBag();
            if (network != null)
            {
                ActiveNetwork.SetValue(ActiveMgr.Instance, network);
            }
            MatchRoomTests.SignOut(listener);
        }
    }

    [Fact]
    public void TheAwardsOfAnActivityNotDoneAreListedWithoutAReceiveButton()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        try
        {
            // State 0 means not done, so the receive button must be absent.
            GMActivityInfo info = new GMActivityInfo { ActiviyId = 4, State = 0 };
            info.ItemPrizes = new List<ItemPrize> { new ItemPrize { ItemId = 61001, Count = 1 } };
            info.MoneyPrizes = new List<MoneyPrize> { new MoneyPrize { CurrencyType = 1, Count = 500 } };
            Infos.SetValue(GMActivePublishLogic.Instance, new List<GMActivityInfo> { info });

            GMActivePublishLogic.Instance.OpenAwardBag(4);
            Player.Scene.Run(30);

            // The expected text is built from the loaded table's name for item 61001. The item
            // prize sits in row 0, before the money prize in row 1, and StartsWith allows any text
            // after " X1".
            string red = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(61001).SzName + " X1";
            Assert.StartsWith(red, GameObject.Find(Bag + "ItemPanel/Grid/0/AwardLabel").GetComponent<UILabel>().text);
            Assert.EndsWith(" X500", GameObject.Find(Bag + "ItemPanel/Grid/1/AwardLabel").GetComponent<UILabel>().text);
            Assert.Null(GameObject.Find(Bag + "ReceiveButton"));
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.AwardBag);
            Player.Scene.Run(5);
            Infos.SetValue(GMActivePublishLogic.Instance, null);
            AwardBagMgr.Instance.ClearAwardBag();
            DanceScene.Clear();
        }
    }

    // A prize whose item the tables lack (a table older than the server's activity) still opens the bag, with the
    // other prizes listed.
    [Fact]
    public void APrizeItemTheTablesLackStillOpensTheAwards()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        try
        {
            GMActivityInfo info = new GMActivityInfo { ActiviyId = 4, State = 0 };
            // Item 69999 is not in the tables. The money prize still lands in row 1, as in the
            // previous test, so the bag was opened and filled despite the unknown item.
            info.ItemPrizes = new List<ItemPrize> { new ItemPrize { ItemId = 69999, Count = 1 } };
            info.MoneyPrizes = new List<MoneyPrize> { new MoneyPrize { CurrencyType = 1, Count = 500 } };
            Infos.SetValue(GMActivePublishLogic.Instance, new List<GMActivityInfo> { info });

            GMActivePublishLogic.Instance.OpenAwardBag(4);
            Player.Scene.Run(30);

            Assert.EndsWith(" X500", GameObject.Find(Bag + "ItemPanel/Grid/1/AwardLabel").GetComponent<UILabel>().text);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.AwardBag);
            Player.Scene.Run(5);
            Infos.SetValue(GMActivePublishLogic.Instance, null);
            AwardBagMgr.Instance.ClearAwardBag();
            DanceScene.Clear();
        }
    }
}
