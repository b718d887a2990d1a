/*
 * Maps gift box buttons to actions: use and close go straight to GiftBoxMgr, while previous and
 * next fire a direction event that GUIGiftBox turns into a one-cell list move.
 */
using UnityEngine;

public class GiftBoxUIEvent : MonoBehaviour
{
    void OnUse()
    {
        GiftBoxMgr.Instance.UseCurrItem();
    }

    void OnClose()
    {
        GiftBoxMgr.Instance.CloseGiftBoxUI();
    }

    void OnPrevAward()
    {
        EventMgr.Instance.FireEvent(EEventType.GiftBox_OnGiftBoxAwardDir, true);
    }

    void OnNextAward()
    {
        EventMgr.Instance.FireEvent(EEventType.GiftBox_OnGiftBoxAwardDir, false);
    }

}
