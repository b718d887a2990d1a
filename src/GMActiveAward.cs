/*
 * Keeps the GM prizes from the latest server push in arrival order and always acts on the head of
 * that list. RecvGMAward replaces the list and refreshes the main-screen icon. ClickGMIcon asks
 * AwardBagMgr for the head prize's details, and a successful claim result removes the head and
 * refreshes the icon again.
 */
using UnityEngine;
using System.Collections.Generic;

public class GMActiveAward
{
    private static readonly GMActiveAward s_Instance = new GMActiveAward();
    public static GMActiveAward Instance { get { return s_Instance; } }

    /// <summary>
    /// Copies Id, Param and PrizeType into a new PrizeFieldInfo owned by this wrapper.
    /// </summary>
    public class AwardData
    {
        public ZenmeTec.PrizeFieldInfo _data = new ZenmeTec.PrizeFieldInfo();
        public AwardData(long lId,long lParam,ZenmeTec.PrizeType eType)
        {
            _data.Id = lId;
            _data.Param = lParam;
            _data.PrizeType = eType;                      
        }
    }

    /// <summary>
    /// Index 0 is the prize that ClickGMIcon requests and that a successful result removes.
    /// </summary>
    private List<AwardData> m_lstAward = new List<AwardData>();

    public int GetGMAwardCount()
    {
        if (m_lstAward == null)
        {
            return 0;
        }

        return m_lstAward.Count;
    }

    /// <summary>
    /// A null or empty prize list is ignored, so earlier awards stay; any other push replaces the
    /// whole list.
    /// </summary>
    public void RecvGMAward(ZenmeTec.SCNewGMPrizesMsg msg)
    {
        if (msg == null || m_lstAward == null)
        {
            return;
        }
        if (msg.PrizeFieldInfos == null || msg.PrizeFieldInfos.Count <= 0)
        {
            return;
        }

        m_lstAward.Clear();
        for (int i = 0; i < msg.PrizeFieldInfos.Count; ++i)
        {
            AwardData data = new AwardData(msg.PrizeFieldInfos[i].Id,
                                     msg.PrizeFieldInfos[i].Param,
                                     msg.PrizeFieldInfos[i].PrizeType);
            m_lstAward.Add(data);
        }

        UpdateGMAwardIcon();
    }

    /// <summary>
    /// Only touches the main UI while it exists and is shown.
    /// </summary>
    private void UpdateGMAwardIcon()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.UpdateGMActiveAward();
        }
    }

    /// <summary>
    /// With no awards, or a missing head entry, nothing is sent.
    /// </summary>
    public void ClickGMIcon()
    {
        if (m_lstAward == null || m_lstAward.Count < 1 || m_lstAward[0] == null || m_lstAward[0]._data == null)
        {
            return;
        }

        AwardBagMgr.Instance.SendMsg_UserPrizeInfos(m_lstAward[0]._data.PrizeType,
            m_lstAward[0]._data.Id, m_lstAward[0]._data.Param);
    }

    public void GMCallback(ZenmeTec.CSGetGMPrizeMsg param)
    {
        if (param == null)
        {
            return;
        }

        AwardBagMgr.Instance.SendMsg_GetGMAward(param);
    }

    /// <summary>
    /// Success drops the head prize, with a tip, and refreshes the icon; failure keeps the list
    /// unchanged and only shows the failure tip.
    /// </summary>
    public void RecvGMAwardResult(bool bScuess)
    {
        if (bScuess)
        {
            if (m_lstAward != null && m_lstAward.Count > 0)
            {
                m_lstAward.RemoveAt(0);
            }
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.AWARD_GM_SCUESS,1.5f);
            UpdateGMAwardIcon();
        }
        else
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.AWARD_GM_FAILED,1.5f);
        }
    }
    
}
