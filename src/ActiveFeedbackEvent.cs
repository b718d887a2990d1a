/*
 * Limits feedback sends to one per three seconds of real time. A send closes the gate, and Update
 * reopens it once the delay has passed.
 */
using UnityEngine;

public class ActiveFeedbackEvent : MonoBehaviour
{
    /// <summary>
    /// Measured against Time.realtimeSinceStartup, so the wait is unaffected by Time.timeScale.
    /// </summary>
    private const float fSendDelay = 3.0f;
    private float fSendTime = 0.0f;

    //是否 能发送消息
    private bool bCanSendMsg = true;

    private void OnSendFeedbackMsg()
    {
        if (bCanSendMsg)
        {
            bCanSendMsg = false;
            fSendTime = Time.realtimeSinceStartup;
            ActiveFeedbackLogic.Instance.SendFeedbackMsg();
        }
    }

    /// <summary>
    /// The submitted text is ignored; submit goes through the same throttle as the button.
    /// </summary>
    private void OnSubmitSendFeedbackMsg(string text)
    {
        OnSendFeedbackMsg();
    }

    private void OnCheckAwards()
    {
        ActiveFeedbackLogic.Instance.CheckAwards();
    }

    private void Update()
    {
        // Reopens sending once more than fSendDelay seconds have passed since the last accepted
        // send.
        if (!bCanSendMsg && fSendTime + fSendDelay < Time.realtimeSinceStartup)
        {
            bCanSendMsg = true;
            fSendTime = Time.realtimeSinceStartup;
        }
    }
}
