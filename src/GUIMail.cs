/*
 * Drives the mail window: a summary list on the left and, on the right, the selected mail's title,
 * body and gift cells with a receive button. OnInitMainUI looks up every widget by path, sets the
 * empty-mailbox state, shows the counts and then asks MailLogic to rebuild the list and select an
 * entry. The public methods push data into the list control or the detail pane, and they do
 * nothing for any widget that was not found. SetMailContentData clears the previous mail's gift
 * cells and releases their icons through m_IconIDlst. It then fills the text by mail type, clones
 * one cell per gift and defers grid refreshes and centering through EventMgr.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class GUIMail : GUIBase
{
    /// <summary>
    /// Chat-widget flag as it was when the window opened; OnFocus forces the widget on and
    /// OnDestroyUI writes this saved value back.
    /// </summary>
    private bool bShowChatWidget;
    /// <summary>
    /// List control taken from the MailInfoPanel node; when that node or component is missing,
    /// every summary-list method returns without effect.
    /// </summary>
    private MailListPanelCtrl cboMailListCtrl;

    //右侧邮件内容uilabel
    private UILabel m_lblMailFromUI = null;
    private UILabel m_lblMailTitle = null;
    private UILabel m_lblMailContentUI = null;
    /// <summary>
    /// Template gift cell: hidden at init and cloned once per gift; if it is null,
    /// SetMailContentData stops after the text and never builds gifts or sets the button.
    /// </summary>
    private GameObject m_GiftIconItemUI = null;

    /// <summary>
    /// Centering component on the gift grid, used to jump or step between gift cells by index.
    /// </summary>
    private UICenterOnChild m_GiftIconUICenterChildUI = null;

    /// <summary>
    /// Parent for cloned gift cells; it is the same node that m_GridUI is read from.
    /// </summary>
    private GameObject m_GiftIconItemParentUI = null;
    /// <summary>
    /// Only item gifts are recorded here, not money gifts; DelMailInfoItem passes each id to
    /// ItemIconLoader.Delete and then empties the list.
    /// </summary>
    private List<int> m_IconIDlst = new List<int>();  //存储所有的图标变量变量

    /// <summary>
    /// Marker shown in place of m_OkBtn when the mail's client state is 2; the two are always
    /// toggled opposite each other.
    /// </summary>
    private GameObject m_ReayTakeUI = null;
    private GameObject m_OkBtn = null;
    /// <summary>
    /// Whole right-hand detail pane: hidden at init and shown once a mail's content is set.
    /// </summary>
    private GameObject m_MailContentUI = null;
    /// <summary>
    /// Empty-mailbox sprite, kept in the opposite visibility to the detail pane and the down
    /// button.
    /// </summary>
    private GameObject m_NoMailMsgUI = null;

    //计数邮件
    private UILabel m_lblUnReadUI = null;
    private UILabel m_lblAllMailCountUI = null;

    /// <summary>
    /// Grid whose children DelMailInfoItem destroys and whose layout is repositioned after cells
    /// are added.
    /// </summary>
    private UIGrid m_GridUI = null;
    private GameObject m_DownButtonUI = null;

    /// <summary>
    /// Left and right arrows are shown together only when the mail holds more than three gifts.
    /// </summary>
    private GameObject m_BtnLeftUI = null;
    private GameObject m_BtnRightUI = null;

    /// <summary>
    /// Reset to false on each mail shown, so the first OnMovePage call after that only arms the
    /// flag and does not move the grid.
    /// </summary>
    private bool m_bMoveGrid = false;  //用于解决刷新礼物时左右按钮错误亮灭

    /// <summary>
    /// Fields are resolved first, visibility is set next, and the MailLogic calls come last, after
    /// every field is assigned. Component lookups search under m_UIObject, while plain objects use
    /// GameObject.Find with the full path.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_bMoveGrid = false;
        // Saved before OnFocus can force the widget on, so closing the window restores the earlier
        // setting.
        bShowChatWidget = PublicUIMgr.Instance.ShowChatWidget;
        m_lblMailTitle = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/MainUI/Right/Top/Style");
        m_lblMailFromUI = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/MainUI/Right/Info1/Label");
        m_lblMailContentUI = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/MainUI/Right/Info2/Label");
        m_GiftIconItemUI = GameObject.Find(m_strUIRoot + "/MainUI/Right/MiddleArea/GiftIcon/Present0");
        m_GiftIconItemParentUI = GameObject.Find(m_strUIRoot + "/MainUI/Right/MiddleArea/GiftIcon/Grid");
        m_ReayTakeUI = GameObject.Find(m_strUIRoot + "/MainUI/Right/MiddleArea/Received");
        m_OkBtn = GameObject.Find(m_strUIRoot + "/MainUI/Right/MiddleArea/ReceiveButton");
        m_NoMailMsgUI = GameObject.Find(m_strUIRoot + "/MainUI/NoMailStateSprite");
        m_MailContentUI = GameObject.Find(m_strUIRoot + "/MainUI/Right");
        m_lblUnReadUI = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/MainUI/MailPanel/MailNumberGroup/FontMailNoReadNum");
        m_lblAllMailCountUI = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/MainUI/MailPanel/MailNumberGroup/FontMailAllNum");
        m_GridUI = NGUITools.FindChildComponent<UIGrid>(m_UIObject, m_strUIRoot + "/MainUI/Right/MiddleArea/GiftIcon/Grid");
        m_DownButtonUI = GameObject.Find(m_strUIRoot + "/MainUI/MailPanel/DownButton");
        m_BtnLeftUI = GameObject.Find(m_strUIRoot + "/MainUI/Right/MiddleArea/LeftButton");
        m_BtnRightUI = GameObject.Find(m_strUIRoot + "/MainUI/Right/MiddleArea/RightButton");

        GameObject obj_MailInfoPanel = GameObject.Find(m_strUIRoot + "/MainUI/MailPanel/MailInfoPanel");
        if (obj_MailInfoPanel != null)
        {
            cboMailListCtrl = obj_MailInfoPanel.GetComponent<MailListPanelCtrl>();
        }
        // The Received marker starts hidden; SetMailContentData decides later between it and the
        // receive button.
        if (null != m_ReayTakeUI)
        {
            m_ReayTakeUI.SetActive(false);
        }

        //判定无邮件时邮件面板
        if (null != m_NoMailMsgUI && null != m_DownButtonUI)
        {
            // A null mail list and an empty one are treated alike: the empty sprite shows and the
            // down button hides. This block runs only when both widgets exist.
            if (null == MailLogic.Instance.m_MailDataInfoLst
                || MailLogic.Instance.m_MailDataInfoLst.Count == 0)
            {
                m_NoMailMsgUI.SetActive(true);
                m_DownButtonUI.SetActive(false);
            }
            else
            {
                m_NoMailMsgUI.SetActive(false);
                m_DownButtonUI.SetActive(true);
            }
        }

        // The template is hidden so that only its active clones appear in the grid.
        if (null != m_GiftIconItemUI)
        {
            m_GiftIconItemUI.SetActive(false);
        }

        // The pane stays hidden until a mail is selected and its content arrives.
        if (null != m_MailContentUI)
        {
            m_MailContentUI.SetActive(false);
        }

        if (null != m_GiftIconItemParentUI)
        {
            m_GiftIconUICenterChildUI = m_GiftIconItemParentUI.GetComponent<UICenterOnChild>();
        }

        // Fills the total and unread labels from MailLogic before the list is rebuilt.
        setMailCount();

        // The list is rebuilt and its first entry is selected only now, after every widget
        // reference above is cached.
        MailLogic.Instance.RefreshMailUIList();
        MailLogic.Instance.SelectFirstItem();
    }

    /// <summary>
    /// Restores the saved chat-widget flag, then tells MailLogic to close and to clear its mail UI
    /// list.
    /// </summary>
    public override void OnDestroyUI()
    {
        PublicUIMgr.Instance.ShowChatWidget = bShowChatWidget;
        MailLogic.Instance.CloseUI();
        MailLogic.Instance.ClearMailUIList();
    }

    /// <summary>
    /// The chat widget is forced on whenever the window gains focus; obj is ignored.
    /// </summary>
    public override void OnFocus( object obj )
    {
        PublicUIMgr.Instance.ShowChatWidget = true;
    }

    public override EBackgroundState showBackgroundState
    {
        get
        {
            // This window always requests the background to be shown.
            return EBackgroundState.Show;
        }
    }

    //显示邮件的时候，发送的数据是 ZenmeTec.SCShowMailInfoMsg
    public void SetMailContentData(ZenmeTec.SCShowMailInfoMsg showMailInfoMsg)
    {
        // Returns without change for a null message or null item list, so the previous mail's text
        // and gift cells stay on screen.
        if (null == showMailInfoMsg
            || null == showMailInfoMsg.Items)
        {
            return;
        }

        // Old gift cells are destroyed and their icons released before any new content is built.
        DelMailInfoItem();

        // The pane is shown before the mail lookup, so an unknown MailId leaves it visible with
        // the old text and no gift cells.
        if (null != m_MailContentUI)
        {
            m_MailContentUI.SetActive(true);
        }

        ZenmeTec.Mail mailitem = new Mail();
        // The stored mail record is looked up by MailId; no record, or a record with no mailItem,
        // ends the method here.
        if (null == MailLogic.Instance.getMailDataInfo(showMailInfoMsg.MailId))
        {
            return;
        }

        mailitem = MailLogic.Instance.getMailDataInfo(showMailInfoMsg.MailId).mailItem;
        if (null == mailitem)
        {
            return;
        }

        // The mail Type selects the text source. Most types read title and body templates with
        // GetMessageTxt and fill {0}/{1} with string.Replace. For example, a title template "{0}"
        // with Name "Ann" becomes "Ann", and {1} in the body becomes the first gift's name.
        if (mailitem.Type == ZenmeTec.MailType.SHOPING_DONATE)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_SHOP_DONATE_TITLE);
            strTitle = strTitle.Replace("{0}", mailitem.Name);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_SHOP_DONATE_CONTENT);
            strContent = strContent.Replace("{0}", mailitem.Name);
            // With no items, giftID stays 0 and the {1} text falls back to an empty string unless
            // a lookup for that id returns a record.
            int giftID = 0;
            string itemName = string.Empty;
            if (showMailInfoMsg.Items.Count > 0)
            {
                giftID = showMailInfoMsg.Items[0].ItemId;
            }
            // Only the avatar and base-item bag types give a name; any other type replaces {1}
            // with an empty string.
            EBagItemType type = Item.GetBagType(giftID);
            if (type == EBagItemType.EBagItemType_BaseAvatar)
            {
                BaseAvatar BaseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(giftID);
                if (BaseItem != null)
                {
                    itemName = BaseItem.szName;
                }
            }
            if (type == EBagItemType.EBagItemType_BaseItem)
            {
                BaseItem BaseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(giftID);
                if (BaseItem != null)
                {
                    itemName = BaseItem.SzName;
                }
            }
            strContent = strContent.Replace("{1}", itemName);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.PACK_DONATE)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_PACK_DONATE_TITLE);
            strTitle = strTitle.Replace("{0}", mailitem.Name);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_PACK_DONATE_CONTENT);
            strContent = strContent.Replace("{0}", mailitem.Name);
            int giftID = 0;
            string itemName = string.Empty;
            if (showMailInfoMsg.Items.Count > 0)
            {
                giftID = showMailInfoMsg.Items[0].ItemId;
            }
            EBagItemType type = Item.GetBagType(giftID);
            if (type == EBagItemType.EBagItemType_BaseAvatar)
            {
                BaseAvatar BaseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(giftID);
                if (BaseItem != null)
                {
                    itemName = BaseItem.szName;
                }
            }
            if (type == EBagItemType.EBagItemType_BaseItem)
            {
                BaseItem BaseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(giftID);
                if (BaseItem != null)
                {
                    itemName = BaseItem.SzName;
                }
            }

            strContent = strContent.Replace("{1}", itemName);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.CREATE_PLAYER)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_CREATE_PLAYER_TITLE);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_CREATE_PLAYER_CONTENT);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.RANK_PRIZE)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_RANK_PRIZE_TITLE);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = showMailInfoMsg.Content;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.USEWAN_ACTIVECODE)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_USEWAN_ACTIVECODE_TITLE);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_USEWAN_ACTICECODE_CONTENT);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.USERGRADE_MAIL)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_USERGRADE_TITLE);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_USERGRADE_CONTENT);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.WEDDING_THANK)
        {
            // The wedding body fills {0} and {1} from the stored mail's Title and Content, not
            // from the incoming message.
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WEDDING_FINISHMAIL);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WEDDING_FINISHMAILCONTENT);
            strContent = strContent.Replace("{0}", mailitem.Title);
            strContent = strContent.Replace("{1}", mailitem.Content);
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.POINT_WALL)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.POINTWALL_MAILTITLE);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.POINTWALL_MAILCONTENT);
            // The single {0} in the body comes from the stored mail's Content.
            strContent = strContent.Replace("{0}", mailitem.Content);
            
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.CHAPTER_PRIZE)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PASSMODE_MAIL_TITLE);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PASSMODE_MAIL_CONTENT);

            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else if (mailitem.Type == ZenmeTec.MailType.SIGN_IN_AWARD)
        {
            string strTitle = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SIGNIN_MAIL_TITLE);
            string strContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SIGNIN_MAIL_CONTENT);

            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = strTitle;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = strContent;
            }
        }
        else
        {
            if (null != m_lblMailTitle)
            {
                m_lblMailTitle.text = showMailInfoMsg.Title;
            }
            if (null != m_lblMailContentUI)
            {
                m_lblMailContentUI.text = showMailInfoMsg.Content;
            }

        }

        // Without a template cell no gifts can be cloned, so button state, gifts and arrows are
        // all left as they are.
        if (null == m_GiftIconItemUI)
        {
            return;
        }
        int retState = 0;
        retState = MailLogic.Instance.GetClientMailStateById(showMailInfoMsg.MailId);

        // State 2 swaps the receive button for the Received marker; any other value restores the
        // button.
        if (retState == 2)
        {
            ChangeMailOkBtnToLabel();
        }
        else
        {
            ChangeMailOkBtnNormal();
        }

        // Item cells are created before money cells, so items come first among the grid's
        // children.
        SetMailGiftItems(showMailInfoMsg.Items);

        if (null != showMailInfoMsg.MoneyPrizeList)
        {
            SetMailGiftMoney(showMailInfoMsg.MoneyPrizeList);
        }

        // Re-arms the gate so the first OnMovePage call after a new mail only sets the flag.
        m_bMoveGrid = false;

        // The gift count comes from MailLogic, not from the number of cells created above.
        int maxCount = MailLogic.Instance.GetCurMainInfoGiftCount(showMailInfoMsg.MailId);

		// Lays out the grid right away, so the cells are in place before the deferred centering
		// runs.
		if( m_GridUI != null )
		   m_GridUI.Reposition();
        // With two or more gifts, centering on index 1 is pushed through EventMgr rather than done
        // in this call.
        if (maxCount > 1)
        {
            EventMgr.Instance.PushEvent(new HandleEvent(OnNextTick), null);           
        }
        if (null != m_BtnLeftUI && null != m_BtnRightUI)
        {
            // Example: 3 gifts hide both arrows; 4 gifts show both.
            if (maxCount <= 3)
            {
                m_BtnLeftUI.SetActive(false);
                m_BtnRightUI.SetActive(false);
            }
            else
            {
                m_BtnLeftUI.SetActive(true);
                m_BtnRightUI.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Deferred callback from SetMailContentData; it ignores obj and jumps the centering component
    /// straight to index 1.
    /// </summary>
    public void OnNextTick(object obj)
    {
        if (null == m_GiftIconUICenterChildUI)
        {
            return;
        }
        m_GiftIconUICenterChildUI.ImmediateMoveIndex(1);
    }

    //设置邮件中的绑定物品
    private void SetMailGiftMoney(List<MoneyPrize> moneyItems)
    {
        // Each money prize gets a clone of the template cell under the grid, with the template's
        // local position and scale. The clone is named by its index in the list.
        if (null == moneyItems)
        {
            return;
        }
        for (int i = 0; i < moneyItems.Count; i++)
        {
            GameObject itemObj = null;
            itemObj = Instantiate(m_GiftIconItemUI) as GameObject;
            // Any missing part ends the whole method, leaving later prizes without cells and
            // skipping repositionNow.
            if (null == itemObj || null == m_GiftIconItemParentUI)
            {
                return;
            }
            itemObj.SetActive(true);
            itemObj.transform.parent = m_GiftIconItemParentUI.transform;
            itemObj.transform.localPosition = m_GiftIconItemUI.transform.localPosition;
            itemObj.transform.localScale = m_GiftIconItemUI.transform.localScale;
            itemObj.name = i.ToString();

            
            // 图标
            GameObject objIcon = NGUITools.FindChild(itemObj, "Tex");
            if (null == objIcon)
            {
                return;
            }
            // Money cells hide the texture and use the sprite; item cells do the reverse.
            objIcon.SetActive(false);
            // 图标
            GameObject objSprite = NGUITools.FindChild(itemObj, "CardSprite");
            if (null == objSprite)
            {
                return;
            }
            UISprite uiSprite = objSprite.GetComponent<UISprite>();
            if (null == uiSprite)
            {
                return;
            }

            string strIconModel, strIconName;
            // Only strIconName is used here, as the label text; the sprite is picked from
            // CurrencyType below.
            ActiveMgr.GetIconAssetName(moneyItems[i].CurrencyType, out strIconModel, out strIconName);

            GameObject objName = NGUITools.FindChild(itemObj, "NewName");
            UILabel uiName = objName.GetComponent<UILabel>();
            uiName.text = strIconName;
            // Currency types 0, 1 and 2 map to fixed sprite names; any other value keeps the
            // template's sprite.
            if (moneyItems[i].CurrencyType == 0)
            {
                uiSprite.spriteName = "GoldCoin";
            }
            else if (moneyItems[i].CurrencyType == 1)
            {
                uiSprite.spriteName = "Ticket";
            }
            else if (moneyItems[i].CurrencyType == 2)
            {
                uiSprite.spriteName = "Diamond_B";
            }

            // 数量
            GameObject objInfo = NGUITools.FindChild(itemObj, "Info");
            if (null == objInfo)
            {
                return;
            }
            UILabel uiInfo = objInfo.GetComponent<UILabel>();
            // The amount is shown with an "x" prefix, e.g. Count 500 gives "x500".
            uiInfo.text = "x" + moneyItems[i].Count.ToString();
        }
        if (null == m_GridUI)
        {
            return;
        }

        // Asks the grid to lay out again for the cells just added.
        m_GridUI.repositionNow = true;
    }

    //设置邮件中的绑定物品
    private void SetMailGiftItems(List<SimpleMallItem> giftItemlst)
    {
        // Each gift item is cloned from the template, placed under the grid and named by its
        // ItemId. Its name, icon and count are then filled in.
        if (null == giftItemlst)
        {
            return;
        }
        for (int i = 0; i < giftItemlst.Count; i++)
        {
            GameObject itemObj = null;
            itemObj = Instantiate(m_GiftIconItemUI) as GameObject;
            if (null == itemObj || null == m_GiftIconItemParentUI)
            {
                return;
            }
            itemObj.SetActive(true);
            itemObj.transform.parent = m_GiftIconItemParentUI.transform;
            itemObj.transform.localPosition = m_GiftIconItemUI.transform.localPosition;
            itemObj.transform.localScale = m_GiftIconItemUI.transform.localScale;
            itemObj.name = giftItemlst[i].ItemId.ToString();
            // 名称
            GameObject objName = NGUITools.FindChild(itemObj, "NewName");
            // A missing NewName child only skips the name; a missing Tex or Info child ends the
            // whole method.
            if (null != objName)
            {
                UILabel uiName = objName.GetComponent<UILabel>();
                string itemName = string.Empty;
                switch (Item.GetBagType(giftItemlst[i].ItemId))
                {
                    case EBagItemType.EBagItemType_BaseItem:
                        BaseItem baseitem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(giftItemlst[i].ItemId);
                        if (baseitem != null)
                        {
                            itemName = baseitem.SzName;
                        }
                        break;
                    case EBagItemType.EBagItemType_BaseAvatar:
                        BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(giftItemlst[i].ItemId);
                        if (baseAvatar != null)
                        {
                            itemName = baseAvatar.szName;
                        }
                        break;
                }

                if (null != uiName)
                {
                    uiName.text = itemName;
                }
            }

            // The money sprite is hidden so that only the item texture shows.
            GameObject objSprite = NGUITools.FindChild(itemObj, "CardSprite");
            if (null != objSprite)
            {
                objSprite.SetActive(false);
            }

            // 图标
            GameObject objIcon = NGUITools.FindChild(itemObj, "Tex");
            if (null == objIcon)
            {
                return;
            }

            UITexture uiIcon = objIcon.GetComponent<UITexture>();
            if (null == uiIcon)
            {
                return;
            }

            // 数量
            GameObject objInfo = NGUITools.FindChild(itemObj, "Info");
            if (null == objInfo)
            {
                return;
            }
            UILabel uiInfo = objInfo.GetComponent<UILabel>();

            // Both avatar and base-item icons load into the same texture, but only base items get
            // the count label; avatars keep the template's Info text.
            EBagItemType type = Item.GetBagType(giftItemlst[i].ItemId);
            if (type == EBagItemType.EBagItemType_BaseAvatar)
            {
                ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseAvatar, giftItemlst[i].ItemId, uiIcon, null, null);
            }
            if (type == EBagItemType.EBagItemType_BaseItem)
            {
                ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseItem, giftItemlst[i].ItemId, uiIcon, null, null);
                uiInfo.text = "x" + giftItemlst[i].Count.ToString();
            }
            // Each id is recorded even when the bag type matched neither branch, so
            // DelMailInfoItem releases it later.
            m_IconIDlst.Add(giftItemlst[i].ItemId);
        }
		if (null == m_GridUI) {
			return;
		}

        m_GridUI.repositionNow = true;
        // After the reposition flag is set, UpdateGrid is queued through EventMgr to refresh the
        // new cells.
        EventMgr.Instance.PushEvent(new HandleEvent(UpdateGrid), null);
    }

    /// <summary>
    /// The count argument is ignored. Turning each child off and on again runs Unity's disable and
    /// enable handling on its components.
    /// </summary>
    private void UpdateGrid(object count)
    {
        UIGrid grid = null;
        if (null == m_GiftIconItemParentUI)
        {
            return;
        }
        grid = m_GiftIconItemParentUI.GetComponent<UIGrid>();
        if (null == grid)
        {
            return;
        }
        
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            grid.transform.GetChild(i).gameObject.SetActive(false);
            grid.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    //回收显示邮件物品
    private void DelMailInfoItem()
    {
        // The clones live under this grid, so without it nothing is removed and the icon ids are
        // kept.
        if (null == m_GridUI)
        {
            return;
        }
        // Always removes the first child. DestroyImmediate detaches it at once, so childCount
        // drops on each pass and the loop ends; a deferred Destroy would keep the count unchanged.
        while (m_GridUI.transform.childCount != 0)
        {
            if (null == m_GridUI.transform.GetChild(0))
            {
                continue;
            }
            GameObject.DestroyImmediate(m_GridUI.transform.GetChild(0).gameObject);
        }
        // Releases each icon loaded for the item cells just destroyed.
        for (int i = 0; i < m_IconIDlst.Count; i++)
        {
            ItemIconLoader.Instance.Delete(m_IconIDlst[i]);
        }
        m_IconIDlst.Clear();
    }

    /// <summary>
    /// Needs both the marker and the button; if either is missing, neither one changes.
    /// </summary>
    public void ChangeMailOkBtnToLabel()
    {
        if (null == m_ReayTakeUI)
        {
            return;
        }
        if (null == m_OkBtn)
        {
            return;
        }
        m_ReayTakeUI.SetActive(true);
        m_OkBtn.SetActive(false);
    }

    /// <summary>
    /// Reverse of ChangeMailOkBtnToLabel: hides the Received marker and shows the receive button,
    /// under the same two-widget check.
    /// </summary>
    public void ChangeMailOkBtnNormal()
    {
        if (null == m_ReayTakeUI)
        {
            return;
        }
        if (null == m_OkBtn)
        {
            return;
        }
        m_ReayTakeUI.SetActive(false);
        m_OkBtn.SetActive(true);
    }

    //删除邮件时显示删除邮件界面
    public void setMailRightContentUIVisble(bool bshow)
    {
        // All three widgets must exist. true shows the pane and the down button and hides the
        // empty sprite; false does the reverse.
        if (null == m_MailContentUI)
        {
            return;
        }
        if (null == m_NoMailMsgUI)
        {
            return;
        }
        if (null == m_DownButtonUI)
        {
            return;
        }
        m_MailContentUI.SetActive(bshow);
        m_DownButtonUI.SetActive(bshow);
        m_NoMailMsgUI.SetActive(!bshow);
    }

    //删除邮件时隐藏邮件正文界面
    public void DelMailHideRightContentUI()
    {
        // Hides only the detail pane, leaving the list, the down button and the empty sprite
        // unchanged.
        if (null == m_MailContentUI)
        {
            return;
        }
        m_MailContentUI.SetActive(false);
    }

    /// <summary>
    /// The first call after a mail is shown only arms m_bMoveGrid; from the second call on, each
    /// idx is passed to MoveIndex.
    /// </summary>
    public void OnMovePage(int idx)
    {
        if (!m_bMoveGrid)
        {
            m_bMoveGrid = true;
            return;
        }
        if (null == m_GiftIconUICenterChildUI)
        {
            return;
        }
        m_GiftIconUICenterChildUI.MoveIndex(idx);
    }

    /// <summary>
    /// Shows MailLogic.MaxMailCount as text in the total-count label.
    /// </summary>
    private void DisPlayMaxCount()
    {
        if (null == m_lblAllMailCountUI)
        {
            return;
        }
        int _maxCount = MailLogic.Instance.MaxMailCount();
        m_lblAllMailCountUI.text = _maxCount.ToString();
    }

    /// <summary>
    /// Writes the value of MailLogic.ReadMailCount into the unread-count label.
    /// </summary>
    private void DisPlayunReadCount()
    {
        if (null == m_lblUnReadUI)
        {
            return;
        }
        int unreadCount = MailLogic.Instance.ReadMailCount();
        m_lblUnReadUI.text = unreadCount.ToString();
    }

	//设置邮件数目
    public void setMailCount()
	{
        // Refreshes both count labels; each one is skipped when its label was not found.
        DisPlayMaxCount();
        DisPlayunReadCount();
    }

    //刷新邮件列表
    public void RefreshMailSummaryList( List<MailLogic.MailDataInfo> listMail )
    {

        // A null list or missing control returns early, so the only empty case below is a list
        // with Count 0.
        if (null == listMail || null == cboMailListCtrl)
        {
            return;
        }

        // An empty list resets defSelId to 0, and a single mail makes that mail's id the default.
        // With two or more mails, defSelId keeps its previous value.
        bool bempty = null == listMail || 0 == listMail.Count;

        if (bempty)
        {
            cboMailListCtrl.defSelId = 0;
        }
        else if( listMail.Count == 1 )
        {
            cboMailListCtrl.defSelId = listMail[0].mailItem.MailId;
        }

        // The whole list is handed to the control, with null as the second argument.
        cboMailListCtrl.UpdateMailList( listMail,  null );

    }

    //清除当前列表
    public void ClearMailSummaryList()
    {
        // Forwards to the control's ClearMailList when the control exists; otherwise it does
        // nothing.
        if (null == cboMailListCtrl)
        {
            return;
        }
        cboMailListCtrl.ClearMailList();
    }

    //重置信息
    public void ResetMailSummaryListInfo(MailLogic.MailDataInfo maildatainfo)
    {
        // Hands the given mail record to the control's ResetInfo; nothing happens when the control
        // is missing.
        if (null == cboMailListCtrl)
        {
            return;
        }
        cboMailListCtrl.ResetInfo(maildatainfo);
    }

    //移除某一项
    public void ReMoveMailSummaryListInfo(long mailID)
    {
        // Asks the control to remove the entry for mailID; nothing happens when the control is
        // missing.
        if (null == cboMailListCtrl)
        {
            return;
        }
        cboMailListCtrl.RemoveInfo(mailID);
    }

    //选中第一个条目
    public void SelectFirstItem(long mailID)
	{
        // Marks the summary for mailID as selected; an id with no summary in the control changes
        // nothing.
        if (null == cboMailListCtrl)
        {
            return;
        }

        if (null == cboMailListCtrl.GetMailSummary(mailID))
        {
            return;
        }

        cboMailListCtrl.GetMailSummary(mailID).Selected = true;
    }
}
