using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// The key code's Paste: in the activity menu's key code page, Paste puts the text copied elsewhere
// into the code that Use sends.
public class KeyCodePasteJobTests
{
    // ActiveMgr reads the activity table once, when first used: the test's menu title lists the key code page alone.
    static readonly FieldInfo Actives = typeof(ActiveMgr).GetField("m_lstActive", BindingFlags.NonPublic | BindingFlags.Instance);

    [Fact]
    public void PastePutsTheCopiedTextIntoTheKeyCode()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int exchange = (int)ActiveTitle.EActiveTitle_Exchange;
        TestDataLoader.Install().ParseThriftBaseActive(TestDataLoader.Bytes(new BaseActiveArray { VBaseActive = new List<BaseActive>() }));
        List<BaseActive>[] actives = (List<BaseActive>[])Actives.GetValue(ActiveMgr.Instance);
        TestDataLoader.Remove();
        List<BaseActive> saved = actives[exchange];
        try
        {
            MatchRoomTests.SignIn(listener);
            actives[exchange] = new List<BaseActive>
            {
                new BaseActive { NId = 7, EActiveTitle = ActiveTitle.EActiveTitle_Exchange, BSwitch = true, NUiId = (int)GUIDefines.UI_ASSET_ID.ReceiveActCodeUI }
            };
            ActiveMgr.Instance.OpenActiveMenuUI(ActiveTitle.EActiveTitle_Exchange);
            const string Paste = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/ActiveMenu(Clone)/Active/Grid/ActiveItem(Clone)/ReceiveActCodeUI(Clone)/Main/PasteButton";
            ClientLoginTests.RunUntil(() => GameObject.Find(Paste) != null);

            GUIUtility.systemCopyBuffer = "FRUIT";
            UICamera.Click(GameObject.Find(Paste));

            Assert.Equal("FRUIT", GlobalScriptInstanceMgr.Instance._DynamicUI.ReceiveActCodeUI.CodeText);
        }
        finally
        {
            GUIUtility.systemCopyBuffer = "";
            ActiveMgr.Instance.ShowActiveTitle = ActiveTitle.EActiveTitle_Max;
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            Player.Scene.Run(5);
            actives[exchange] = saved;
            MatchRoomTests.SignOut(listener);
        }
    }

    // A menu title of two activities shows each in a page of its own (the menu's grid item made for it).
    [Fact]
    public void EachActivityOfATitleHasAPageOfItsOwn()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int exchange = (int)ActiveTitle.EActiveTitle_Exchange;
        TestDataLoader.Install().ParseThriftBaseActive(TestDataLoader.Bytes(new BaseActiveArray { VBaseActive = new List<BaseActive>() }));
        List<BaseActive>[] actives = (List<BaseActive>[])Actives.GetValue(ActiveMgr.Instance);
        TestDataLoader.Remove();
        List<BaseActive> saved = actives[exchange];
        try
        {
            MatchRoomTests.SignIn(listener);
            actives[exchange] = new List<BaseActive>
            {
                new BaseActive { NId = 7, EActiveTitle = ActiveTitle.EActiveTitle_Exchange, BSwitch = true, NUiId = (int)GUIDefines.UI_ASSET_ID.ReceiveActCodeUI },
                new BaseActive { NId = 8, EActiveTitle = ActiveTitle.EActiveTitle_Exchange, BSwitch = true, NUiId = (int)GUIDefines.UI_ASSET_ID.Activity_Key }
            };
            ActiveMgr.Instance.ShowActiveTitle = ActiveTitle.EActiveTitle_Max;
            ActiveMgr.Instance.OpenActiveMenuUI(ActiveTitle.EActiveTitle_Exchange);
            const string Grid = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/ActiveMenu(Clone)/Active/Grid";
            ClientLoginTests.RunUntil(() => GameObject.Find(Grid + "/ActiveItem(Clone)/ReceiveActCodeUI(Clone)") != null
                && GameObject.Find(Grid + "/ActiveItem(Clone)/ActivityKey(Clone)") != null);

            Transform grid = GameObject.Find(Grid).transform;
            Assert.Equal(2, grid.childCount);
            Assert.Equal(1, grid.GetChild(0).childCount);
            Assert.Equal(1, grid.GetChild(1).childCount);
        }
        finally
        {
            ActiveMgr.Instance.ShowActiveTitle = ActiveTitle.EActiveTitle_Max;
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            Player.Scene.Run(5);
            actives[exchange] = saved;
            MatchRoomTests.SignOut(listener);
        }
    }
}
