/*
 * Handles buying and gifting of diamond VIP memberships against a price table the server sends.
 * SendQueryPrice asks for prices and RecvPrice stores them per VIP type. Until then every price
 * lookup returns null and buy or gift confirmations send nothing. To buy, BuyVip shows a confirm
 * box carrying the chosen price, and on OK the callback sends the position of that price's month
 * in the selected type's list. To gift, SelectTarget keeps the price and opens the target picker,
 * Give confirms with the chosen contact, and the callback sends the donation and swaps the buy
 * screen for the VIP info screen. Server replies for payment and expiry update the controlled
 * player's VIP type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenmeTec;

/// <summary> 钻石会员管理 </summary>
public class DiamondMemberMgr
{
    public static bool bDebug = false;

	/** 管理器实例 */
    private static readonly DiamondMemberMgr s_Instance = new DiamondMemberMgr();    
    public static DiamondMemberMgr Instance
    {
        get { return s_Instance; }
    }

    /** 当前选择的vip类型 */
    private VipDiamond m_eCurrVipDiamond;

    //价格
    private Dictionary<VipDiamond, List<VIPPrice> > m_dicPrice;

    /** 当前赠送的价格 */
    private VIPPrice m_GivePrice = null;

    #region 有关赠送
    /** 赠送 */
    public void Give(ChatContactInfo info)
    {
        // Nothing happens without a prior SelectTarget or without a contact.
        if ( m_GivePrice == null || info == null )
        {
            return;
        }

        string szContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DIAMOND_MEMBER_GIVE_TIP);
        string szMsg = String.Empty;  // 提示内容
        string szShowVipName = String.Empty; // 显示的VIP名称
        // Only RedPrefessional has a display name; any other type leaves the name empty in the
        // message.
        switch (CurrSelectVipDiamond)
        {
            case VipDiamond.RED:
                {
                    szShowVipName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND);
                }
                break;
        }
        if (null != szContent)
        {
            // Format slots are {0} months, {1} VIP name and {2} receiver name. With no message
            // text the box still opens, showing an empty string.
            szMsg = String.Format(szContent, m_GivePrice.Month, szShowVipName, info.name);            
        }

        // The contact travels as the box parameter and comes back to GiveCluberMsgBoxCallback.
        MessageBox.Instance.CreateMsgBox(szMsg, new MessageBox.MsgBoxCallback(this.GiveCluberMsgBoxCallback), info);
    }

    /** 选择赠送对象 */
    public void SelectTarget(VIPPrice info)
    {
        // The gift price is kept until the gift confirm box is answered.
        m_GivePrice = info;

        GUISelectTarget.SetType(ESelectTargetType.DonateVip);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
    }
    #endregion

    /** 赠送钻石VIP */
    private void GiveCluberMsgBoxCallback(bool bOK, object param)
    {
        if (m_GivePrice == null)
        {
            return;
        }

        if (bOK)
        {
            ChatContactInfo info = param as ChatContactInfo;
            if (info == null)
            {
                return;
            }
            List<VIPPrice> listPrice = GetVipPrice(CurrSelectVipDiamond);
            if (listPrice == null)
            {
                return;
            }
            // The server gets the position of the matching month in the selected type's price
            // list, not the price itself. For example, months 1, 3 and 12 with a 3-month gift give
            // index 1.
            int index = -1;
            for (int i = 0; i < listPrice.Count; i++)
            {
                if (listPrice[i] == null)
                {
                    continue;
                }
                if (listPrice[i].Month == m_GivePrice.Month)
                {
                    index = i;
                    break;
                }
            }
            CSDonateMsg msg = new CSDonateMsg();
            msg.Diamond = CurrSelectVipDiamond;
            // If no month matches, index stays -1 and the byte cast sends 255.
            msg.DiamondIndex = (byte)index;
            msg.ReciveCharId = info.charId;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
            //关闭购买VIP界面
            //打开VIP界面
            Instance.CloseBuyVipUI();
            Instance.OpenVipRightUI();
        }

        // The price is cleared on cancel too, so a later Give without a new SelectTarget does
        // nothing.
        m_GivePrice = null;
    }

    /** 当前正在选择的VIP */
    public VipDiamond CurrSelectVipDiamond
    {
        get { return m_eCurrVipDiamond; }
        set { m_eCurrVipDiamond = value; }
    }

    /** 获取指定钻石vip基础礼包物品 */
    public BaseItem GetBaseItem(VipDiamond eDiamond)
    {
        List<VIPPrice> listPrice = GetVipPrice(eDiamond);
        if (listPrice == null || listPrice.Count <= 0)
        {
            return null;
        }

        // The first price entry's item is treated as the type's base package item;
        // RecvPayScuessMsg reads the validity from the same entry.
        return GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(listPrice[0].ItemId);
    }

    /** 选择VIP */
    public void SelectVipDiamond (VipDiamond eDiamond)
    {
        // The buy, gift and payment handlers resolve prices and names from this selection, not
        // from the price or message they receive.
        CurrSelectVipDiamond = eDiamond;
    }

    public enum EBuyType
    {
        Buy = 0,
        Donate = 1,
    }

    /** 打开VIP右边界面 */
    public void OpenVipRightUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.VIPINFO, GUIBase.EUIShowType.Child);
    }

    /** 关闭VIP右边界面 */
    public void CloseVipRightUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.VIPINFO);
    }

    /** 打开购买VIP界面 */
    public void OpenBuyVipUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.BUY_VIP, GUIBase.EUIShowType.Child);
    }

    /** 关闭购买VIP界面 */
    public void CloseBuyVipUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.BUY_VIP);
    }

    #region 有关VIP价格
    /** 发送价格请求 */
    public void SendQueryPrice()
    {
        CSQueryVIPPriceMsg msg = new CSQueryVIPPriceMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /** 接收价格 */
    public void RecvPrice(SCVIPPriceMsg msg)
    {
        // A null message keeps the earlier table.
        if ( null == msg )
        {
            return;
        }
        // The table is replaced as a whole; it is null until the first price message arrives.
        m_dicPrice = msg.Prices;
    }
    #endregion

    /** 买VIP 弹出确认框 */
	private void BuyCluberMsgBoxCallback( bool bOK, object param )
	{
        if (!bOK)
        {
            return;
        }
		// param is the VIPPrice that BuyVip passed to the confirm box.
		VIPPrice data = param as VIPPrice;
        if (data == null)
        {
            return;
        }
        List<VIPPrice> listPrice = GetVipPrice(CurrSelectVipDiamond);
        if (listPrice == null)
        {
            return;
        }
        // This is the same month-to-index search as the gift path; a missing month sends 255.
        int index = -1;
        for (int i = 0; i < listPrice.Count;i++)
        {
            if (listPrice[i] == null)
            {
                continue;
            }
            if (listPrice[i].Month == data.Month)
            {
                index = i;
                break;
            }
        }

        CSBecomeVIPMsg sendMsg = new CSBecomeVIPMsg();
        sendMsg.VipDiamond = CurrSelectVipDiamond;
        sendMsg.Index = (byte)index;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendMsg);


	}

    /** 购买指定月的VIP */
    public void BuyVip(VIPPrice info)
    {
        string szContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.BUY_CLUBER_SURE);
        string szMsg = String.Empty;  // 提示内容
        string szShowVipName = String.Empty; // 显示的VIP名称
        switch (CurrSelectVipDiamond)
        {
            case VipDiamond.RED:
                {
                    szShowVipName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND);
                }
                break;
        }
        if (null != szContent)
        {
            // Format slots are {0} months and {1} VIP name.
            szMsg = String.Format(szContent, info.Month, szShowVipName);
        }
        MessageBox.Instance.CreateMsgBox(szMsg, new MessageBox.MsgBoxCallback(this.BuyCluberMsgBoxCallback), info);
    }

    #region 支付成功或者过期
    /** 支付成功 */
    public void RecvPayScuessMsg(SCBecomeVIPMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // This is read before VipDiamond is overwritten, so it tells whether the player was
        // already a member and picks the buy-again or first-buy text.
        bool isDiamond = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsDiamondMember(CurrSelectVipDiamond);
        
        GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipDiamond = msg.VipDiamond;

        string szVipName = String.Empty;
        switch (CurrSelectVipDiamond)
        {
            case VipDiamond.RED:
                {
                    szVipName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RED_DIAMOND);
                }
                break;
        }

        MESSAGE_ID eMsgId = isDiamond ? MESSAGE_ID.DIAMOND_MEMBER_BUY_AGAIN_SCUESS : MESSAGE_ID.DIAMOND_MEMBER_BUY_SCUESS;
        string szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(eMsgId);
        string szMsg = string.Empty;

        List<VIPPrice> listPrice = GetVipPrice(CurrSelectVipDiamond);
        // The player's VIP type is already set at this point. If prices are missing or the bag
        // lacks the base item, the tip is skipped.
        if (listPrice == null || listPrice.Count <= 0 || listPrice[0] == null)
        {
            return;
        }
        Item item = Bag.Instance.GetPropItemByTableID(listPrice[0].ItemId);
        if (item == null)
        {
            return;
        }
        string szValiedData = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.VALIED_DATA);
        // ValidTime packs decimal digits as YYMMDDHH followed by two more digits, with the year
        // counted from 2000. Each step strips the higher fields with % and drops the lower ones
        // with /.
        uint year = 2000 + (uint)item.ValidTime / 100000000;
        uint month = (uint)item.ValidTime % 100000000/1000000;
        uint day = (uint)item.ValidTime % 100000000 % 1000000 / 10000;
        uint hour = (uint)item.ValidTime % 100000000 % 1000000 % 10000 / 100;
        string szSubData = string.Empty;
        if (szValiedData != null)
        {
            szSubData = StringFormat.Format(szValiedData, year, month, day, hour);
        }

        if (! string.IsNullOrEmpty(szTip))
        {
            // Format slots are {0} VIP name and {1} validity text. An empty tip text leaves the
            // message empty, and no box is shown.
            szMsg = string.Format(szTip, szVipName, szSubData);
        }

        MessageTxt szMsgTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(eMsgId);

        if (!string.IsNullOrEmpty(szMsg))
        {
            MessageBox.Instance.CreateTipBox(szMsg, szMsgTxt);
        }
    }

    /** 过期 */
    public void RecvExpireVIPMsg(SCExpireVIPMsg msg)
    {
        GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipDiamond = msg.VipDiamond;
    }
    #endregion

    /** 获取指定类型，指定月份的钻石VIP 价格 */
    public VIPPrice  GetMonthPrice(VipDiamond eVip, int nMonth)
    {
        List<VIPPrice> vipPriceInfos = GetVipPrice(eVip);
        if (vipPriceInfos == null)
        {
            return null;
        }

        for (int i = 0; i < vipPriceInfos.Count; ++i)
        {
            if (vipPriceInfos[i] == null)
            {
                continue;
            }

            // The cast keeps only the low eight bits of nMonth, so 257 compares as 1. Null entries
            // are skipped and the first match is returned.
            if (vipPriceInfos[i].Month == (byte)nMonth)
            {
                return vipPriceInfos[i];
            }
        }
        return null;
    }

    /** 获取vip的价格 */
    public List<VIPPrice> GetVipPrice(VipDiamond eVip)
    {
        if (m_dicPrice == null)
        {
            return null;
        }

        List<VIPPrice> listPrice = null;
        
        // A type missing from the table gives null, the same as having no table.
        if (m_dicPrice.TryGetValue(eVip, out listPrice))
        {
            return listPrice;
        }

        return null;
    }

    /** 获取钻石会员装饰id */
    public int GetVipDecalId(BusinessCardInfo cardInfo, EVipResStyle eStyle)
    {
        // Decal ids are keyed by the style cast to byte; an absent card, map or key gives 0.
        if (cardInfo != null && cardInfo.VipDecalIds != null
            && cardInfo.VipDecalIds.ContainsKey((byte)eStyle))
        {
            return cardInfo.VipDecalIds[(byte)eStyle];
        }
        return 0;
    }
	
    public int GetVipDecalId(PlayerBaseInfo baseInfo, EVipResStyle eStyle)
    {
            if (baseInfo != null && baseInfo.VipDecalIds != null
            && baseInfo.VipDecalIds.ContainsKey((byte)eStyle))
            {
                return baseInfo.VipDecalIds[(byte)eStyle];
            }
            return 0;
    }

    public int GetVipDecalId(DancePlayer player, EVipResStyle eStyle)
    {
        // Returns the player's decal id; the controlled player gets it only when it has the right
        // to that id, and a null player gets 0.
        int nDecalTableID = 0;
        if (null != player)
        {
            nDecalTableID = player.GetVipDecal(eStyle);
            // 仅对于主角，才判断是否有该资源权限
            if (!player.IsContorlPlayer() || player.IsHaveThisResRight(nDecalTableID))
            {
                return nDecalTableID;
            }
        }
        return 0;
    }
}
