using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ActivityNoticeJobTests
{
    // The notice's box, ticked, is kept when the notice closes, so that the next lobby opens the day's sign-in instead of it.
    // The notice opens over the lobby (which replaces the screens open before it) with its box unticked, as on a new install.
    [Fact]
    public void TickingTheNoticesBoxKeepsTheNoticeFromOpeningAgain()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            MatchRoomTests.SignIn(listener, true);
            RelationsJobTests.ToLobby();
            NoticeLogic.Instance.Switch = true;
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ACTIVE_NOTICE, GUIBase.EUIShowType.PopChild);
            const string Box = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/ActiveNotice(Clone)/Main/Checkbox";
            ClientLoginTests.RunUntil(() => GameObject.Find(Box) != null);
            ClientLoginTests.Frames(5);

            UICamera.Click(GameObject.Find(Box));
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ACTIVE_NOTICE);
            ClientLoginTests.Frames(5);
            Assert.Equal("False", ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_ACTIVE_NOTICE_SWITCH));
        }
        finally
        {
            NoticeLogic.Instance.Switch = true;
            NoticeLogic.Instance.SaveSwitch();
            MatchRoomTests.SignOut(listener);
        }
    }
}
