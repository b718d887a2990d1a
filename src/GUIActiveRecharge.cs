/*
 * Drives a recharge-activity window with tab buttons on the left and a scrolling list of prize
 * boards on the right. On init it caches the scene nodes, hides the two templates, refreshes the
 * tabs, tells RechargeActiveMgr the UI is loaded and selects the first-recharge tab. Each tab is
 * hidden when its server switch is off, and its tip mark follows ActiveMgr's update flag.
 * AddRechargeInfo rebuilds the right side: it clears old boards, clones the board template once
 * per prize info, fills each clone through the nested ActiveRechargeBoard and stacks the clones
 * downward by their computed heights. m_RechargeBoardInfo maps each info's Index to its board.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUIActiveRecharge : GUIBase
{
    /// <summary>
    /// Board template under PartPanel; it is hidden on init and cloned once per prize info, so it
    /// is never shown itself.
    /// </summary>
    private GameObject                  m_InfoBoardObj = null;
    /// <summary>
    /// Container for the cloned boards; ClearAwardInfo destroys every child it holds, so it must
    /// contain nothing but boards.
    /// </summary>
    private GameObject                  m_InfoBoardPanel = null;
    private GameObject                  m_LeftAreaObj = null;
    /// <summary>
    /// Grid on the left tab area; RefreshGiftEffect asks it to lay out again after tab visibility
    /// changes.
    /// </summary>
    private UIGrid                      m_LeftAreaGrid = null;
    /// <summary>
    /// Clipped scroll panel; AddRechargeInfo sets its local y and clip-range y back to 0, so each
    /// rebuilt list starts at the top.
    /// </summary>
    private UIPanel m_PartPanel = null;
    /// <summary>
    /// Keyed by ActivityPrizeInfo.Index and cleared before each rebuild; a repeated Index
    /// overwrites the earlier board entry, but both boards stay on screen.
    /// </summary>
    private Hashtable                   m_RechargeBoardInfo = new Hashtable();

    /// <summary>
    /// HighLightBtn gives the selected tab the Can sprite and every other tab the Not sprite; these
    /// are public statics, so a change affects every instance.
    /// </summary>
    public static string m_strNotAwardSpriteName = "NormalBack";
    public static string m_strCanAwardSpriteName = "PressedBack";

    /// <summary>
    /// Holds the widgets of one cloned board; Init must run before SetInfo because SetInfo only
    /// writes to the references Init found, and GetHeight reads the info that SetInfo stored.
    /// </summary>
    public class ActiveRechargeBoard
    {
        // 板块内的控件
        private GameObject  m_Line1Obj       = null;
        private GameObject  m_Line2Obj       = null;
        private GameObject  m_Line3Obj = null;
        private GameObject  m_Line3PosObj = null;
        /// <summary>
        /// Set by SetInfo; GetHeight and the line-3 shift read the prize counts from it.
        /// </summary>
        private ZenmeTec.ActivityPrizeInfo   m_info = null;
        private UILabel     m_ProgressNumber = null;
        private UIGrid      m_PrizeGrid = null;
        /// <summary>
        /// In-board prize template; it sits under AwardPanel and not under the prize Grid, so the
        /// board's ClearAwardInfo never destroys it.
        /// </summary>
        private GameObject  m_PrizeObj = null;
        private GameObject  m_RecieveBtn = null;
        private UISlider    m_ProgressBar = null;
        private GameObject  m_ProgressObj = null;
        private UILabel        m_ProgressName = null;
        private UILabel        m_ContentLabel = null;
        private RechargeActiveEvent m_RecieveEvent = null;

        // 初始化
        public void Init(GameObject ParentObj)
        {
            // 获取该板块上的显示进度条的文本
            GameObject ProgressNumberObj = NGUITools.FindChild(ParentObj, "Main/Line3Obj/ProgressGroup/ProgressNumber");
            // All paths are relative to the board root; a child that is not found leaves its field
            // null, and later steps skip it.
            if (ProgressNumberObj != null)
            {
                m_ProgressNumber = ProgressNumberObj.GetComponent<UILabel>();
            }

            // 获取物品的预制件
            m_PrizeObj = NGUITools.FindChild(ParentObj, "Main/AwardPanel/Item");
            if (m_PrizeObj != null)
            {
                // Hidden so that only the clones made in SetInfo show up.
                m_PrizeObj.SetActive(false);
            }

            // 获取物品的Grid
            GameObject GridObj = NGUITools.FindChild(ParentObj, "Main/AwardPanel/Grid");
            if (GridObj != null)
            {
                m_PrizeGrid = GridObj.GetComponent<UIGrid>();
            }

            // 获取活动总进度对象
            m_ProgressObj = NGUITools.FindChild(ParentObj, "Main/Line3Obj/ProgressGroup");

            // 获取进度条名字
            GameObject ProgressNameObj = NGUITools.FindChild(ParentObj, "Main/Line3Obj/ProgressGroup/ProgressName");
            if (ProgressNameObj != null)
            {
                m_ProgressName = ProgressNameObj.GetComponent<UILabel>();
            }

            // 获取进度条
            GameObject ProgressBarObj = NGUITools.FindChild(ParentObj, "Main/Line3Obj/ProgressGroup/ProgressBar");
            if (ProgressBarObj != null)
            {
                m_ProgressBar = ProgressBarObj.GetComponent<UISlider>();
            }

            // 获取内容Label
            GameObject InfoLabelObj = NGUITools.FindChild(ParentObj, "Main/InfoLabel");
            if (InfoLabelObj != null)
            {
                m_ContentLabel = InfoLabelObj.GetComponent<UILabel>();
            }

            // 获取Line1对象
            m_Line1Obj = NGUITools.FindChild(ParentObj, "Line1");

            // 获取Line2对象
            m_Line2Obj = NGUITools.FindChild(ParentObj, "Line2");

            // 获取Line3对象
            m_Line3Obj = NGUITools.FindChild(ParentObj, "Line3");

            // 获取Line3显示部分对象
            m_Line3PosObj = NGUITools.FindChild(ParentObj, "Main/Line3Obj");


            // 获取"领取奖励"按钮
            m_RecieveBtn = NGUITools.FindChild(ParentObj, "Main/Line3Obj/GetAwardButton");
            if (m_RecieveBtn != null)
            {
                // SetInfo writes the info's Index into this component, so a click on the button
                // can tell which entry it belongs to.
                m_RecieveEvent = m_RecieveBtn.GetComponent<RechargeActiveEvent>();
            }
        }

        // 设置信息
        public void SetInfo(ZenmeTec.ActivityPrizeInfo info)
        {
            // Stored before the null check, so a null info makes GetHeight return 0 for this
            // board.
            m_info = info;

            // 第一行
            if (m_ProgressNumber != null)
            {
                // Progress text and bar are cleared first, so a null info or missing parameters
                // leave them blank or at 0.
                m_ProgressNumber.text = string.Empty;
            }

            // 进度条
            if (m_ProgressBar != null)
            {
                m_ProgressBar.sliderValue = 0.0f;
            }

            if (m_ProgressName != null)
            {
                // The progress name comes from ActiveMgr's current title, not from info; when the
                // message text is empty the whole progress group is hidden.
                string strName = GetProgressNameMsg(ActiveMgr.Instance.ShowActiveTitle);
                if (!string.IsNullOrEmpty(strName))
                {
                    m_ProgressName.text = strName;                    
                }
                // 没有进度条和名字是不显示
                else if(m_ProgressObj != null)
                {
                    m_ProgressObj.SetActive(false);
                }
            }

            // Destroys the previous prize clones before any new ones are built; this runs even
            // when info is null.
            ClearAwardInfo();
            if (info == null)
            {
                return;
            }

            // 设置可领状态
            if (m_RecieveBtn != null)
            {
                // The receive button shows only while CanGetPrize is true.
                m_RecieveBtn.SetActive(info.CanGetPrize);
            }

            if (m_ContentLabel != null)
            {
                m_ContentLabel.text = info.Content;
            }

            // 设置索引用于点击函数
            if (m_RecieveEvent != null)
            {
                m_RecieveEvent.nIndex = info.Index;
            }

            // 有进度参数时设置进度
            if (info.Param != null
                && info.CompletedParam != null
                && info.Param.Count != 0
                && info.CompletedParam.Count != 0)
            {
                // 进度与总数
                string strFront = info.CompletedParam[0];
                string strBack = info.Param[0];

                // 设置进度文本
                if (m_ProgressNumber != null)
                {
                    string strContent = string.Empty;
                    // For example CompletedParam "3" and Param "5" give the text "3/5".
                    strContent = strFront + "/" + strBack;
                    m_ProgressNumber.text = strContent;
                }

                // 设置进度条
                if (m_ProgressBar != null)
                {
                    int nFront = 0, nBack = 0;
                    // A string that fails to parse leaves 0; a target of 0 skips the division, so
                    // the bar stays at 0. With 3 and 5 the bar value is 3/5 = 0.6.
                    int.TryParse(strFront, out nFront);
                    int.TryParse(strBack, out nBack);
                    if (nBack != 0)
                    {
                        m_ProgressBar.sliderValue = (float)nFront / nBack;
                    }
                }
            }
            

            // 奖励部分
            if (m_PrizeGrid != null && m_PrizeObj != null && m_PrizeObj != null)
            {                
                // The template is hidden again before it is cloned; each clone is activated on its
                // own.
                m_PrizeObj.SetActive(false);
                // 单个物品
                if (info.ItemPrizes != null)
                {     
                    foreach (ZenmeTec.ItemPrize item in info.ItemPrizes)
                    {
                        // 获取并设置物品信息
                        string strName = string.Empty;
                        string strIconName = string.Empty;
                        // The bag type selects the data table; a type that is neither BaseItem nor
                        // BaseAvatar leaves name and icon empty, but a clone is still made and its
                        // icon load is still asked for by type.
                        EBagItemType eBagType = Item.GetBagType(item.ItemId);
                        if (eBagType == EBagItemType.EBagItemType_BaseItem)
                        {
                            BaseItem pTempItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(item.ItemId);
                            if (pTempItem != null)
                            {
                                strName = pTempItem.SzName;
                                strIconName = pTempItem.SzIcon;
                            }
                        }
                        else if (eBagType == EBagItemType.EBagItemType_BaseAvatar)
                        {
                            BaseAvatar pTempItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(item.ItemId);
                            if (pTempItem != null)
                            {
                                strName = pTempItem.szName;
                                strIconName = pTempItem.szIcon;
                            }
                        }

                        // 实例化一个新的预制件并赋值数据
                        GameObject PrizeItemObj = Instantiate(m_PrizeObj) as GameObject;
                        PrizeItemObj.SetActive(true);
                        PrizeItemObj.transform.parent = m_PrizeGrid.transform;
                        PrizeItemObj.transform.localPosition = m_PrizeObj.transform.localPosition;
                        PrizeItemObj.transform.localScale = m_PrizeObj.transform.localScale;

                        // 名称
                        GameObject NameLabel = NGUITools.FindChild(PrizeItemObj, "Back/NewName");
                        if (null != NameLabel)
                        {
                            UILabel label = NameLabel.GetComponent<UILabel>();
                            label.text = strName;
                        }

                        // 数量
                        GameObject NumberLabel = NGUITools.FindChild(PrizeItemObj, "Back/CountLabel");
                        if (null != NumberLabel)
                        {
                            UILabel label = NumberLabel.GetComponent<UILabel>();
                            // The count label shows, for example, "X 5" for a count of 5.
                            label.text = "X " + item.Count.ToString();
                        }

                        // 设置图标与大小
                        GameObject ItemImage = NGUITools.FindChild(PrizeItemObj, "Back/ItemImage");
                        if (null != ItemImage)
                        {
                            UITexture texture = ItemImage.GetComponent<UITexture>();
                            ItemIconLoader.Instance.LoadIcon(eBagType, item.ItemId, texture);
                        }                        
                    }
                }

                // 货币物品
                if(info.MoneyPrizes != null)
                {
                    foreach (var item in info.MoneyPrizes)
                    {
                        // 实例化一个预制件
                        GameObject PrizeItemObj = Instantiate(m_PrizeObj) as GameObject;
                        PrizeItemObj.SetActive(true);
                        PrizeItemObj.transform.parent = m_PrizeGrid.transform;
                        PrizeItemObj.transform.localPosition = m_PrizeObj.transform.localPosition;
                        PrizeItemObj.transform.localScale = m_PrizeObj.transform.localScale;

                        // 获取货币资源名称和显示title
                        string strIconPath = string.Empty;
                        string strNameTitle = string.Empty;
                        // For a currency prize, ActiveMgr supplies both the icon asset name and
                        // the title, and the icon is then loaded by that name through
                        // HeadIconLoader.
                        ActiveMgr.GetIconAssetName(item.CurrencyType, out strIconPath, out strNameTitle);

                        // 名称
                        GameObject NameLabel = NGUITools.FindChild(PrizeItemObj, "Back/NewName");
                        if (null != NameLabel)
                        {
                            UILabel label = NameLabel.GetComponent<UILabel>();
                            label.text = strNameTitle;
                        }

                        // 数量
                        GameObject NumberLabel = NGUITools.FindChild(PrizeItemObj, "Back/CountLabel");
                        if (null != NumberLabel)
                        {
                            UILabel label = NumberLabel.GetComponent<UILabel>();
                            label.text = "X " + item.Count.ToString();
                        }

                        // 设置图标与大小
                        GameObject ItemImage = NGUITools.FindChild(PrizeItemObj, "Back/ItemImage");
                        if (null != ItemImage)
                        {
                            UITexture texture = ItemImage.GetComponent<UITexture>();
                            HeadIconLoader.Instance.LoadIcon(strIconPath, texture);
                        }
                    }
                }
                
            }

            // 根据奖励数量调整第三行并重置位置
            if (m_Line3PosObj != null && m_info != null
                && m_Line1Obj != null && m_Line2Obj != null && m_Line3Obj != null)
            {                
                // Item and currency prizes count together toward the rows of four.
                int nPrizeCount = 0;
                if (m_info.ItemPrizes != null)
                {
                    nPrizeCount += m_info.ItemPrizes.Count;
                }
                // 货币物品
                if (m_info.MoneyPrizes != null)
                {
                    nPrizeCount += m_info.MoneyPrizes.Count;
                }

                // This gives the number of four-wide rows beyond the first, because the -0.1 drops
                // exact multiples: 4 prizes give 0.9, so 0; 5 give 1.15, so 1; 8 give 1.9, so 1; 9
                // give 2.15, so 2; 0 give -0.1, which truncates to 0.
                int nLine2Count = (int)(nPrizeCount / 4.0f - 0.1f);

                /// 第二行有几个
                float fLine2Y = nLine2Count * m_Line2Obj.transform.localScale.y; // Line1的高，第二行
                Vector3 StartPos = m_Line3PosObj.transform.localPosition;
                StartPos.y -= fLine2Y;
                m_Line3PosObj.transform.localPosition = StartPos;
            }

            // 更新奖励Grid
            m_PrizeGrid.repositionNow = true;
        }

        // 获取高度
        public float GetHeight()
        {
            // A board with no info or missing line objects adds no height, so the next board in
            // AddRechargeInfo is placed at the same offset.
            if (m_info == null || m_Line1Obj == null || m_Line2Obj == null || m_Line3Obj == null)
            {
                return 0.0f;
            }

            int nPrizeCount = 0;
            if (m_info.ItemPrizes != null)
            {
                nPrizeCount += m_info.ItemPrizes.Count;
            }
            if (m_info.MoneyPrizes != null)
            {
                nPrizeCount += m_info.MoneyPrizes.Count;
            }

            /// 第二行有几个
            float fLine2Count = nPrizeCount / 4.0f + 0.99f;
            int nLine2Count = (int)(fLine2Count - 0.1f);

            /// 高度
            float fHeight = m_Line1Obj.transform.localScale.y + m_Line3Obj.transform.localScale.y;  // Line1的高 + Line3的高搞
            // Heights are read from each line object's localScale.y. For example, with Line1 40,
            // Line3 60, Line2 80 and 5 prizes, the height is 40 + 60 + 2 * 80 = 260.
            fHeight += nLine2Count * m_Line2Obj.transform.localScale.y;  // 第二行的高度

            // 完成
            return fHeight;
        }

        // 清理信息
        public void ClearAwardInfo()
        {
            // Deletes every clone under the prize grid.
            if (m_PrizeGrid == null || m_PrizeObj == null)
            {
                return;
            }

            // DestroyImmediate is needed so that childCount drops at once; Destroy is deferred to
            // the end of the frame, so with it this loop would never end.
            while (m_PrizeGrid.transform.childCount != 0)
            {
                Transform prizeItem = m_PrizeGrid.transform.GetChild(0);
                if (prizeItem != null)
                {
                    DestroyImmediate(prizeItem.gameObject);
                }
            }
        }

        // 获取进度名字
        public string GetProgressNameMsg(ActiveTitle title)
        {
            // A title with no case keeps MSG_ID_ERROR, and that message's text is returned;
            // SetInfo hides the progress group only when the text is empty.
            MESSAGE_ID idMsg = MESSAGE_ID.MSG_ID_ERROR;
            switch (title)
            {
                case ActiveTitle.EActiveTitle_SignInCount:
                    idMsg = MESSAGE_ID.SIGNIN_PROGRESS_1;
                    break;
                case ActiveTitle.EActiveTitle_Recharge:
                    idMsg = MESSAGE_ID.SIGNIN_PROGRESS_2;
                    break;
                case ActiveTitle.EActiveTitle_RechargeContinue:
                    idMsg = MESSAGE_ID.SIGNIN_PROGRESS_3;
                    break;
                case ActiveTitle.EActiveTitle_CostIB:
                    idMsg = MESSAGE_ID.SIGNIN_PROGRESS_4;
                    break;
                case ActiveTitle.EActiveTitle_CostFreeIB:
                    idMsg = MESSAGE_ID.SIGNIN_PROGRESS_5;
                    break;
                case ActiveTitle.EActiveTitle_CostCoupon:
                    idMsg = MESSAGE_ID.SIGNIN_PROGRESS_6;
                    break;
            }
            string strName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(idMsg);
            return strName;
        }
    };


    public override void        OnInitMainUI(AssetBundle AssetData)
    {
        // All lookups are global paths under m_strUIRoot; a node that is not found leaves its
        // field null.
        GameObject PartObj = GameObject.Find(m_strUIRoot + "/RightArea/PartPanel");
        if (PartObj != null)
        {
            m_PartPanel = PartObj.GetComponent<UIPanel>();
        }
        // 信息板块模板
        m_InfoBoardObj = GameObject.Find(m_strUIRoot + "/RightArea/PartPanel/Part1");
        if(m_InfoBoardObj != null)
        {
            // The board template is hidden; only the clones made in AddRechargeInfo are activated.
            m_InfoBoardObj.SetActive(false);
        }
        // 信息板块显示区域
        m_InfoBoardPanel = GameObject.Find(m_strUIRoot + "/RightArea/PartPanel/Grid");

        // 缓存下UI的根节点
        m_LeftAreaObj = GameObject.Find(m_strUIRoot + "/LeftArea");
        if (m_LeftAreaObj != null)
        {
            m_LeftAreaGrid = m_LeftAreaObj.GetComponent<UIGrid>();
        }


        // 刷新标志信息
        RefreshGiftEffect();

        // The manager is told loading is done before the first tab is clicked, so the click can
        // act on a ready UI.
        RechargeActiveMgr.Instance.LoadUIFinish();

        // 点击第一个
        RechargeActiveMgr.Instance.OnClickTab(ActiveTitle.EActiveTitle_RechargeFirst);
    }

    public override void OnDestroyUI()
    {
        // Notifies the manager that this UI is gone.
        RechargeActiveMgr.Instance.DestroyUIFinish();
    }

    public override void OnFocus(object obj)
    {
        // 有打开聊天
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            // The shared chat widget is hidden while the chat UI itself is shown, and shown
            // otherwise.
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    // 点亮按钮
    public void HighLightBtn(ActiveTitle title)
    {
        if(m_LeftAreaObj == null)
        {
            return;
        }

        // Each left-area child is checked for a direct "Button" child that has a
        // RechargeActiveEvent and a "Background" sliced sprite; a child without any of these is
        // skipped.
        for (int i = 0; i < m_LeftAreaObj.transform.childCount; ++i)
        {
            Transform childTransform = m_LeftAreaObj.transform.GetChild(i);
            if (childTransform != null)
            {
                Transform buttonTransform = childTransform.FindChild("Button");
                if (buttonTransform != null)
                {
                    // 获取活动按钮索引标志
                    RechargeActiveEvent pEvent = buttonTransform.gameObject.GetComponent<RechargeActiveEvent>();
                    if (pEvent != null)
                    {
                        // 获取背景
                        Transform backTransform = buttonTransform.gameObject.transform.FindChild("Background");
                        if (backTransform != null)
                        {
                            UISlicedSprite sp = backTransform.gameObject.GetComponent<UISlicedSprite>();
                            if (sp != null)
                            {
                                // The tab whose title matches gets the pressed sprite, and all
                                // other tabs get the normal one.
                                if (pEvent.EActiveTitle == title)
                                {
                                    sp.spriteName = m_strCanAwardSpriteName;
                                }
                                else
                                {
                                    sp.spriteName = m_strNotAwardSpriteName;
                                }
                            }
                        }
                    }
                }

                
            }
        }
    }

    // 添加信息
    public void AddRechargeInfo(List<ZenmeTec.ActivityPrizeInfo> infoList)
    {
        // 把列表调到初始位置
        m_PartPanel.gameObject.transform.localPosition = new Vector3(m_PartPanel.gameObject.transform.localPosition.x, 0, m_PartPanel.gameObject.transform.localPosition.z);
        m_PartPanel.clipRange = new Vector4(m_PartPanel.clipRange.x, 0, m_PartPanel.clipRange.z, m_PartPanel.clipRange.w);

        // 先清理掉原来的
        ClearAwardInfo();

        // 没有列表或没有有效的显示容器，直接返回
        if (infoList == null || infoList.Count == 0
            || m_InfoBoardPanel == null || m_InfoBoardObj == null
            || m_PartPanel == null)
        {
            return;
        }

        // 设置显示
        float fDistance = 0.0f;
        foreach (ZenmeTec.ActivityPrizeInfo info in infoList)
        {
            // 实例化预制件
            GameObject ActiveBoardObj = Instantiate(m_InfoBoardObj) as GameObject;
            if (ActiveBoardObj == null)
            {
                continue;
            }

            // 调整位置
            ActiveBoardObj.SetActive(true);
            ActiveBoardObj.transform.parent = m_InfoBoardPanel.transform;
            // Scale is set to one after parenting, so the clone does not pick up a scale from the
            // container.
            ActiveBoardObj.transform.localScale = Vector3.one;

            // 初始化信息
            ActiveRechargeBoard BoardInfo = new ActiveRechargeBoard();
            BoardInfo.Init(ActiveBoardObj);
            // Init comes before SetInfo, and SetInfo before GetHeight below, because each step
            // relies on the one before it.
            BoardInfo.SetInfo(info);
            m_RechargeBoardInfo[info.Index] = BoardInfo;

            // 调整父类位置
            ActiveBoardObj.transform.localPosition = new Vector3(0, fDistance, 0);

            // 增加偏移量
            fDistance -= BoardInfo.GetHeight();
        }
    }

    // 清理奖励信息
    public void ClearAwardInfo()
    {
        if (m_InfoBoardPanel == null
            || m_RechargeBoardInfo == null)
        {
            return;
        }

        // 清理掉索引列表
        m_RechargeBoardInfo.Clear();

        // 遍历
        while (m_InfoBoardPanel.transform.childCount != 0)
        {
            Transform childTransform = m_InfoBoardPanel.transform.GetChild(0);  // m_InfoBoardPanel中删除了删除本身，所以只要一直第一个就删掉了所有孩子
            if (childTransform != null)
            {
                DestroyImmediate(childTransform.gameObject);
            }
        }
    }

    // 刷新是否要提示
    public void RefreshGiftEffect()
    {
        // 没有则跳过
        if (m_LeftAreaObj == null || m_LeftAreaGrid == null)
        {
            return;
        }

        // Each left-area child whose "Button" has a RechargeActiveEvent is handled by its
        // ActiveTitle.
        for (int i = 0; i < m_LeftAreaObj.transform.childCount; ++i)
        {
            Transform childTransform = m_LeftAreaObj.transform.GetChild(i);
            if (childTransform != null)
            {
                GameObject buttonTransform = NGUITools.FindChild(childTransform.gameObject, "Button");
                if (buttonTransform != null)
                {
                    // 获取活动按钮索引标志
                    RechargeActiveEvent pEvent = buttonTransform.GetComponent<RechargeActiveEvent>();
                    if (pEvent != null)
                    {
                        ActiveTitle title = pEvent.EActiveTitle;
                        // A tab whose server switch is off is deactivated; this method never
                        // activates a tab again.
                        bool bShow = ServerInfoMgr.Instance.GetActiveSwitch(title);
                        if (!bShow)
                        {
                            childTransform.gameObject.SetActive(false);
                        }

                        // 显隐是否需要红色感叹号
                        ZenmeTec.GMActivityType eGMType;
                        ZenmeTec.GMActivitySubType eGMSubType;
                        // Only titles that map to a server activity type get their "Tip" mark
                        // updated; for any other title the mark is left as it is.
                        if (ActiveMgr.Instance.GetServerActiveTitleType(title, out eGMType, out eGMSubType))
                        {
                            GameObject tagObj = NGUITools.FindChild(childTransform.gameObject, "Tip");
                            // The tip is shown while ActiveMgr reports an update for that activity
                            // type, and hidden otherwise.
                            if (ActiveMgr.Instance.GetActivityUpdate(eGMType))
                            {
                                // 更新
                                tagObj.SetActive(true);

                            }
                            else
                            {
                                // 没有更新
                                tagObj.SetActive(false);
                            }
                        }
                    }
                }


            }
        }
        // 调整下位置
        m_LeftAreaGrid.repositionNow = true;
    }

};
