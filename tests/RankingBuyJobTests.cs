using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The Lovers board's detail: buying what a lover wears.
public class RankingBuyJobTests
{
    const string PlayArea = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/RankingDetailDouble(Clone)/Main/PlayArea/";

    // A lover of the viewer's sex whose card shows goods the viewer lacks gets a buy button, whose click asks the
    // mall for those goods (the cart then opens on the answer).
    [Fact]
    public void LoverWearingGoodsTheViewerLacksShowsBuyThatAsksTheMallForThem()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ControlPlayer me = PlayerChatTests.SignIn(listener);
            RelationsJobTests.ToLobby();
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.RankingDetailDouble, GUIBase.EUIShowType.PopMain);
            ClientLoginTests.RunUntil(() => GameObject.Find(PlayArea + "CardButton1") != null);
            GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailDouble.detailCharId1 = 81;
            PlayerChatTests.Drain();

            BusinessCardInfo card = new BusinessCardInfo { CharId = 81, Name = "Jo", Sex = me.PlayerSex };
            card.AvatarList = new List<AvatarInfo> { new AvatarInfo { TemplateId = 10201 } };
            PlayerChatTests.Receive(SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG, new SCShowBusinessCardInfoResultMsg { CardInfo = card },
                () => GameObject.Find(PlayArea + "BuyButton1") != null);
            UICamera.Click(GameObject.Find(PlayArea + "BuyButton1"));

            Assert.Equal(new List<int> { 10201 }, PlayerChatTests.Expect<CSQueryMallByIdsMsg>().ItemIds);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.RankingDetailDouble);
            PlayerChatTests.SignOut(listener);
        }
    }
}
