using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class BusinessCardJobTests
{
    // A card shown over the other screens (as from a ranking's detail) opens the empty screen as it closes; that screen
    // goes at once, so the next screen asked for comes up without waiting for the screen queue's time-out.
    [Fact]
    public void ClosingACardShownOverTheScreensLeavesTheScreenQueueFree()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
            BusinessCardInfo card = new BusinessCardInfo();
            card.CharId = 8;
            card.Name = "Other";
            BusinessCardMgr.Instance.ShowBusinessCard(card, true);
            ClientLoginTests.RunUntil(() => ui.IsUICreated(GUIDefines.UI_ASSET_ID.BusinessCard));

            BusinessCardMgr.Instance.CloseUI();
            ui.CreateUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS, GUIBase.EUIShowType.PopMain);
            ClientLoginTests.RunUntil(() => ui.IsUICreated(GUIDefines.UI_ASSET_ID.SYSSETTINGS) && !ui.IsUICreated(GUIDefines.UI_ASSET_ID.Empty));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // The card's avatar listens for the player's looks while the card is up; closing the card takes it off the event.
    [Fact]
    public void ClosingACardTakesItsAvatarOffTheLooksEvent()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
            IDictionary handlers = (IDictionary)typeof(EventMgr).GetField("m_mapHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EventMgr.Instance);
            Func<List<HandleEvent>> avatars = () => handlers.Contains(EEventType.UpdatePlayerAspect)
                ? ((List<HandleEvent>)handlers[EEventType.UpdatePlayerAspect]).Where(h => h.Target is PlayerAvatarBodyCtrl).ToList() : new List<HandleEvent>();
            List<HandleEvent> before = avatars();
            BusinessCardInfo card = new BusinessCardInfo();
            card.CharId = 8;
            card.Name = "Other";
            BusinessCardMgr.Instance.ShowBusinessCard(card, true);
            ClientLoginTests.RunUntil(() => ui.IsUICreated(GUIDefines.UI_ASSET_ID.BusinessCard) && avatars().Count > before.Count);
            List<HandleEvent> onCard = avatars().Except(before).ToList();

            BusinessCardMgr.Instance.CloseUI();
            ClientLoginTests.RunUntil(() => !ui.IsUICreated(GUIDefines.UI_ASSET_ID.BusinessCard));
            ClientLoginTests.Frames(2);
            Assert.Empty(avatars().Intersect(onCard));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // Saving the edited card sends only what changed; the server's OK puts it on the player's own card, and new mood
    // words ask for the card again.
    [Fact]
    public void SavedCardFieldsGoToTheServerAndItsOkPutsThemOnTheOwnCard()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ControlPlayer player = PlayerChatTests.SignIn(listener);
            PlayerChatTests.Drain();
            BusinessCardMgr.Instance.SendSaveBusinessCardInfoMsg(null, null, 255, "Dancing all day", null, 172, int.MaxValue, true, short.MaxValue);
            CSSaveBusinessCardInfoMsg save = PlayerChatTests.Expect<CSSaveBusinessCardInfoMsg>();
            Assert.Equal(172, save.Info.Height);
            Assert.Equal("Dancing all day", save.Info.MoodMessage);
            Assert.False(save.Info.__isset.weight);

            PlayerChatTests.Receive(SCMessageType.SC_SAVE_BUSINESS_CARD_INFO_OK_MSG, new SCSaveBusinessCardInfoOKMsg(), () => player.selfBusinessCardInfo.Height == 172);
            Assert.Equal("Dancing all day", player.selfBusinessCardInfo.MoodMessage);
            Assert.Equal(7, PlayerChatTests.Expect<CSShowBusinessCardInfoMsg>().FriendCharId);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
