/*
 * Shows the offline-score activity: a tip label and a claim button. Init refreshes the tip and
 * hides the button when the stored offline score is zero or less. RefreshTip picks one of three
 * messages based on whether the coupon can still be claimed and on the stored score, and fills in
 * the score and its converted amount.
 */
using UnityEngine;
using System;
using GUIDefines;

/// <summary>
/// GUIActiveOffline类
/// 关联UI：ActiveOffline
/// 功能说明:
/// 1.展现离线积分活动UI
/// </summary>
public class GUIActiveOffline : GUIBase
{
    #region 成员
    UILabel m_Tips = null;
    GameObject m_objGetAwardBtn = null;
    #endregion
    #region 成员方法
    public GUIActiveOffline()
    { 
        
    }

    //初始化UI层
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject )
        {
            return;
        }

        GameObject obj = GameObject.Find(m_strUIRoot + "/Tip");
        if (null != obj)
        {
            m_Tips = obj.GetComponent<UILabel>();
            RefreshTip();
        }
        m_objGetAwardBtn = GameObject.Find(m_strUIRoot + "/Button");
        int offlineScore = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE);
        
        // Nothing to claim, so the button is hidden; it stays as authored otherwise.
        if (offlineScore <= 0)
        {
            VisGetAwardBtn(false);
        }
    }
    public override void OnDestroyUI()
    {
        m_Tips = null;
    }
    public void VisGetAwardBtn(bool bVis)
    {
        if (null == m_objGetAwardBtn)
        {
            return;
        }

        m_objGetAwardBtn.SetActive(bVis);
    }
    //获得焦点
    public override void OnFocus(System.Object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }
    public void RefreshTip()
    {
        if (null == m_Tips)
        {
            return;
        }
        
        // Points per card from the base config. The conversion below uses integer division, so a
        // score of 250 at ratio 100 shows 2.
        int exchangeRate = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().offlinePoint.nPointToCardRatio;

        int offlineScore = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE);

        bool bCanGet = OfflineScoreLogic.Instance.CheckCanGetOfflineCoupon();
        string tip = string.Empty;
        // Claimable with score above 0 gives the formatted score tip. Claimable with no score
        // gives the "no offline score" text. Otherwise the "already claimed" text is shown.
        if (bCanGet)
        {
            if (offlineScore > 0)
            {
                tip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.OFFLINE_SCORE_TIP);

                if (!string.IsNullOrEmpty(tip))
                {
                    // The message is formatted only when its text is non-empty; its placeholders
                    // get the raw score and the converted amount.
                    tip = StringFormat.Format(tip, offlineScore.ToString(), (offlineScore / exchangeRate).ToString());
                }
            }
            else
            {
                tip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DONT_HAVE_OFFLINE_SCORE);
            }
        }
        else
        {
            tip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.HAS_GOT_OFFLINE_SCORE_AWARD);
        }
       
        m_Tips.text = tip;
    } 
    #endregion


}
