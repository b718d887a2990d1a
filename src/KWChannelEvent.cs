/*
 * The KW channel's event component: feeds the shared login-button timer every frame and, once a
 * payment has started, polls the server for the paid order every 10 seconds for 15 minutes.
 */
using UnityEngine;

public class KWChannelEvent : MonoBehaviour
{
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    public void TickPayOrder()
    {
        KWChannelLogic.Instance.m_TickTime += 10;
        KWChannelLogic.Instance.SendPayFinMessage();
        if (KWChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            KWChannelLogic.Instance.m_TickTime = 0;
            KWChannelLogic.Instance.bKWPay = false;
        }
    }

    public void StartTick()
    {
        CloseTick();
        KWChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }
}
