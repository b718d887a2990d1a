/*
 * Wedding thank-you dialog. It holds two editable amounts, one for the witness and one per guest,
 * seeded from the wedding data, and a title template whose {0} takes the guest count and {1} the
 * total amount. Update polls both input labels every frame, resets values at or below zero to "0",
 * and rebuilds the title whenever a parsed value changes. setTitleTxt counts room chat contacts
 * that are not the players in room slots 0 to 2 and totals guests times per-guest amount plus the
 * witness amount.
 */
using UnityEngine;

public class GUIThanksGuest : GUIBase
{
    #region 界面组件
    UILabel m_lblTitle;
    UILabel m_lblMoneyWitness;
    UILabel m_lblMoneyGuest;
    #endregion

    #region 界面参数
    int m_iAllGuestMoney;
    int m_playerCount;
    /// <summary>
    /// Holds the per-guest amount and starts at 1. Any first parsed guest value other than 1
    /// therefore counts as a change and refreshes the title.
    /// </summary>
    int m_iMoneyGuest = 1;
    int m_iMoneyWitness;
    #endregion
    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="AssetData">装载UI的资源包</param>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_lblTitle	  = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/LabelGroup/LabelDefault"    );
        m_lblMoneyGuest = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/InputGroup/InputGuest/Input/Label");
        m_lblMoneyWitness = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/InputGroup/InputWitness/Input/Label");
        if (null!= m_lblMoneyWitness
            && null != m_lblMoneyGuest
            && WeddingProcessLogic.Instance.m_WeddingData!= null)
        {
            m_lblMoneyWitness.text = WeddingProcessLogic.Instance.m_WeddingData.WitnessMoney.ToString();
            m_lblMoneyGuest.text = WeddingProcessLogic.Instance.m_WeddingData.GuestMoney.ToString();
        }

        string title = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WEDDING_THANKSUITITLE);
        // Both placeholders are first shown as 0. setTitleTxt then immediately rebuilds the title
        // with computed numbers.
        title = title.Replace("{0}", "0");
        title = title.Replace("{1}", "0");
        if (null != m_lblTitle)
        {
            m_lblTitle.text = title;
        }
        setTitleTxt();
    }
    /// <summary>
    /// 删除界面
    /// </summary>
    public override void OnDestroyUI()
    {

    }
    /// <summary>
    /// 焦点获得
    /// </summary>
    /// <param name="obj"></param>
    public override void OnFocus(object obj)
    {

    }
    /// <summary>
    /// 界面更新
    /// </summary>
    public override void Update()
    {
        if (null != m_lblMoneyWitness)
        {
            int money = 0;
            // Text that does not parse is ignored and the stored value is kept. Example: typing -5
            // sets the text to "0" but stores -5; the next frame parses 0, sees a change, stores 0
            // and refreshes again.
            if (int.TryParse(m_lblMoneyWitness.text, out money)){
                if (money <= 0)
                {
                    m_lblMoneyWitness.text = "0";
                }
                if (money != m_iMoneyWitness)
                {
                    m_iMoneyWitness = money;
                    setTitleTxt();
                }
            }
        }
        if (null != m_lblMoneyGuest)
        {
            int money = 0;
            if (int.TryParse(m_lblMoneyGuest.text, out money))
            {

                if (money <= 0)
                {
                    m_lblMoneyGuest.text = "0";
                }
                // The guest amount feeds the total in setTitleTxt, so a change here refreshes the
                // title just as the witness amount does.
                if (money != m_iMoneyGuest)
                {
                    m_iMoneyGuest = money;
                    setTitleTxt();
                }
            }
        }
    }
    /// <summary>
    /// 设置感谢参与UI标题
    /// </summary>
    void setTitleTxt()
    {
        string title = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WEDDING_THANKSUITITLE);
        int playerCount = 0;
        System.Collections.Generic.List<ChatContactInfo> roomContactInfoList = ChatContactInfoMgr.Instance.GetContactInfoList(EChatType.Room);
        RoomPlayerInfo man = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        RoomPlayerInfo woman = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
        RoomPlayerInfo candy = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);
        // A contact is skipped when its charId matches the player in slot 0, 1 or 2. Example: 6
        // room contacts including the two slot-0 and slot-1 players give 4 guests.
        for (int i = 0; i < roomContactInfoList.Count; i++)
        {
            if (man != null && man.MemInfo != null && man.MemInfo.CharId == roomContactInfoList[i].charId)
            {
                continue;
            }
            if (woman != null && woman.MemInfo != null && woman.MemInfo.CharId == roomContactInfoList[i].charId)
            {
                continue;
            }
            if (candy != null && candy.MemInfo != null && candy.MemInfo.CharId == roomContactInfoList[i].charId)
            {
                continue;
            }
            playerCount++;
        }
        if (roomContactInfoList != null)
        {
            title = title.Replace("{0}", playerCount.ToString());
        }
        // Example: 4 guests × 10 per guest + witness 50 = 90, written into {1}. The witness amount
        // is re-read from its label, not from m_iMoneyWitness.
        m_iAllGuestMoney = playerCount * m_iMoneyGuest + getWinessMoney();
        title = title.Replace("{1}", m_iAllGuestMoney.ToString());
        m_lblTitle.text = title;
        m_playerCount = playerCount;
    }
    /// <summary>
    /// 获取宾客给予的钻石数
    /// </summary>
    /// <returns></returns>
    public int getGuestMoney()
    {
        // Returns 0 when no guests were counted, even if a witness amount is set. Otherwise it
        // returns the full total, which includes the witness amount.
        if (m_playerCount == 0)
        {
            return 0;
        }
        return m_iAllGuestMoney;
    }
    /// <summary>
    /// 获取已给主婚人的钻石数
    /// </summary>
    /// <returns></returns>
    public int getWinessMoney()
    {
        if (null == m_lblMoneyWitness)
        {
            return 0;
        }
        int money = 0;
        // TryParse leaves money at 0 on failure, so unparsable text counts as 0.
        int.TryParse(m_lblMoneyWitness.text, out money);
        return money; 
    }
}
