/*
 * Builds the feedback message from the feedback UI's text fields and sends it. It shows a tip on
 * the server's reply and opens the configured awards page.
 */
using UnityEngine;
using Thrift.Protocol;
using ZenmeTec;

public class ActiveFeedbackLogic
{
    private static readonly ActiveFeedbackLogic g_Instance = new ActiveFeedbackLogic();
    public static ActiveFeedbackLogic Instance { get { return g_Instance; } }

    /// <summary>
    /// Does nothing without the dynamic UI, the feedback UI or the network object. Empty feedback
    /// content shows an error tip and sends nothing, while mobile and email may be empty. All three
    /// fields are cleared right after the send call, before any reply arrives.
    /// </summary>
    public void SendFeedbackMsg()
    {        
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI 
            || GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI == null 
            || null == GlobalScriptInstanceMgr.Instance._NetWork)
        {
            return;
        }

        if (string.IsNullOrEmpty(GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.FeedBackContent))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACTIVE_FEEDBACK_ERROR);
            return;
        }

        ZenmeTec.CSSendFeedBackMsg msg = new ZenmeTec.CSSendFeedBackMsg();
        msg.Mobile = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.MobileContent;
        msg.Email = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.EmailContent;
        msg.Content = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.FeedBackContent;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.FeedBackContent = string.Empty;
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.EmailContent = string.Empty;
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveFeedBackUI.MobileContent = string.Empty;
    }

    /// <summary>
    /// Any non-null reply shows the success tip; the message contents are not read.
    /// </summary>
    public void RecvFeedbackMsg( TBase Msg )
    {
        if (null == Msg)
        {
            return;
        }

        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FEED_BACK_SUCC);
    }

    /// <summary>
    /// An empty or null CheckAwardsURL makes this a no-op; otherwise Application.OpenURL opens it.
    /// </summary>
    public void CheckAwards()
    {
        if (string.IsNullOrEmpty(ConfigUpdate.Instance.CheckAwardsURL))
        {
            return;
        }

		Application.OpenURL(ConfigUpdate.Instance.CheckAwardsURL);   
    }
}
