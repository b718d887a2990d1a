/*
 * Drives the gift-sending popup for one item, passed through the static s_Present that CreateUI
 * sets before asking the dynamic UI manager to build the window. OnInitMainUI reads that item to
 * pick a default buy time, set up the count input, item icon and message box, and show only the
 * duration options that have a price. The count input calls the static UpdateCount back, which
 * feeds the Count setter. Count and SetBuyTime both recompute the shown total as unit price times
 * count. OnDestroyUI releases the icon and clears s_Present.
 */
using UnityEngine;

public class GUICommonSendPresent : GUIBase
{
    public class PresentItem
    {
        public ESendPresentType m_eType;
        public long m_lTargetID = 0;
        public long m_lPresentID = 0;
        public int m_nID = 0;
        public int m_nMaxCount = 0;             // 满足穿戴需要的数量，该装备，最多可以给予多少件（买小了穿不上，买多了浪费），且最少为1
        public int m_nPriceSeven = 0;
        public int m_nPriceType = 0;
        public int m_nPriceForever = 0;
    }

    //类型
    public enum ESendPresentType
    {
        Wardrobe    = 0,        // 衣柜
        Mall        = 1,        // 服装城
    }

    static public PresentItem s_Present = null;
    /// <summary>
    /// s_Present is assigned first so that it is in place when OnInitMainUI reads it.
    /// </summary>
    static public void CreateUI(PresentItem item)
    {
        s_Present = item;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SendPresentUI, EUIShowType.PopMain);
    }
    static public void UpdateUI(PresentItem item)
    {
        s_Present = item;
    }
    static public void Destory()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.SendPresentUI);
    }
    // Use this for initialization
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        GameObject obj = null;

        obj = GameObject.Find(m_strUIRoot + "/Main/InfoArea/GiveMessage/Input");
        if (null != obj)
        {
            m_DescInput = obj.GetComponent<UIInput>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/InfoArea/PresentItem/Info/Number");		// 数据框
        if (null != obj)
        {
            m_InputCount = obj.GetComponent<UIInputCrtl>();
        }

        m_objSevenGroup     = GameObject.Find(m_strUIRoot + "/Main/InfoArea/PresentItem/Info/TimeSeven");
        m_objFroeverGroup   = GameObject.Find(m_strUIRoot + "/Main/InfoArea/PresentItem/Info/TimeForever");

        m_CheckBoxSelectSeven   = NGUITools.FindChildComponent<UICheckbox>(m_UIObject, "Main/InfoArea/PresentItem/Info/TimeSeven/Checkbox");
        m_CheckBoxSelectForever = NGUITools.FindChildComponent<UICheckbox>(m_UIObject, "Main/InfoArea/PresentItem/Info/TimeForever/Checkbox");

        if (s_Present != null)
        {
            // Forever is chosen whenever it has a price, otherwise Seven; for example a forever
            // price of 0 and a seven price of 20 selects Seven.
            SetBuyTime(s_Present.m_nPriceForever > 0 ? EShopBuyTime.Forever : EShopBuyTime.Seven);
            if (null != m_InputCount)
            {
                m_InputCount.mMaxCounnt = s_Present.m_nMaxCount;
                m_InputCount.mUpdateCount = UpdateCount;

                // Items of the base avatar bag type get mBanInput set, and the count starts at 1
                // with mMaxCounnt taken from the item.
                bool bIsClothes = Item.GetBagType(s_Present.m_nID) == EBagItemType.EBagItemType_BaseAvatar;
                m_InputCount.mBanInput = bIsClothes;
                m_InputCount.mInitCount = 1;
                m_InputCount.InputCount = 1;
            }
            m_ItemIcon.Init(m_strUIRoot + "/Main/InfoArea/PresentItem/Info/Present", s_Present.m_nID, s_Present.m_nPriceType, s_Present.m_nPriceForever);

            if ( null != m_DescInput )
            {
                // 可以不写祝福语的item
                bool bCanBroadMsg = Item.IsCanBroadMsg(s_Present.m_nID);

                // The message box is enabled only for items that Item.IsCanBroadMsg accepts and
                // only when the forever option is selected; otherwise its hint text says a message
                // cannot be left.
                bCanBroadMsg = bCanBroadMsg && m_eType == EShopBuyTime.Forever;

                MESSAGE_ID nDefaultHintMsg = bCanBroadMsg ? MESSAGE_ID.SEND_GIFT_DEFAULT_MSG : MESSAGE_ID.SEND_GIFT_CAN_NOT_LEAVE_MSG;

                m_DescInput.defaultText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nDefaultHintMsg);
                m_DescInput.enabled = bCanBroadMsg;
            }
            // 控制 购买时长选择
            if (null != m_objSevenGroup)
            {
                m_objSevenGroup.SetActive(s_Present.m_nPriceSeven > 0 ? true : false);
            }
            if (null != m_objFroeverGroup)
            {
                m_objFroeverGroup.SetActive(s_Present.m_nPriceForever > 0 ? true : false);
            }
        }
    }

    /// <summary>
    /// Choosing Seven always clears and disables the message box; choosing Forever enables it only
    /// when the item can carry a message, and otherwise leaves the box in its current state.
    /// </summary>
    public void ChangeItemData(EShopBuyTime eState)
    {
        if (eState == EShopBuyTime.Seven)
        {
            // 处理祝福语输入框
            MESSAGE_ID nDefaultHintMsg = MESSAGE_ID.SEND_GIFT_CAN_NOT_LEAVE_MSG;
            m_DescInput.defaultText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nDefaultHintMsg);
            m_DescInput.text = string.Empty;
            m_DescInput.enabled = false;
        }
        else if (eState == EShopBuyTime.Forever)
        {
            bool bCanBroadMsg = Item.IsCanBroadMsg(s_Present.m_nID);
            if (bCanBroadMsg)
            {
                MESSAGE_ID nDefaultHintMsg = MESSAGE_ID.SEND_GIFT_DEFAULT_MSG;
                m_DescInput.defaultText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nDefaultHintMsg);
                m_DescInput.text = string.Empty;
                m_DescInput.enabled = true;
            }
        }
    }

    public override void OnDestroyUI()
    {
        m_ItemIcon.Destory();

        s_Present = null;
    }

    public override void OnFocus(object obj)
    {

    }

    public string Desc
    {
        get { return null == m_DescInput ? string.Empty : m_DescInput.text; }
    }

    public EShopBuyTime SelectBuyTime
    {
        get { return m_eType; }
    }

    public int Count
    {
        get { return null == m_InputCount ? 0 : m_InputCount.InputCount; }
        set
        {
            if (m_ItemIcon != null && s_Present != null)
            {
                if (null != m_InputCount)
                {
                    // A count of zero or less is reset to 1, both in the input and for the price;
                    // with a seven-day unit price of 20 and a count of 3, the icon shows 60.
                    if (value <= 0)
                    {
                        m_InputCount.InputCount = 1;
                        value = 1;
                    }
                    // Until SetBuyTime runs, m_eType is Max, which this expression treats like
                    // Forever.
                    m_ItemIcon.SetPrice(s_Present.m_nPriceType, ((m_eType == EShopBuyTime.Seven) ? s_Present.m_nPriceSeven : s_Present.m_nPriceForever) * value);
                }
            }
        }
    }

    public void SetBuyTime(EShopBuyTime eType)
    {
        m_eType = eType;    // 类型设置 放到前面，防止updatecount的时候类型不对

        if (null != m_CheckBoxSelectSeven)
        {
            m_CheckBoxSelectSeven.isChecked = eType == EShopBuyTime.Seven;
        }

        if (null != m_CheckBoxSelectForever)
        {
            m_CheckBoxSelectForever.isChecked = eType == EShopBuyTime.Forever;
        }

        if (m_ItemIcon != null && s_Present != null && null != m_InputCount)
        {
            m_ItemIcon.SetPrice(s_Present.m_nPriceType, ((eType == EShopBuyTime.Seven) ? s_Present.m_nPriceSeven : s_Present.m_nPriceForever) * m_InputCount.InputCount);
        }
    }

    // 回调
    static public void UpdateCount(int nCount)
    {
        // Static so it can be stored as the input's mUpdateCount delegate; it forwards to
        // whichever instance m_DynamicUI.CommonSendPresentUI returns and does nothing when there
        // is none.
        if (m_DynamicUI.CommonSendPresentUI != null)
            m_DynamicUI.CommonSendPresentUI.Count = nCount;
    }

    UIItemIcon m_ItemIcon = new UIItemIcon();

    GameObject  m_objSendDesc;      // 送礼描述 (不点击礼物时显示)
    UIInput     m_DescInput;        // 段落输入框
    UIInputCrtl m_InputCount;

    GameObject  m_objSevenGroup;
    GameObject  m_objFroeverGroup;

    UICheckbox      m_CheckBoxSelectSeven;
    UICheckbox      m_CheckBoxSelectForever;

    /// <summary>
    /// Starts as Max, meaning no duration is chosen until SetBuyTime is called.
    /// </summary>
    EShopBuyTime m_eType = EShopBuyTime.Max;
}
