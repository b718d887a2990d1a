/*
 * Turns saved offline score into coupons, allowing a claim only when the saved claim date is
 * before today. SendOfflineCoupon checks the saved score and claim date before sending the
 * request. RecvOfflineCoupon then zeroes the score, saves today's date, shows the coupon amount
 * and hides the claim icon and button. Score and claim date are kept in ConfigDB.
 */
using Thrift.Protocol;
using System;
using UnityEngine;
using ZenmeTec;

public class OfflineScoreLogic
{
    #region 构造函数
    public OfflineScoreLogic()
    { }
    #endregion

    private static readonly OfflineScoreLogic g_Instance = new OfflineScoreLogic();
    public static OfflineScoreLogic Instance
    {
        get { return OfflineScoreLogic.g_Instance; }
    }

    /// <summary>
    /// Returns true when there is no saved date, the saved date is in another year, or it is an
    /// earlier day of this year. It returns false for today or a later day this year. Example:
    /// saved day 40 and today day 41 gives true. DateTime.Parse throws if the stored text is not a
    /// date.
    /// </summary>
    public bool CheckCanGetOfflineCoupon()
    {
        //如果当天没领过三个点就可以领
        bool bCanGet = false;
        string strAwardTime = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEDATA_GET_OFFLINE_SCORE_AWARD_TIME);
        if (!string.IsNullOrEmpty(strAwardTime))
        {
            DateTime awardTime = DateTime.Parse(strAwardTime);
            if (awardTime.Year == DateTime.Now.Year)
            {
                if (awardTime.DayOfYear < DateTime.Now.DayOfYear)
                {
                    bCanGet = true;
                }
            }
            else
            {
                bCanGet = true;
            }
        }
        else
        {
            bCanGet = true;
        }

        return bCanGet;
    }
    #region 发送消息
    public void SendOfflineCoupon()
    {
        // The score is not cleared here; it is zeroed only when the result arrives.
        int nOfflineSocre = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE);

        if (nOfflineSocre <= 0)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DONT_HAVE_OFFLINE_SCORE, 2f);
            return;
        }

        if (!this.CheckCanGetOfflineCoupon())
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.HAS_GOT_OFFLINE_SCORE_AWARD, 2f);
            return;
        }
        CSGetOfflineCouponMsg Msg = new CSGetOfflineCouponMsg();
        Msg.Score = nOfflineSocre;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }

    public void RecvOfflineCoupon(TBase Msg)
    {
        if (Msg == null)
        {
            return;
        }
        // The cast throws if Msg is any other message type.
        SCGetOfflineCouponResultMsg Result = (SCGetOfflineCouponResultMsg)Msg;

        ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE, 0);

        // Saves only the date part as short date text, which CheckCanGetOfflineCoupon reads back
        // with DateTime.Parse; both use the current culture.
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_SAVEDATA_GET_OFFLINE_SCORE_AWARD_TIME, DateTime.Now.Date.ToShortDateString());

        MessageTxt pMsgTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.GET_OFFLINE_SCORE_AWARD_SUCC);
        if (pMsgTxt != null)
        {
            string szMessage = pMsgTxt.SzMessage;
            if (!string.IsNullOrEmpty(szMessage))
            {
                // The coupon amount fills the message template.
                szMessage = StringFormat.Format(szMessage, Result.Coupon.ToString());

                MessageBox.Instance.CreateTipBox(szMessage, pMsgTxt);
            }
        }

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveOfflineUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveOfflineUI.RefreshTip();
        }
        //隐藏游戏主页面挑战离线获取金币图标
        ActiveMgr.Instance.SetShowActiveIcon(ActiveTitle.EActiveTitle_Athletics, EActiveID.Offline, false, string.Empty);

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveOfflineUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveOfflineUI.VisGetAwardBtn(false);
        }
    }
    #endregion
}
