/*
 * Handles the button messages of the send-present window. The two buy-time buttons set the
 * window's buy duration to seven days or forever and refresh its item data. The send button asks
 * for confirmation for Mall presents and sends Wardrobe presents at once. Close destroys the
 * window. Every handler first fetches the window from the global dynamic UI and does nothing when
 * it is missing or inactive.
 */
using System;
using UnityEngine;

public class CommonSendPresentEvent : MonoBehaviour
{
    public CommonSendPresentEvent()
    {
    }

    void OnShopBuyTimeSeven()
    {
        GUICommonSendPresent ui = GlobalScriptInstanceMgr.Instance._DynamicUI.CommonSendPresentUI;
        if (ui == null || !ui.IsActive())
            return;

        ui.SetBuyTime(EShopBuyTime.Seven);
        ui.ChangeItemData(EShopBuyTime.Seven);
    }

    void OnShopBuyTimeForever()
    {
        GUICommonSendPresent ui = GlobalScriptInstanceMgr.Instance._DynamicUI.CommonSendPresentUI;
        if (ui == null || !ui.IsActive())
            return;

        ui.SetBuyTime(EShopBuyTime.Forever);
        ui.ChangeItemData(EShopBuyTime.Forever);
    }

    void OnSendBtnClick()
    {
        GUICommonSendPresent ui = GlobalScriptInstanceMgr.Instance._DynamicUI.CommonSendPresentUI;
        if (ui == null || !ui.IsActive())
            return;

        // The static s_Present picks the send path; without it nothing is sent.
        if (GUICommonSendPresent.s_Present == null)
            return;

        if (GUICommonSendPresent.s_Present.m_eType == GUICommonSendPresent.ESendPresentType.Mall)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.SEND_PRESENT_CONFIRM, OnSendConfirmCallBack, null);
        }
        else if (GUICommonSendPresent.s_Present.m_eType == GUICommonSendPresent.ESendPresentType.Wardrobe)
        {
            // Wardrobe sends pass no buy time, only the target, the present id, the count and the
            // description.
            Wardrobe.Instance.SendPresent(GUICommonSendPresent.s_Present.m_lTargetID, GUICommonSendPresent.s_Present.m_lPresentID, ui.Count, ui.Desc);
            PresentSystem.Instance.CloseSendPresentUI();
        }
    }

    void OnClose()
    {
        GUICommonSendPresent.Destory();
    }

    void OnSendConfirmCallBack(bool ok, object param)
    {
        // Declining the confirmation box sends nothing.
        if (ok == false)
            return;

        // The window is fetched and checked again because the confirmation box can be answered
        // after it has been closed.
        GUICommonSendPresent ui = GlobalScriptInstanceMgr.Instance._DynamicUI.CommonSendPresentUI;
        if (ui == null || !ui.IsActive())
            return;

        PresentSystem.PresentReciverInfo presentInfo = PresentSystem.Instance.presentReciverInfo;
        if (presentInfo == null)
            return;

        // The receiver and item come from PresentSystem, not from s_Present. The count, chosen buy
        // time and note come from the window.
        PresentSystem.Instance.SendPresent(presentInfo.charId, presentInfo.presentItem, ui.Count, ui.SelectBuyTime, ui.Desc);
        PresentSystem.Instance.CloseSendPresentUI();
    }
}
