/*
 * The KuGou channel's event component: feeds the shared login-button timer every frame and, once a
 * payment has started, polls the server for the paid order every 10 seconds for 15 minutes.
 */
using UnityEngine;

public class KuGouChannelEvent : MonoBehaviour
{
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    public void TickPayOrder()
    {
        KuGouChannelLogic.Instance.m_TickTime += 10;
        KuGouChannelLogic.Instance.SendPayFinMessage();
        if (KuGouChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            KuGouChannelLogic.Instance.m_TickTime = 0;
            KuGouChannelLogic.Instance.Pay = false;
        }
    }

    public void StartTick()
    {
        CloseTick();
        KuGouChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }
}
