/*
 * The PP channel's event component: feeds the shared login-button timer every frame and, once a
 * payment has started, polls the server for the paid order every 10 seconds for 15 minutes.
 */
using UnityEngine;

public class PPChannelEvent : MonoBehaviour
{
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    public void TickPayOrder()
    {
        PPChannelLogic.Instance.m_TickTime += 10;
        PPChannelLogic.Instance.SendPayFinMessage();
        if (PPChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            PPChannelLogic.Instance.m_TickTime = 0;
            PPChannelLogic.Instance.m_bPPPay = false;
        }
    }

    public void StartTick()
    {
        CloseTick();
        PPChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }
}
