/*
 * Holds the collect-exchange activity received from the server and drives its exchange panel
 * through one eagerly created instance. Send_GetCollectExchangeInfoMsg requests the data, and
 * Recv_GetCollectExchangeInfoMsg stores it and picks a prize entry through InitActive and
 * SwitchActive. SwitchActive fires Refresh_AcitveExchange with that entry. OpenExchangeInputUI
 * sets ExchangeCountMax, which IncExchangeCount and Exchange check the typed count against.
 * Exchange sends the prize request, and the result message writes the server's counts back into
 * the stored entry and refreshes the panel. Most UI-facing methods do nothing unless
 * ActiveExchangeUI exists and is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class ActiveExchangeMgr
{
    private static readonly ActiveExchangeMgr s_Instance = new ActiveExchangeMgr();
    public static ActiveExchangeMgr Instance { get { return s_Instance; } }

    /// <summary>
    /// Last activity payload from Recv_GetCollectExchangeInfoMsg; it is null before the first reply
    /// and after ClearData, and every lookup then finds no entry.
    /// </summary>
    private ZenmeTec.CollectExchangeInfo m_ExchangeData;
    public ZenmeTec.CollectExchangeInfo ExchangeData
    {
        get { return m_ExchangeData; }
        set { m_ExchangeData = value; }
    }

    /// <summary>
    /// Index of the selected prize entry, matched against CardExchangePrizeInfo.Index; InitActive
    /// also treats 0 as "nothing found".
    /// </summary>
    private byte m_bCurrId = 0;
    public byte CurrId
    {
        get { return m_bCurrId; }
        set { m_bCurrId = value; }
    }

    /// <summary>
    /// Largest count the player may enter, recomputed only in OpenExchangeInputUI; IncExchangeCount
    /// and Exchange both compare against this cached value.
    /// </summary>
    private int m_iMaxExchangeCount = 0;
    public int ExchangeCountMax
    {
        get { return m_iMaxExchangeCount; }
        set { m_iMaxExchangeCount = value; }
    }

    /// <summary>
    /// ExchangeCountMax is left as it was; it is refreshed on the next OpenExchangeInputUI call.
    /// </summary>
    public void ClearData()
    {
        ExchangeData = null;
        CurrId = 0;
    }

    /// <summary>
    /// Rebuilds the gift list, then selects the first non-null entry that CheckCanExchange accepts
    /// and falls back to the first entry's Index. The forced switch fires the refresh event even
    /// when CurrId already holds that index.
    /// </summary>
    private void InitActive()
    {
        if (ExchangeData == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.InitGiftLst();

        byte bID = 0;
        if (ExchangeData.PrizeList != null
            && ExchangeData.PrizeList.Count > 0)
        {
            for (int i = 0; i < ExchangeData.PrizeList.Count; i++)
            {
                if (ExchangeData.PrizeList[i] == null)
                {
                    continue;
                }

                if (CheckCanExchange(ExchangeData.PrizeList[i].Index))
                {
                    bID = ExchangeData.PrizeList[i].Index;
                    break;
                }
            }
            //未找到默认为第一个
            if (bID == 0
                && ExchangeData.PrizeList[0] != null)
            {
                bID = ExchangeData.PrizeList[0].Index;
            }
        }

        // With a null or empty PrizeList bID stays 0, and SwitchActive returns early because
        // GetExchangeData then finds no entry.
        SwitchActive(bID, true);
    }

    /// <summary>
    /// bForce skips the "already selected" check. An index with no matching entry is ignored, so
    /// CurrId only ever holds an index that exists in the current data. The input group is closed
    /// before the refresh, so a count typed for the previous entry is not kept.
    /// </summary>
    public void SwitchActive(byte bId, bool bForce)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }

        if (!bForce && CurrId == bId)
        {
            return;
        }

        ZenmeTec.CardExchangePrizeInfo info = GetExchangeData(bId);
        if (info == null)
        {
            return;
        }

        CurrId = bId;
        //先关闭ExchangeCount
        CloseExchangeInputUI();
        //刷新数据显示
        EventMgr.Instance.FireEvent(EEventType.Refresh_AcitveExchange, info);
    }

    /// <summary>
    /// Linear search that returns the first non-null entry whose Index equals bId. It returns null
    /// when the data, the list or a match is missing.
    /// </summary>
    private ZenmeTec.CardExchangePrizeInfo GetExchangeData(short bId)
    {
        if (ExchangeData == null || ExchangeData.PrizeList == null)
        {
            return null;
        }

        for (int i = 0; i < ExchangeData.PrizeList.Count; i++)
        {
            ZenmeTec.CardExchangePrizeInfo info = ExchangeData.PrizeList[i];
            if (info == null || info.Index != bId)
            {
                continue;
            }

            return info;
        }

        return null;
    }

    /// <summary>
    /// Returns how many times the entry can be exchanged now. Each non-null card gives bag count
    /// divided by LimitCount, the smallest of these wins, and the result is capped by the uses left
    /// when ExchangeTotalCount is non-zero. Example: cards needing 2 and 3 with 7 and 10 in the bag
    /// give 3 and 3, so 3; with a total of 5 and 4 already exchanged, the cap cuts this to 1.
    /// </summary>
    private int GetCanExchangeCount(byte bId)
    {
        ZenmeTec.CardExchangePrizeInfo info = GetExchangeData(bId);
        if (info == null || (info.ExchangeTotalCount != 0 && info.ExchangedCount >= info.ExchangeTotalCount))
        {
            return 0;
        }

        int iExchangeCount = 0;
        List<ZenmeTec.CardItemInfo> lstCard = info.CardList;
        if (lstCard != null)
        {
            List<int> lstCanExchange = new List<int>();
            for (int i = 0; i < lstCard.Count; i++)
            {
                ZenmeTec.CardItemInfo CardInfo = lstCard[i];
                if (CardInfo == null)
                {
                    continue;
                }
                //拥有数量
                int iBagCount = Bag.Instance.GetItemCount(CardInfo.ItemId, false);
                //需要数量
                int iMin = CardInfo.LimitCount;
                int iCanExchange = 0;
                // A LimitCount of 0 or less avoids the division and records 0, which then becomes
                // the minimum and makes the whole result 0.
                if (iMin > 0)
                {
                    iCanExchange = iBagCount / iMin;
                }

                lstCanExchange.Add(iCanExchange);
            }

            if (lstCanExchange.Count > 0)
            {
                //取最小值
                lstCanExchange.Sort();
                iExchangeCount = lstCanExchange[0];
            }
        }

        // ExchangeTotalCount 0 means no cap. The entry check at the top already guarantees
        // ExchangedCount is below a non-zero total, so the remaining amount here is at least 1.
        if (info.ExchangeTotalCount != 0 && iExchangeCount > info.ExchangeTotalCount - info.ExchangedCount)
        {
            iExchangeCount = info.ExchangeTotalCount - info.ExchangedCount;
        }

        return iExchangeCount;
    }

    /// <summary>
    /// True when the entry is not used up, has at least one card, and every non-null card's
    /// LimitCount is no more than the owned count. A card list holding only nulls passes. A card
    /// with LimitCount 0 passes here, yet GetCanExchangeCount yields 0 for the same entry.
    /// </summary>
    public bool CheckCanExchange(byte bId)
    {
        ZenmeTec.CardExchangePrizeInfo info = GetExchangeData(bId);
        if (info == null || (info.ExchangeTotalCount != 0 && info.ExchangedCount >= info.ExchangeTotalCount))
        {
            return false;
        }

        List<ZenmeTec.CardItemInfo> lstCard = info.CardList;
        if (lstCard == null || lstCard.Count <= 0)
        {
            return false;
        }

        bool bIsCan = true;
        for (int i = 0; i < lstCard.Count; i++)
        {
            ZenmeTec.CardItemInfo CardInfo = lstCard[i];
            if (CardInfo == null)
            {
                continue;
            }

            if (CardInfo.LimitCount > Bag.Instance.GetPropItemCount(CardInfo.ItemId))
            {
                bIsCan = false;
                break;
            }            
        }

        return bIsCan;
    }

    /// <summary>
    /// ExchangeCountMax is computed for CurrId at the moment the panel opens. When it is below 1
    /// the input group stays hidden; otherwise the group is shown and the count starts at 1.
    /// </summary>
    public void OpenExchangeInputUI()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }
        ExchangeCountMax = GetCanExchangeCount(CurrId);
        if(ExchangeCountMax < 1)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ActiveExchangeGroup(true);

        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ExchangeCount = 1;
    }

    public void CloseExchangeInputUI()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ActiveExchangeGroup(false);
    }

    /// <summary>
    /// Checks the typed count against 1..ExchangeCountMax from the last OpenExchangeInputUI call
    /// before sending it for the current selection.
    /// </summary>
    public void Exchange()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }

        //判断当前输框值是否超过了最大值
        int iNum = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ExchangeCount;
        if (iNum < 1)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.EXCHANGE_NUM_MIN);
            return;
        }
        if (iNum > ExchangeCountMax)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.EXCHANGE_NUM_MAX);
            return;
        }

        Send_GetCollectExchangePrizeMsg(CurrId, iNum);
    }

    /// <summary>
    /// Steps the count up by one and clamps it at ExchangeCountMax with a tip. Example: count 5
    /// with max 5 becomes 6, is clamped back to 5, and the "max" tip shows.
    /// </summary>
    public void IncExchangeCount()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }

        int iNum = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ExchangeCount;
        iNum += 1;
        if (iNum > ExchangeCountMax)
        {
            iNum = ExchangeCountMax;
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.EXCHANGE_NUM_MAX);
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ExchangeCount = iNum;
    }

    /// <summary>
    /// Steps the count down and clamps it at 1 with a tip, so holding the button at 1 keeps showing
    /// the "min" tip.
    /// </summary>
    public void DecExchangeCount()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI == null
            || !GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.IsShow())
        {
            return;
        }

        int iNum = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ExchangeCount;
        iNum -= 1;
        if (iNum < 1)
        {
            iNum = 1;
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.EXCHANGE_NUM_MIN);
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveExchangeUI.ExchangeCount = iNum;
    }

    /// <summary>
    /// Sends nothing, and gives no tip, when the network object is missing or not connected.
    /// </summary>
    public void Send_GetCollectExchangeInfoMsg()
    {
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
        {
            return;
        }

        ZenmeTec.CSGetCollectExchangeInfoMsg msg = new ZenmeTec.CSGetCollectExchangeInfoMsg();
        msg.Type = ZenmeTec.GMActivityType.COLLECT_EXCHARNGE;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// The activity is stored even when the panel is hidden; InitActive then does nothing and the
    /// selection is made on a later call.
    /// </summary>
    public void Recv_GetCollectExchangeInfoMsg(ZenmeTec.SCCollectExcharngeActivityInfoMsg MsgData)
    {
        if (MsgData == null)
        {
            return;
        }

        ExchangeData = MsgData.Activity;
        InitActive();
    }

    /// <summary>
    /// The count is narrowed to short for the message; it is sent for entry bId without checking it
    /// against the stored data.
    /// </summary>
    public void Send_GetCollectExchangePrizeMsg(byte bId, int iCount)
    {
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
        {
            return;
        }

        ZenmeTec.CSGetCollectExchangePrizeMsg msg = new ZenmeTec.CSGetCollectExchangePrizeMsg();
        msg.Index = bId;
        msg.Count = (short)iCount;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// On success the server's exchanged and total counts replace the local ones, so later
    /// GetCanExchangeCount and CheckCanExchange calls see the new remaining uses. The panel is
    /// refreshed only when the confirmed entry is still selected. A tip shows in both cases.
    /// </summary>
    public void Recv_GetCollectExchangePrizeRltMsg(ZenmeTec.SCGetCollectExchangePrizeResultMsg MsgData)
    {
        if (MsgData == null)
        {
            return;
        }

        MESSAGE_ID msgid = MESSAGE_ID.NONE;
        if (MsgData.Result)
        {
            msgid = MESSAGE_ID.EXCHANGE_SUCC;
            ZenmeTec.CardExchangePrizeInfo info = GetExchangeData(MsgData.Index);
            if (info != null)
            {
                //更新次数
                info.ExchangedCount = MsgData.ExchangedCount;
                info.ExchangeTotalCount = MsgData.ExchangeTotalCount;
            }

            //刷新显示
            if (CurrId == MsgData.Index)
            {
                SwitchActive(CurrId, true);
            }
        }
        else
        {
            msgid = MESSAGE_ID.EXCHANGE_FAILD;
        }

        MessageBox.Instance.CreateTipIdBox(msgid);
    }
}
