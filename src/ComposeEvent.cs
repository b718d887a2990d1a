/*
 * Handlers that fire compose events: return with no payload, accept with this component's
 * ComposeData, and prize exchange with its ComposeDetailData.
 */
using UnityEngine;

public class ComposeEvent : MonoBehaviour
{
    public ComposeData mComposeInfo;
    public ComposeDetailData mDetail;

    void ReturnCompose()
    {
        EventMgr.Instance.FireEvent(EEventType.Compose_Return, null);
    }

    void GetCompose()
    {
        EventMgr.Instance.FireEvent(EEventType.Compose_Accept, mComposeInfo);
    }

    void Exchange()
    {
        EventMgr.Instance.FireEvent(EEventType.Compose_ExchangePrize, mDetail);
    }
}
