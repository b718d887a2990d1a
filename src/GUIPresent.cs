/*
 * Drives the present window, which has three pages: received gifts, sent detail and sent
 * statistics. On init it caches its sprites and panels, hides every panel and subscribes to
 * Present_ShowRecvPresentList. It then asks PresentSystem to request data, so the first page
 * appears only once that event fires. Each event restyles the tab buttons, picks the title sprite
 * and shows the matching panel. The subscription is removed in OnDestroyUI.
 */
using UnityEngine;
using ZenmeTec;

public class GUIPresent : GUIBase
{
    UISprite spTitle;
    GameObject objButtonSend;       //送出赠品  按钮
    GameObject objButtonSendStat;   //送出赠品统计  按钮
    UISprite spMyRecvBtnFront;
    UISprite spMyRecvBtnBack;
    UISprite spMySendBtnFront;
    UISprite spMySendBtnBack;
    UISprite spMySendStatBtnFront;
    UISprite spMySendStatBtnBack;

    PresentSendListPanel presentSendListPanel;
    PresentRecvListPanel presentRecvListPanel;
    PresentSendDetailListPanel presentSendDetailListPanel;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        spTitle = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/Label");
        objButtonSend = m_UIObject.FindChild("Main/TopButton/ButtonPanel/ButtonSend");
        objButtonSendStat = m_UIObject.FindChild("Main/TopButton/ButtonPanel/ButtonSendStat");
        spMyRecvBtnFront = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/ButtonPanel/ButtonRecv/Front");
        spMyRecvBtnBack = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/ButtonPanel/ButtonRecv/Background");
        spMySendBtnFront = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/ButtonPanel/ButtonSend/Front");
        spMySendBtnBack = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/ButtonPanel/ButtonSend/Background");
        spMySendStatBtnFront = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/ButtonPanel/ButtonSendStat/Front");
        spMySendStatBtnBack = m_UIObject.FindChildComponent<UISprite>("Main/TopButton/ButtonPanel/ButtonSendStat/Background");

        presentSendListPanel = m_UIObject.FindChildComponent<PresentSendListPanel>("Main/SendPresent");
        presentRecvListPanel = m_UIObject.FindChildComponent<PresentRecvListPanel>("Main/RecvPresent");
        presentSendDetailListPanel = m_UIObject.FindChildComponent<PresentSendDetailListPanel>("Main/SendDetailPresent");

        // The received and sent-detail panels share one drag background; the send list panel is
        // not given it.
        UIDragPanelContents uiDragPanelContents = m_UIObject.FindChildComponent<UIDragPanelContents>("Main/Back/FrameSliceBack");
        presentRecvListPanel.DragBack = uiDragPanelContents;
        presentSendDetailListPanel.DragBack = uiDragPanelContents;

        // All panels start hidden, so nothing shows until the first page event arrives.
        presentSendListPanel.Visible = false;
        presentRecvListPanel.Visible = false;
        presentSendDetailListPanel.Visible = false;


        EventMgr.Instance.RegisterEvent(EEventType.Present_ShowRecvPresentList, OnShowRecvPresentList);

        //打开界面的时候   请求数据
        PresentSystem.Instance.OnPresentUIInit();
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Present_ShowRecvPresentList, OnShowRecvPresentList);
    }



    /// <summary>
    /// param must be a boxed EPresentUIPage, or the cast throws. Gift maps to the receive tab,
    /// DonateDetail to the send tab and Donate to the send-statistics tab. The active tab gets a
    /// white font and the ButtonBack_1 background; the others get grey (175,175,175) and
    /// ButtonBack_2.
    /// </summary>
    void OnShowRecvPresentList(System.Object param)
    {
        EPresentUIPage eUIPageType = (EPresentUIPage)param;
        bool selfUI = PresentSystem.Instance.isSelf;
        Color activeColor = Color.white;
        Color defaultColor = new Color32(175, 175, 175, 255);
        string sprActiveSliceName = "ButtonBack_1";
        string sprDefaultSliceName = "ButtonBack_2";
        // When viewing another player, the receive tab shows the "his present" font instead.
        spMyRecvBtnFront.spriteName = selfUI ? "ReceiveFont" : "HisPresentFont";
        spMyRecvBtnFront.color = (eUIPageType == EPresentUIPage.Gift ? activeColor : defaultColor);
        spMyRecvBtnFront.MakePixelPerfect();
        spMyRecvBtnBack.spriteName = (eUIPageType == EPresentUIPage.Gift ? sprActiveSliceName : sprDefaultSliceName);

        // The two send tabs are only restyled for the player's own view; for other players they
        // are hidden just below, so their look does not matter.
        if (selfUI)
        {
            spMySendBtnFront.spriteName = selfUI ? "GiveFont" : "HisGiveFont";
            spMySendBtnFront.color = (eUIPageType == EPresentUIPage.DonateDetail ? activeColor : defaultColor);
            spMySendBtnFront.MakePixelPerfect();
            spMySendBtnBack.spriteName = (eUIPageType == EPresentUIPage.DonateDetail ? sprActiveSliceName : sprDefaultSliceName);
            spMySendStatBtnFront.color = (eUIPageType == EPresentUIPage.Donate ? activeColor : defaultColor);
            spMySendStatBtnBack.spriteName = (eUIPageType == EPresentUIPage.Donate ? sprActiveSliceName : sprDefaultSliceName);
        }

        objButtonSend.SetActive(PresentSystem.Instance.isSelf);
        objButtonSendStat.SetActive(PresentSystem.Instance.isSelf);

        // A page value outside the three handled ones leaves the title sprite name empty.
        string strTitle = string.Empty;
        if (eUIPageType == EPresentUIPage.Gift)
        {
            strTitle = selfUI ? ("Label2") : ("Label2");
        }
        else if (eUIPageType == EPresentUIPage.DonateDetail)
        {
            strTitle = selfUI ? ("Label3") : ("Label8");
        }
        else if (eUIPageType == EPresentUIPage.Donate)
        {
            strTitle = selfUI ? ("Label3") : ("Label8");
        }
        spTitle.spriteName = strTitle;

        // At most one panel is visible; an unhandled page hides all three.
        presentSendListPanel.Visible = (eUIPageType == EPresentUIPage.Donate);
        presentRecvListPanel.Visible = (eUIPageType == EPresentUIPage.Gift);
        presentSendDetailListPanel.Visible = (eUIPageType == EPresentUIPage.DonateDetail);

    }


    /// <summary>
    /// The shared chat widget is shown only while the chat UI itself is not open, so the two never
    /// appear together.
    /// </summary>
    public override void OnFocus(object obj)
    {
        if(m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
            PublicUIMgr.Instance.ShowChatWidget = false;
        else
            PublicUIMgr.Instance.ShowChatWidget = true;
    }
}
