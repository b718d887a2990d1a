/*
 * Drives the GM activity panel. Recv_GetGMActivityInfo stores the server's activity list, fills
 * the tab grid with one entry per non-null activity and shows the first one. ShowActiveDetail
 * fills the detail panel with the activity's name, icon, text, progress lines, button and status
 * sprites. It also clones the hidden reward template once per item or money prize and tracks the
 * clones so ClearAllItemData can destroy them before the next view. OpenAwardBag rebuilds the
 * award bag for one activity id from the stored list and routes the claim back through
 * ActiveInfoCallBack. All state lives in the single shared instance.
 */
using ZenmeTec;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class GMActivePublishLogic
{
    #region 数据定义
    /// <summary>
    /// Activity list from the last Recv_GetGMActivityInfo. ShowActiveDetail(int) indexes it and
    /// OpenAwardBag searches it, so it must be received before either is called.
    /// </summary>
    List<GMActivityInfo> m_GmActivityInfos = null;
    /// <summary>
    /// Cleared on each new activity list. Each detail view shown after that appends one entry
    /// holding the viewed activity id.
    /// </summary>
    private IList<GMActivePubInfo> m_lstActive = new List<GMActivePubInfo>();
    /// <summary>
    /// Reward clones keyed by prize item id. A later prize with the same id replaces the earlier
    /// entry, so only the last clone for that id is destroyed through this table.
    /// </summary>
    Hashtable m_ItemListToClear = new Hashtable();
    /// <summary>
    /// Money reward clones keyed by icon path. Prizes that resolve to the same path keep only the
    /// last clone here.
    /// </summary>
    Hashtable m_GoldListToClear = new Hashtable();
    /// <summary>
    /// Per-view copy of the UI's icon material, kept so the next view can destroy it before making
    /// a new one.
    /// </summary>
    Material m_ActiveIconMat = null;
    #endregion

    private static readonly GMActivePublishLogic g_Instance = new GMActivePublishLogic();

    public static GMActivePublishLogic Instance
    {
        get { return GMActivePublishLogic.g_Instance; }
    }

    #region 收发消息
    /// <summary>
    /// Replaces the stored list and rebuilds the tab grid, then shows the first activity. A null
    /// message or null list returns early and leaves the previous state and UI untouched.
    /// </summary>
    public void Recv_GetGMActivityInfo(SCGetGMActivityInfoMsg MsgData)
    {
        if (MsgData == null || MsgData.GmActivityInfos == null)
        {
            return;
        }
        m_lstActive.Clear();
        m_GmActivityInfos = MsgData.GmActivityInfos;
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.ClearGirdNames();
        // Null entries get no tab, but the loop index is still passed. A tab's index therefore
        // matches its position in m_GmActivityInfos, which ShowActiveDetail(int) uses directly.
        for (int i = 0; i < MsgData.GmActivityInfos.Count; i ++)
        {
            if (MsgData.GmActivityInfos[i] == null)
            {
                continue;
            }
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.PushNoteToGrid(MsgData.GmActivityInfos[i].ActivityName, i);
        }
        // Page count uses the full list length, null entries included.
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.SetPageCount(MsgData.GmActivityInfos.Count);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.SetCurPage(0);

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI != null
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.Grid)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.Grid.repositionNow = true;
        }
        // With an empty list, index 0 is out of range, so the detail panel is hidden instead.
        this.ShowActiveDetail(0);
    }

    /// <summary>
    /// A valid index highlights the tab and fills the detail panel. Any index outside 0..Count-1,
    /// such as -1 or Count, hides the panel if it exists.
    /// </summary>
    public void ShowActiveDetail(int nIndex)
    {
        if (nIndex >= 0
            && nIndex < m_GmActivityInfos.Count)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.HighLightBtn(nIndex);
            ShowActiveDetail(m_GmActivityInfos[nIndex]);
        }
        else
        {
            GameObject ActiveInfo = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.ActiveInfo;
            if (null == ActiveInfo)
            {
                return;
            }
            ActiveInfo.SetActive(false);
        }
    }
    #endregion
    #region 数据清理
    /// <summary>
    /// Destroys the reward clones from the previous view and empties both tables. For item rewards
    /// it also drops the loaded icon through ItemIconLoader.Delete, using the bag type derived from
    /// the item id.
    /// </summary>
    public void ClearAllItemData()
    {
        // items
        if (m_ItemListToClear != null)
        {
            foreach (int item in m_ItemListToClear.Keys)
            {
                GameObject.DestroyImmediate(m_ItemListToClear[item] as GameObject);
                EBagItemType itemType = Item.GetBagType(item);
                ItemIconLoader.Instance.Delete(itemType, item);
            }
            m_ItemListToClear.Clear();
        }
        // icons
        if (m_GoldListToClear != null)
        {
            // A money clone is destroyed only if it still has an ItemImage texture child. Either
            // way, the table is emptied afterwards.
            foreach (string gold in m_GoldListToClear.Keys)
            {
                GameObject FromLoadGameObject = m_GoldListToClear[gold] as GameObject;
                if (FromLoadGameObject == null)
                {
                    continue;
                }
                UITexture tTex = NGUITools.FindChildComponent<UITexture>(FromLoadGameObject, "ItemImage");
                if (tTex == null)
                {
                    continue;
                }
                GameObject.DestroyImmediate(FromLoadGameObject);
            }
            m_GoldListToClear.Clear();
        }
    }
    #endregion

    #region 内部函数
    /// <summary>
    /// Fills the detail panel for one activity. It returns without touching the panel if the
    /// activity or any required UI object is missing.
    /// </summary>
    void ShowActiveDetail(GMActivityInfo info)
    {
        if (info == null)
        {
            return;
        }
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI == null)
        {
            return;
        }
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.ActiveInfo || null == GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.GridRoot)
        {
            return;
        }

        GameObject ActiveInfo = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.ActiveInfo;
        if (null == ActiveInfo)
        {
            return;
        }
        ActiveInfo.SetActive(true);
        // Tracked clones are cleared before this view adds new entries to the tables.
        ClearAllItemData();

        //奖励设置
        GameObject GridTransform = NGUITools.FindChild(ActiveInfo, "Object/AwardPanel/Grid");
        UIGrid tGrid = null;
        if (GridTransform != null)
        {
            // DestroyImmediate removes the child at once, so childCount drops on each pass and
            // index 0 is always the next child. A deferred Destroy would not shrink the count
            // inside this loop.
            while (GridTransform.transform.childCount != 0)
            {
                Transform recycle = GridTransform.transform.GetChild(0);
                if (recycle != null)
                {
                    GameObject.DestroyImmediate(recycle.gameObject);
                }
            }
            // The grid is flagged to reposition here and again after the reward clones are added.
            tGrid = GridTransform.GetComponent<UIGrid>();
            if (tGrid != null)
            {
                tGrid.repositionNow = true;
            }
        }

        // ===============================================================================
        // 界面显示
        // ===============================================================================
        GMActivePubInfo gminfosign = new GMActivePubInfo();
        GameObject ui = null;
        UILabel text = null;
        UITexture icon = null;
        UISprite sprite = null;

        //UI name
        ui = NGUITools.FindChild(ActiveInfo, "Object/NameLabel");
        if (null != ui)
        {
            text = ui.GetComponent<UILabel>();
            if (null != text)
            {
                text.text = info.ActivityName;
            }
        }

        //UI icon
        ui = NGUITools.FindChild(ActiveInfo, "Object/Tex");
        // The icon is set only when the UI supplies a template material.
        if (null != ui
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.ActiveIconMat)
        {
            icon = ui.GetComponent<UITexture>();
            if (null != icon)
            {
                // The previous copy is destroyed first, so repeated views keep at most one copy
                // alive. The new copy is assigned to this texture before the icon loads into it.
                if (m_ActiveIconMat != null)
                {
                    GameObject.Destroy(m_ActiveIconMat);
                }
                Material newMat = new Material(GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.ActiveIconMat);
                m_ActiveIconMat = newMat;
                icon.material = newMat;
                HeadIconLoader.Instance.LoadIcon(info.Icon, icon);
            }
        }

        //UI Content Txt
        ui = NGUITools.FindChild(ActiveInfo, "Object/InstructionLabel");
        if (null != ui)
        {
            text = ui.GetComponent<UILabel>();
            if (null != text)
            {
                text.text = info.Content;
            }
        }

        //UI Finished Txt
        ui = NGUITools.FindChild(ActiveInfo, "Object/FinishLabel");
        if (null != ui)
        {
            text = ui.GetComponent<UILabel>();
            if (null != text)
            {
                string Content = string.Empty;

                // Builds one line per Param entry as "desc      completed/target", joined by
                // newlines with none after the last. Example: ParamDesc ["Kills"], CompletedParam
                // [3] and Param [5] give "Kills      3/5". A missing desc or completed entry for
                // an index is left out of that line. If any of the three lists is null, the label
                // is set empty.
                if (null != info.Param && null != info.CompletedParam && null != info.ParamDesc)
                {
                    for (int k = 0; k < info.Param.Count; ++k)//显示当前完成数
                    {
                        if (info.ParamDesc != null && info.ParamDesc.Count > k)
                        {
                            Content += info.ParamDesc[k].ToString() + "      ";
                        }
                        if (info.CompletedParam != null && info.CompletedParam.Count > k)
                        {
                            Content += info.CompletedParam[k].ToString() + "/"; 
                        }
                        if (info.Param != null && info.Param.Count > k)
                        {
                            Content += info.Param[k].ToString();
                            if (k + 1 != info.Param.Count)
                            {
                                Content += "\n";
                            }
                        }
                    }
                }
                text.text = Content;
            }
        }

        //UI Button
        ui = NGUITools.FindChild(ActiveInfo, "Object/Button");
        GMActivePublishEvent gmPubEvent = null;
        if (null != ui)
        {
            // Adds the event and message components when they are absent, then points the message
            // component at OnClickBtn.
            gmPubEvent = ui.GetComponent<GMActivePublishEvent>();
            if (gmPubEvent == null)
            {
                gmPubEvent = ui.AddComponent<GMActivePublishEvent>();
            }
            UIButtonMessage btnMess = ui.GetComponent<UIButtonMessage>();
            if (btnMess == null)
            {
                btnMess = ui.AddComponent<UIButtonMessage>();
            }
            btnMess.functionName = "OnClickBtn";
            GameObject tObj = NGUITools.FindChild(ui, "Background");
            if (tObj != null)
            {
                UISprite tSprite = tObj.GetComponent<UISprite>();
                if (tSprite != null)
                {
                    // State 0 or 2 uses CheckButton and State 1 uses ReceivedButton. Any other
                    // value leaves the current sprite.
                    if (info.State == 0 || info.State == 2)
                    {
                        tSprite.spriteName = "CheckButton";
                    }
                    else if (info.State == 1)
                    {
                        tSprite.spriteName = "ReceivedButton";
                    }
                }
            }
        }

        ui = NGUITools.FindChild(ActiveInfo, "Object/Finished");
        if (null != ui)
        {
            UISprite tSprite = ui.GetComponent<UISprite>();
            if (tSprite != null)
            {
                // States 1 and 2 both show Finished. Values other than 0, 1 and 2 keep the current
                // sprite.
                if (info.State == 0)
                {
                    tSprite.spriteName = "Labe3l";
                }
                else if (info.State == 1)
                {
                    tSprite.spriteName = "Finished";
                }
                else if (info.State == 2)
                {
                    tSprite.spriteName = "Finished";
                }
            }
        }

        ui = NGUITools.FindChild(ActiveInfo, "Object/RechargeButton");
        if (null != ui)
        {
            // The recharge button is shown only for activity Type 4.
            if (info.Type != 4)
            {
                ui.SetActive(false);
            }
            else
            {
                ui.SetActive(true);
            }
        }

        //礼包实际配置
        ui = NGUITools.FindChild(ActiveInfo, "Object/AwardPanel/Item");
        if (null != ui)
        {
            // The template stays hidden. Each prize gets an active clone, parented under the award
            // grid at the template's local position and scale.
            ui.SetActive(false);
            if (info.ItemPrizes != null)
            {
                foreach (ItemPrize itemprize in info.ItemPrizes)
                {
                    string itemname = string.Empty;
                    int itemcount = itemprize.Count;
                    string iconName = string.Empty;

                    // Name and icon come from the base item table or the avatar table, depending
                    // on the bag type. Any other type, or a missing table row, leaves the name
                    // empty.
                    EBagItemType EType = Item.GetBagType(itemprize.ItemId);
                    if (EType == EBagItemType.EBagItemType_BaseItem)
                    {
                        BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(itemprize.ItemId);
                        if (baseItem != null)
                        {
                            itemname = baseItem.SzName;
                            iconName = baseItem.SzIcon;
                        }
                    }
                    else if (EType == EBagItemType.EBagItemType_BaseAvatar)
                    {
                        BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(itemprize.ItemId);
                        if (baseAvatar != null)
                        {
                            itemname = baseAvatar.szName;
                            iconName = baseAvatar.szIcon;
                        }
                    }

                    GameObject reward = GameObject.Instantiate(ui) as GameObject;
                    reward.SetActive(true);
                    reward.transform.parent = GridTransform.transform;
                    reward.transform.localPosition = ui.transform.localPosition;
                    reward.transform.localScale = ui.transform.localScale;

                    GameObject MessageObject = NGUITools.FindChild(reward, "Back/NewName");
                    if (null != MessageObject)
                    {
                        UILabel uiLabel = MessageObject.GetComponent<UILabel>();
                        uiLabel.text = itemname;
                    }
                    MessageObject = NGUITools.FindChild(reward, "Back/CountLabel");
                    if (null != MessageObject)
                    {
                        UILabel uiLabel = MessageObject.GetComponent<UILabel>();
                        uiLabel.text = "X " + itemprize.Count.ToString();
                    }

                    //icon
                    MessageObject = NGUITools.FindChild(reward, "Back/ItemImage");
                    if (null != MessageObject)
                    {
                        UITexture uiIcon = MessageObject.GetComponent<UITexture>();
                        ItemIconLoader.Instance.LoadIcon(EType, itemprize.ItemId, uiIcon);

                        // A clone is tracked only when it has an ItemImage child. Untracked clones
                        // are still removed by the grid child cleanup on the next view.
                        m_ItemListToClear[itemprize.ItemId] = reward;
                    }
                }
            }

            if (info.MoneyPrizes != null)
            {
                foreach (MoneyPrize itemprize in info.MoneyPrizes)
                {
                    GameObject newReward = GameObject.Instantiate(ui) as GameObject;
                    newReward.SetActive(true);
                    newReward.transform.parent = GridTransform.transform;
                    newReward.transform.localPosition = ui.transform.localPosition;
                    newReward.transform.localScale = ui.transform.localScale;

                    string iconPath = string.Empty;
                    string iconName = string.Empty;
                    // Both the label text and the icon path come from ActiveMgr.GetIconAssetName
                    // for the currency type.
                    ActiveMgr.GetIconAssetName(itemprize.CurrencyType, out iconPath, out iconName);

                    GameObject MessageObject = NGUITools.FindChild(newReward, "Back/NewName");
                    if (null != MessageObject)
                    {
                        UILabel uiLabel = MessageObject.GetComponent<UILabel>();
                        uiLabel.text = iconName;
                    }
                    MessageObject = NGUITools.FindChild(newReward, "Back/CountLabel");
                    if (null != MessageObject)
                    {
                        UILabel uiLabel = MessageObject.GetComponent<UILabel>();
                        uiLabel.text = "X " + itemprize.Count.ToString();
                    }

                    //icon
                    MessageObject = NGUITools.FindChild(newReward, "Back/ItemImage");
                    if (null != MessageObject)
                    {
                        UITexture uiIcon = MessageObject.GetComponent<UITexture>();
                        HeadIconLoader.Instance.LoadIcon(iconPath, uiIcon);

                        m_GoldListToClear[iconPath] = newReward;
                    }
                }
            }
        }
        // Repositions the grid once all clones are in place.
        tGrid.repositionNow = true;
        if (gmPubEvent != null)
        {
            // The button event carries the shown activity's id for its click handler.
            gmPubEvent.ActivityId = info.ActiviyId;
        }

        //保存数据
        gminfosign.iActiveId = info.ActiviyId;
        m_lstActive.Add(gminfosign);
    }
    #endregion

    #region 链接接口
    /// <summary>
    /// Finds the activity by id in the stored list; the last match wins because the loop does not
    /// stop early. It then refills and opens the award bag. An unknown id does nothing.
    /// </summary>
    public void OpenAwardBag(short iActivityId)
    {
        GMActivityInfo MyInfo = null;
        foreach (GMActivityInfo sign in m_GmActivityInfos)
        {
            if (sign.ActiviyId == iActivityId)
            {
                MyInfo = sign;
            }
        }
        if (MyInfo != null)
        {
            AwardBagMgr.Instance.ClearAwardBag();

            if (MyInfo.ItemPrizes != null)
            {
                foreach (ItemPrize itemprize in MyInfo.ItemPrizes)
                {
                    string itemname = string.Empty;
						// Any bag type other than BaseItem is treated as an avatar award. Names
						// read "name X count", for example "Sword X2", or stay empty if the table
						// row is missing.
						AwardBagMgr.EAwardType itemType = AwardBagMgr.EAwardType.Avatar;
                    EBagItemType EType = Item.GetBagType(itemprize.ItemId);
                    if (EType == EBagItemType.EBagItemType_BaseItem)
                    {
                        itemType = AwardBagMgr.EAwardType.Item;
                        BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(itemprize.ItemId);

                        if (baseItem != null)
                        {
                            itemname = baseItem.SzName + " X" + itemprize.Count;
                        }
                    }
                    else
                    {
						itemType = AwardBagMgr.EAwardType.Avatar;
                        BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(itemprize.ItemId);

                        if (baseAvatar != null)
                        {
                            itemname = baseAvatar.szName + " X" + itemprize.Count;
                        }
                    }

                    AwardBagMgr.AwardInfo newAward = new AwardBagMgr.AwardInfo(itemType, itemprize.ItemId, itemname, itemprize.ValidTimeType);
                    AwardBagMgr.Instance.AddAwardInfo(newAward);
                }
            }

            if (MyInfo.MoneyPrizes != null)
            {
                foreach (MoneyPrize Moneyprize in MyInfo.MoneyPrizes)
                {
                    string moneyname = string.Empty;
                    AwardBagMgr.EAwardType EType = AwardBagMgr.EAwardType.Card;
                    // Currency type 1 becomes a card award and every other value becomes a diamond
                    // award. Money awards use item id -1 and valid time type 0.
                    if (Moneyprize.CurrencyType == 1)
                    {
                        moneyname = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Game_Card);
                        moneyname = moneyname + " X" + Moneyprize.Count;
                        EType = AwardBagMgr.EAwardType.Card;
                    }
                    else
                    {
                        moneyname = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND);
                        moneyname = moneyname + " X" + Moneyprize.Count;
                        EType = AwardBagMgr.EAwardType.Diamond;
                    }

                    AwardBagMgr.AwardInfo newAward = new AwardBagMgr.AwardInfo(EType, -1, moneyname, 0);
                    AwardBagMgr.Instance.AddAwardInfo(newAward);
                }
            }
			// The receive button is turned off unless State is 1. This method never sets it back
			// to true.
			if (MyInfo.State != 1) 
			{
				AwardBagMgr.Instance.ReceiveBtn = false;
			}
			// A claim from the bag comes back to ActiveInfoCallBack along with the activity id.
			AwardBagMgr.Instance.OpenAwardBag(PrizeType.GM_PRIZE, new AwardCallbackParam(iActivityId, 0, PrizeType.GM_PRIZE, ActiveInfoCallBack));
        }
    }

    //子线点击活动奖励领取按钮之后回调
    public void ActiveInfoCallBack(CSGetGMPrizeMsg param)
    {
        if (param != null)
        {
			// In offline play nothing is sent and the menu stays open.
			if (OfflinePlay.Offline) return;
			// The message Id is cast to short for the prize request.
			ActiveMgr.Instance.Send_GMActivityPrize((short)param.Id);	
			//策划要求领完奖励就直接关闭界面
			GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ActiveMenu);  
        }
    }

    //GM活动点击发布按钮
    public void GMPublishCallBack(CSGetGMPrizeMsg param)
    {
        // Returns without sending when the message is null or its Param is 0.
        if (param == null || param.Param == 0)
        {
            return;
        }
        AwardBagMgr.Instance.SendMsg_GetGMAward(param);
    }
    #endregion

    #region 界面显示控制
    //向左向右移动活动界面
    public void MoveActivity(bool bLeft)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.MoveGrid(bLeft);
    }

    //精确更新滚动条位置
    public void SetScrollBarIndex(int nIndex)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveGMPublishUI.SetCurPage(nIndex);
    }
    #endregion
}
