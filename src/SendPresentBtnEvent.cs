/*
 * Button and toggle handlers for the send gift dialog that turn input into EventMgr events: count
 * steps of +1 and -1, a seven-day or forever duration choice, and closing through PresentSystem.
 */
using System;
using ZenmeTec;
using UnityEngine;

[AddComponentMenu("rrmusic/Present/SendPresentBtnEvent")]
public class SendPresentBtnEvent : MonoBehaviour
{
    private void OnIncPresentCount()
    {
        EventMgr.Instance.FireEvent(EEventType.Present_UpdateSendPresentCount, 1);
    }

    private void OnDecPresentCount()
    {
        EventMgr.Instance.FireEvent(EEventType.Present_UpdateSendPresentCount, -1);
    }

    /// <summary>
    /// Fires only when the toggle becomes checked. Unchecking the other toggle of the pair sends no
    /// second event.
    /// </summary>
    private void OnShopBuyTimeSeven(bool isChecked)
    {
        if (isChecked)
        {
            EventMgr.Instance.FireEvent(EEventType.Present_UpdateSendPresentCurrencyTimeType, EShopBuyTime.Seven);
        }
    }

    private void OnShopBuyTimeForever(bool isChecked)
    {
        if (isChecked)
        {
            EventMgr.Instance.FireEvent(EEventType.Present_UpdateSendPresentCurrencyTimeType, EShopBuyTime.Forever);
        }
    }

    private void OnInputChanged(System.Object obj)
    {
    }
    #region 内部函数

    private void OnClose()
    {
        // Destroys the send dialog and clears PresentSystem's shown character, page and lists.
        PresentSystem.Instance.CloseSendPresentUI();
    }

    #endregion 内部函数
}
