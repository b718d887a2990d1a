/*
 * Singleton model behind the award window. It fills a list of AwardInfo entries from a mail or a
 * prize query reply, sets the title, info text and button text, then opens or refreshes the
 * window. The window reads these properties, and its buttons end in Destory, which runs the stored
 * AwardCallbackParam only on confirm. That callback receives a CSGetGMPrizeMsg carrying the prize
 * id, parameter and type. The state is shared and only the list is cleared on each fill, so title,
 * info and button text carry over from earlier calls unless a branch sets them.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;


public class AwardBagMgr
{
    public enum EAwardType
    {
        Avatar = 0,
        Card,
        Item,
        Diamond,
        Max
    }

    /// <summary>
    /// Receives the claim message built by AwardCallbackParam.
    /// </summary>
    public delegate void Callback(CSGetGMPrizeMsg param);

    /// <summary>
    /// Last prize type passed to OpenAwardBag.
    /// </summary>
    private PrizeType m_eAwardType;
    /// <summary>
    /// Pending claim; each OpenAwardBag call replaces it, so only the latest window's callback can
    /// run.
    /// </summary>
    private AwardCallbackParam m_CallbackData;
    private string m_strInfo;
    private string m_strTitleSprite;
    private string m_strReceiveSprite;
    private List<AwardInfo> m_lstAwardInfo = new List<AwardInfo>();
    /// <summary>
    /// Starts true and changes only through ReceiveBtn.
    /// </summary>
    private bool m_bShowReceiveBtn = true;

    private static readonly AwardBagMgr s_Instance = new AwardBagMgr();
    public static AwardBagMgr Instance
    {
        get { return s_Instance; }
    }

    public string InfoString
    {
        get { return m_strInfo; }
        set { m_strInfo = value; }
    }

    public string TitleSprite
    {
        get { return m_strTitleSprite; }
        set { m_strTitleSprite = value; }
    }

    public string ReceiveBtnFont
    {
        get { return m_strReceiveSprite; }
        set { m_strReceiveSprite = value; }
    }

    public PrizeType AwardBagType
    {
        get { return m_eAwardType; }
        set { m_eAwardType = value; }
    }

    /// <summary>
    /// Returns the live list, so callers see later clears and adds.
    /// </summary>
    public List<AwardInfo> LstAwardInfo
    {
        get { return m_lstAwardInfo; }
    }

    public bool ReceiveBtn
    {
        get { return m_bShowReceiveBtn; }
        set { m_bShowReceiveBtn = value; }
    }

    public void ClearAwardBag()
    {
        if(null != m_lstAwardInfo) m_lstAwardInfo.Clear();
    }

    public void AddAwardInfo(AwardInfo Info)
    {
        if(null == m_lstAwardInfo || null == Info) return;
        m_lstAwardInfo.Add(Info);
    }

    /// <summary>
    /// Rebuilds the list from a mail. Item ids whose bag type is BaseItem become Item entries, and
    /// all others are looked up as avatars.
    /// </summary>
    public void GetRewardByMail(Mail mail, SCShowMailInfoMsg showMailInfoMsg, AwardCallbackParam param)
    {
        ClearAwardBag();
        // 寄送的道具
        if (null != showMailInfoMsg.Items)
        {
            foreach (SimpleMallItem item in showMailInfoMsg.Items)
            {
                string strInfo = string.Empty;
                EAwardType eEAwardType = EAwardType.Avatar;
                EBagItemType eType = Item.GetBagType(item.ItemId);
                if (eType == EBagItemType.EBagItemType_BaseItem)
                {
                    eEAwardType = EAwardType.Item;
                    BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(item.ItemId);
                    if (baseItem == null) continue;
                    strInfo = baseItem.SzName;
                }
                else
                {
                    eEAwardType = EAwardType.Avatar;
                    BaseAvatar info = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(item.ItemId);
                    if (info == null) continue;
                    strInfo = info.szName;
                }
                AwardInfo tAwardinfo = new AwardInfo(eEAwardType, item.ItemId, strInfo, item.ValidTimeType);
                AddAwardInfo(tAwardinfo);
            }
        }

        // 赠送的钱包
        if (null != showMailInfoMsg.MoneyPrizeList)
        {
            // Currency type 1 is shown as Card and every other type as Diamond. The text is the
            // count followed by the currency name, and the id is -1 because no item is involved.
            foreach (MoneyPrize ItemData in showMailInfoMsg.MoneyPrizeList)
            {
                if (null == ItemData) continue ;
                EAwardType eAwardType = EAwardType.Max;
                string strFont = null;
                if (ItemData.CurrencyType == 1)
                {
                    strFont = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Game_Card);
                    eAwardType = EAwardType.Card;
                }
                else
                {
                    strFont = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND);
                    eAwardType = EAwardType.Diamond;
                }
                strFont = ItemData.Count + strFont;
                AddAwardInfo(new AwardInfo(eAwardType, -1, strFont,0));
            }
        }

        // The prize type comes from the caller's parameter, not from the mail.
        OpenAwardBag(param._paramData.PrizeType, param);
    }

    //领取奖品
    public void SendMsg_GetGMAward(CSGetGMPrizeMsg msgData)
    {
        if(null != msgData && null != GlobalScriptInstanceMgr.Instance._NetWork)
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msgData);
    }

    /// <summary>
    /// Builds a prize query from the type, id and parameter; it is sent only when the network
    /// object exists.
    /// </summary>
    public void SendMsg_UserPrizeInfos(PrizeType ePrizeType, long lId, long lParam)
    {
        CSQueryCommonPrizeMsg msg = new CSQueryCommonPrizeMsg();

         msg.PrizeFieldInfo = new PrizeFieldInfo();
         msg.PrizeFieldInfo.PrizeType = ePrizeType;
         msg.PrizeFieldInfo.Id = lId;
         msg.PrizeFieldInfo.Param = lParam;

        if (null != GlobalScriptInstanceMgr.Instance._NetWork)
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    //查询奖品
    public void RecvMsg_UserPrizeInfos(SCUserPrizeInfosMsg msg)
    {
        // Without the prize or its field info nothing changes, not even the list.
        if (null == msg || null == msg.Prize || null == msg.PrizeFieldInfos) return;
        ClearAwardBag();
        string strText = string.Empty;
        string strText1 = string.Empty;
        EAwardType eType = EAwardType.Card;
        // 货币
        if (null != msg.Prize.MoneyPrizes)
        {
            // Same currency rule as for mail: type 1 is Card and anything else Diamond, so 50
            // units of type 1 give "50" followed by the card text.
            for (int i = 0; i < msg.Prize.MoneyPrizes.Count ; ++i)
            {
                if(null == msg.Prize.MoneyPrizes[i]) continue;
                if (msg.Prize.MoneyPrizes[i].CurrencyType == 1)
                {
                    strText1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Game_Card);
                    eType = EAwardType.Card;
                }
                else
                {
                    strText1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND);
                    eType = EAwardType.Diamond;
                }

                strText = msg.Prize.MoneyPrizes[i].Count + strText1;
                Instance.AddAwardInfo(new AwardInfo(eType, -1, strText, 0));
            }
        }

        // 道具
        if (null != msg.Prize.ItemPrizes)
        {
            for (int i = 0; i < msg.Prize.ItemPrizes.Count; ++i)
            {
                if(null == msg.Prize.ItemPrizes[i]) continue;
                // Avatar ids are looked up as avatars and the others as base items; ids with no
                // data are skipped instead of added.
                if (Item.IsAvatar(msg.Prize.ItemPrizes[i].ItemId))
                {
                    BaseAvatar info = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(msg.Prize.ItemPrizes[i].ItemId);
                    if (info == null) continue;
                    strText = info.szName;
                    eType = EAwardType.Avatar;
                }
                else
                {
                    BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(msg.Prize.ItemPrizes[i].ItemId);
                    if (baseItem == null) continue;
                    strText = baseItem.SzName;
                    eType = EAwardType.Item;
                }

                // Item text is the name, then "X", then the count, so a count of 3 adds "X3".
                strText = strText + "X" + msg.Prize.ItemPrizes[i].Count.ToString();
                Instance.AddAwardInfo(new AwardInfo(eType, msg.Prize.ItemPrizes[i].ItemId, strText, msg.Prize.ItemPrizes[i].ValidTimeType));
            }
        }

        // Prize types other than the two below leave the callback null, so confirming only closes
        // the window.
        AwardBagMgr.Callback callBackFunc = null;
        switch (msg.PrizeFieldInfos.PrizeType)
        {
            case PrizeType.GM_PRIZE:
                {
                    TitleSprite = "GMAward";
                    ReceiveBtnFont = "Receive";
                    // The info text is formatted only when both reason and prize name are present;
                    // otherwise the previous InfoString stays.
                    if (null != msg.Prize.ReasonInfo && null != msg.Prize.PrizeName)
                    {
                        strText1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GM_AWARD);
                        InfoString = StringFormat.Format(strText1, new object[] { msg.Prize.ReasonInfo, msg.Prize.PrizeName });
                    }

                    callBackFunc = GMActiveAward.Instance.GMCallback;
                }
                break;
            case PrizeType.GM_PUBILSH:
                {
                    TitleSprite = "GMAward";
                    // Param 0 labels the button Close and any other value Receive; the callback is
                    // set either way.
                    if(0 == msg.PrizeFieldInfos.Param)
                        ReceiveBtnFont = "Close";
                    else
                        ReceiveBtnFont = "Receive";
                    InfoString = msg.Prize.ReasonInfo;
                    callBackFunc = GMActivePublishLogic.Instance.GMPublishCallBack;
                }
                break;
        }
        OpenAwardBag(msg.PrizeFieldInfos.PrizeType, new AwardCallbackParam(msg.PrizeFieldInfos.Id, msg.PrizeFieldInfos.Param, msg.PrizeFieldInfos.PrizeType, callBackFunc));
    }

    /// <summary>
    /// An open window is refreshed in place, otherwise it is created as a pop-up child; the
    /// callback data is stored afterwards.
    /// </summary>
    public void OpenAwardBag(PrizeType eType, AwardCallbackParam param)
    {
        AwardBagType = eType;
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.AwardBagMainUI && GlobalScriptInstanceMgr.Instance._DynamicUI.AwardBagMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.AwardBagMainUI.UpdateAwardInfo();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.AwardBag, GUIBase.EUIShowType.PopChild);
        }
        m_CallbackData = param;
    }

    /// <summary>
    /// The window is always destroyed; the claim callback runs only when bClose is false and a
    /// callback was stored.
    /// </summary>
    public void Destory(bool bClose)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.AwardBag);
        if (!bClose && null != m_CallbackData)
            m_CallbackData.Handle();
    }

    /// <summary>
    /// An owner has to call this each frame because this class is not a MonoBehaviour; it forwards
    /// to the window only while the window is shown.
    /// </summary>
    public void Update()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.AwardBagMainUI && GlobalScriptInstanceMgr.Instance._DynamicUI.AwardBagMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.AwardBagMainUI.Update();
        }
    }

    /// <summary>
    /// One row in the window; m_nId is -1 for currency entries.
    /// </summary>
    public class AwardInfo
    {
        public AwardBagMgr.EAwardType m_eAwardType;
        public int m_nId;
        public string m_strInfo;
        public byte m_validTimeType;

        public AwardInfo(AwardBagMgr.EAwardType eType, int id, string strInfo,byte validTimeType)
        {
            m_strInfo = strInfo;
            m_eAwardType = eType;
            m_nId = id;
            m_validTimeType = validTimeType;
        }
    }

}

/// <summary>
/// Packs id, parameter and prize type into a claim message at construction; Handle passes that same
/// message to the callback.
/// </summary>
public class AwardCallbackParam
{
    public AwardBagMgr.Callback _callBackFunc;
    public CSGetGMPrizeMsg _paramData = new CSGetGMPrizeMsg();

    public AwardCallbackParam(long lId, long lParam, PrizeType eType, AwardBagMgr.Callback CallBackFunc)
    {
        _paramData.Id = lId;
        _paramData.Param = lParam;
        _paramData.PrizeType = eType;
        _callBackFunc = CallBackFunc;
    }

    public void Handle()
    {
        if (null != _callBackFunc)
            _callBackFunc(_paramData);
    }
}
