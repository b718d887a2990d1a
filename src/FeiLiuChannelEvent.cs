/*
 * The FeiLiu channel's event component: feeds the shared login-button timer every frame and, once a
 * payment has started, polls the server for the paid order every 10 seconds for 15 minutes.
 */
using UnityEngine;

public class FeiLiuChannelEvent : MonoBehaviour
{
    void Update()
    {
        ChannelCommonControl.Instance.UpdateTimeer(Time.deltaTime);
    }

    public void TickPayOrder()
    {
        FeiLiuChannelLogic.Instance.m_TickTime += 10;
        FeiLiuChannelLogic.Instance.SendPayFinMessage();
        if (FeiLiuChannelLogic.Instance.m_TickTime >= 900)
        {
            CloseTick();
            FeiLiuChannelLogic.Instance.m_TickTime = 0;
            FeiLiuChannelLogic.Instance.m_pay = false;
        }
    }

    public void StartTick()
    {
        CloseTick();
        FeiLiuChannelLogic.Instance.m_TickTime = 0;
        InvokeRepeating("TickPayOrder", 0.0f, 10.0f);
    }

    public void CloseTick()
    {
        CancelInvoke();
    }
}
