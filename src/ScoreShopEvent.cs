/*
 * Button handlers for the points mall UI. Each handler except OnCloseOrderInfo only fires its
 * EventMgr event, so listeners elsewhere do the work; OnCloseOrderInfo does nothing.
 */
using UnityEngine;


public class ScoreShopEvent : MonoBehaviour {

    void OnBindMail()
    {
        EventMgr.Instance.FireEvent(EEventType.ScoreMall_SureBindMail);

    }

    void OnGetCode()
    {
        EventMgr.Instance.FireEvent(EEventType.ScoreMall_MailGetCode);
    }

    void OnExchange()
    {
        EventMgr.Instance.FireEvent(EEventType.ScoreMall_ExchangeItem);
    }

    void OnModify()
    {
        EventMgr.Instance.FireEvent(EEventType.ScoreMall_ModifyMail);
    }

    void OnGetExchangeCode()
    {
        EventMgr.Instance.FireEvent(EEventType.ScoreMall_GetItemCode);
    }

    void OnCloseOrderInfo()
    { 

    }
}
