/*
 * The KKKWan channel's event component: feeds the shared login-button timer every frame and, once a
 * payment has started, polls the server for the paid order every 10 seconds for 15 minutes.
 */
using UnityEngine;

public class KKKWanChannelEvent : MonoBehaviour
{
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    public void TickPayOrder()
    {
        KKKWanChannelLogic.Instance.m_TickTime += 10;
        KKKWanChannelLogic.Instance.SendPayFinMessage();
        if (KKKWanChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            KKKWanChannelLogic.Instance.m_TickTime = 0;
            KKKWanChannelLogic.Instance.Pay = false;
        }
    }

    public void StartTick()
    {
        CloseTick();
        KKKWanChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }
}
