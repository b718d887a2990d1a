/*
 * Drives the constellation lottery screen: it finds its widgets by path when the UI loads, then
 * fills a looping constellation selector from the server's list of open constellation ids. Most of
 * its state changes come from calls made by ConstellationLotteryLogicMain, which this screen
 * reports to when loading and unloading finish. Those calls switch between the idle and rolling
 * effects, flip the roll button, and show either one won item or a list of star awards.
 * Single-item displays are cloned from a hidden template and cached by item id and time, so
 * showing the same prize again reuses the clone. Cached clones, award clones, loaded icons and
 * effect ids are released when the UI is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GUIConstellatioLottery : GUIBase
{
    /// <summary>
    /// Parent for all lottery effects; StartRollCircle, InitEffect and PlayItemEffect all return
    /// early when it is missing.
    /// </summary>
    GameObject m_EffectParent;
    /// <summary>
    /// Effect shown while rolling; created lazily on the first StartRollCircle, then only toggled.
    /// </summary>
    GameObject m_EffectObj1;
    /// <summary>
    /// Effect shown while idle; created lazily on the first InitEffect, then only toggled.
    /// </summary>
    GameObject m_EffectObj2;

    /// <summary>
    /// Hidden template for single prize displays; clones copy its parent, position and scale.
    /// </summary>
    GameObject m_SmallItem;
    /// <summary>
    /// Prize currently on screen; ShowLotteryGift parks it far off screen before showing the next
    /// one.
    /// </summary>
    GameObject m_CurrentItemObj;
    GameObject m_ItemPanel;

    DraggableLoopPanel m_ConsPanel;
    GameObject m_ConsContains;
    UILabel m_ShowGiftLabel;
    /// <summary>
    /// Cache of single-prize clones keyed by itemId * 1000 + Time, so the same item with a
    /// different validity time gets its own clone.
    /// </summary>
    Hashtable m_ItemList = new Hashtable();

    /// <summary>
    /// Award clones made by ShowLotteryGiftList; index-matched with m_ItemList2.
    /// </summary>
    List<GameObject> m_ItemListObj2 = new List<GameObject>();
    /// <summary>
    /// Item ids of those award clones, kept so their icons can be released in ClearLotteryGiftList.
    /// </summary>
    List<int> m_ItemList2 = new List<int>();
    /// <summary>
    /// Constellation id the server reports as current; ResetCurrentConsIndex scrolls the selector
    /// to it.
    /// </summary>
    int m_InitConsId;

    UICheckbox m_tenCheckBox;

    GameObject m_PlayerParent;
    GameObject m_StarAwardPanel;
    GameObject m_StarAwardItem;
    GameObject m_StarAwardItemParent;
    UIGrid m_StarAwardItemGrid;

    PlayerRotationSliderEvent m_RotaScript = null;
    GameObject m_PlayerMale = null;
    GameObject m_PlayerFemale = null;

    UILabel m_ItemCount = null;
    UILabel m_ItemName = null;
    UILabel m_ViewAvatarNameLabel = null;

    UILabel m_payLabel;

    /// <summary>
    /// True while the roll button shows its open sprite; StartRollCircle and StopRollCircle keep it
    /// in step with the sprite.
    /// </summary>
    bool m_bIsOpenRollBtn = true;

    /// <summary>
    /// Finds every widget by path under m_strUIRoot, and each lookup tolerates a missing node.
    /// Templates and the award panel start hidden. Only then does it tell the logic object that
    /// loading has finished and build the constellation list, because InitConsData depends on the
    /// fields found here.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_EffectParent = GameObject.Find(m_strUIRoot + "/Main/EffectParent");
        
        m_ItemPanel = GameObject.Find(m_strUIRoot + "/Main/ItemPanel");
        m_SmallItem = GameObject.Find(m_strUIRoot + "/Main/ItemPanel/Item");
        if (m_SmallItem != null)
        {
            // The template itself stays inactive; only its clones are switched on.
            m_SmallItem.SetActive(false);
        }

        GameObject tempObj = GameObject.Find(m_strUIRoot + "/Main/PayLabel");
        if (tempObj != null)
        {
            m_payLabel = tempObj.GetComponent<UILabel>();
        }

        tempObj = GameObject.Find(m_strUIRoot + "/Main/GiftLabel");
        if (tempObj != null)
        {
            m_ShowGiftLabel = tempObj.GetComponent<UILabel>();
            SetGiftName(string.Empty);
        }

        tempObj = GameObject.Find(m_strUIRoot + "/Main/RightSelectArea/Panel/Grid");
        if (null != tempObj)
        {
            m_ConsPanel = tempObj.GetComponent<DraggableLoopPanel>();
        }
        m_ConsContains = GameObject.Find(m_strUIRoot + "/Main/RightSelectArea/Panel/Contains");
        if (m_ConsContains != null)
        {
            // The container holding every constellation entry is moved far off screen;
            // InitConsData later moves the entries that are open into the loop panel.
            m_ConsContains.transform.localPosition = new Vector3(99999, 0, 0);
        }

        tempObj = GameObject.Find(m_strUIRoot + "/Main/Checkbox");
        if (tempObj != null)
        {
            m_tenCheckBox = tempObj.GetComponent<UICheckbox>();
        }
        
        m_PlayerParent = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/PlayerPos");
        tempObj = GameObject.Find(m_strUIRoot + "/Main/Rota");
        if (tempObj != null)
        {
            m_RotaScript = tempObj.GetComponent<PlayerRotationSliderEvent>();
            m_PlayerMale = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/PlayerBackMale");
            m_PlayerFemale = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/PlayerBackFemale");
        }
        
        m_StarAwardPanel = GameObject.Find(m_strUIRoot+"/Main/StarAward");
        if (m_StarAwardPanel != null)
        {
            m_StarAwardItemParent = NGUITools.FindChild(m_StarAwardPanel, "AwardPanel/Grid");
            if (m_StarAwardItemParent != null)
            {
                m_StarAwardItemGrid = m_StarAwardItemParent.GetComponent<UIGrid>();
            }
            m_StarAwardItem = NGUITools.FindChild(m_StarAwardPanel, "AwardPanel/Item");
            if (m_StarAwardItem != null)
            {
                m_StarAwardItem.SetActive(false);
            }
            m_StarAwardPanel.SetActive(false);
        }

        tempObj = GameObject.Find(m_strUIRoot + "/Main/Leave/Number");
        if (tempObj != null)
        {
            m_ItemCount = tempObj.GetComponent<UILabel>();
        }
        tempObj = GameObject.Find(m_strUIRoot + "/Main/NameLabel");
        if (tempObj != null)
        {
            m_ViewAvatarNameLabel = tempObj.GetComponent<UILabel>();
        }

        ConstellationLotteryLogicMain.Instance.LoadUiFinish();

        InitConsData();
    }
	
	/// <summary>
	/// Needs both the server's open-constellation message and the key mall item; if either is null
	/// it logs and returns, leaving the selector empty. Otherwise it sorts the entries, sets the
	/// price label, creates the control player and puts the lottery into its Init state.
	/// </summary>
	public void InitConsData()
	{
        ZenmeTec.SCGetConstellationIdsMsg scData = ConstellationLotteryLogicMain.Instance.ConsOpenMsg;
        if (scData == null)
        {
            ClientLog.Instance.LogWarningEx("InitConsData  msg === null");
            return;
        }
        if (null == ConstellationLotteryLogicMain.Instance.KeyMallItem )
        {
            ClientLog.Instance.LogWarningEx("InitConsData  KeyMallI === null");
            return;
        }

        ClientLog.Instance.LogWarningEx("InitConsData   "+scData.ToString() +"  "+ConstellationLotteryLogicMain.Instance.KeyMallItem.ToString());
        
        m_InitConsId = scData.CurrentConstellationId;

        // Each pass removes child 0, either by reparenting it into the loop panel or by destroying
        // it, so the loop ends when the container is empty. DestroyImmediate is needed because
        // Unity's Destroy is deferred to the end of the frame and would leave childCount
        // unchanged, so the loop would never finish.
        if ( (m_ConsContains != null) && (null!=m_ConsPanel))
        {
            while (m_ConsContains.transform.childCount != 0)
            {
                Transform tempChild = m_ConsContains.transform.GetChild(0);
                if (tempChild != null)
                {
                    ConstellationLotteryEvent itemScript = tempChild.gameObject.GetComponent<ConstellationLotteryEvent>();
                    if (itemScript != null)
                    {
                        // ConstellationIds holds bytes, so the entry's type is cast to byte before
                        // the lookup; entries whose type the server did not list are discarded.
                        if (scData.ConstellationIds.Contains((byte)itemScript.ConstellationType))
                        {
                            tempChild.parent = m_ConsPanel.gameObject.transform;
                        }
                        else
                        {
                            GameObject.DestroyImmediate(tempChild.gameObject);
                        }
                    }
                    else
                    {
                        GameObject.DestroyImmediate(tempChild.gameObject);
                    }
                }
            }
        }

        SetPayLabelTxt();
        
        ConstellationLotteryLogicMain.Instance.CreateControlPlayer();

        ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
	}

    /// <summary>
    /// Lays the panel out again, then scans its children in order and moves to the first one whose
    /// type matches m_InitConsId; if none matches the panel stays where it is.
    /// </summary>
    public void ResetCurrentConsIndex()
    {
        if (null != m_ConsPanel)
        {
            m_ConsPanel.Reposition();
            for (int index = 0; index < m_ConsPanel.transform.childCount; index++)
            {
                Transform tempChild = m_ConsPanel.transform.GetChild(index);
                if (tempChild != null)
                {
                    ConstellationLotteryEvent itemScript = tempChild.gameObject .GetComponent<ConstellationLotteryEvent>();
                    if ((itemScript != null)  && itemScript.ConstellationType == m_InitConsId)
                    {
                        m_ConsPanel.MoveIndexMulti(index, true);
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Null when the player position node was not found.
    /// </summary>
    public Transform PlayerParent
    {
        get
        {
            if (m_PlayerParent != null)
            {
                return m_PlayerParent.transform;
            }
            return null;
        }
    }

    /// <summary>
    /// False when there is no checkbox, so a missing widget means a single draw.
    /// </summary>
    public bool IsTenTimesChecked()
    {
        if (m_tenCheckBox != null)
        {
            return m_tenCheckBox.isChecked;
        }
        return false;
    }

    public bool IsOpenRollBtn()
    {
        return m_bIsOpenRollBtn;
    }
    /// <summary>
    /// Releases cached prize clones and their icons, resets the control player, and deletes the
    /// three lottery effects by the ids held in the logic object. The ids are then zeroed, and
    /// PlayItemEffect treats zero as no effect.
    /// </summary>
    public override void OnDestroyUI()
    {
        ClearAllGiftData();
        ConstellationLotteryLogicMain.Instance.ResetControlPlayer();
        EffectTools.Instance.Delete(ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst1);
        EffectTools.Instance.Delete(ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst2);
        EffectTools.Instance.Delete(ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst3);

        ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst1 = 0;
        ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst2 = 0;
        ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst3 = 0;
        ConstellationLotteryLogicMain.Instance.DestroyUiFinish();
    }

    public override void OnFocus(object obj)
    {
        
    }

    public void ShowLotteryGift(LotteryPool itemStruct)
    {
        ShowLotteryGift(itemStruct, false);
    }

    /// <summary>
    /// Shows one prize, clearing any star award list first. A null itemStruct only hides the
    /// current prize. When the cache already holds a live clone for this item and time, it is moved
    /// back into the panel and only the gift label is updated. Otherwise a new clone is made from
    /// the template, filled in and cached. bShowNameLabel decides whether the gift label names the
    /// prize or is cleared.
    /// </summary>
    public void ShowLotteryGift(LotteryPool itemStruct, bool bShowNameLabel)
    {
        ShowLotteryGiftList(null);
        if (m_CurrentItemObj != null)
        {
            // Parked off screen rather than deactivated, so a cached clone can be brought back by
            // resetting its position.
            m_CurrentItemObj.transform.localPosition = new Vector3(9999, 0, 0);
        }
        if (itemStruct == null)
        {
            return;
        }

        m_SmallItem.SetActive(false);
        int itemId = itemStruct.ItemID;
        // Example: item 20345 with Time 7 gives key 20345007. ClearAllGiftData gets the item id
        // back with key / 1000, so this relies on Time staying below 1000.
        int key = itemId * 1000 + itemStruct.Time;

        GameObject item = null;
        if (m_ItemList.Contains(key))
        {
            item = m_ItemList[key] as GameObject;
            // A cached entry whose object has been destroyed compares equal to null here, so
            // control falls through and a fresh clone replaces it in the cache.
            if (item != null)
            {
                if (m_ItemPanel != null)
                {
                    item.transform.parent = m_ItemPanel.transform;
                }

                item.transform.localPosition = Vector3.zero;
                m_CurrentItemObj = item;
                if (bShowNameLabel)
                {
                    GameObject nameLabelObj = GetChildObject(item.transform, "NameLabel");
                    if (null != nameLabelObj)
                    {
                        UILabel nameLabel = nameLabelObj.GetComponent<UILabel>();
                        if (nameLabel != null)
                        {
                            SetGiftName(nameLabel.text);
                        }
                    }
                }
                else
                {
                    SetGiftName(string.Empty);
                }
                return;
            }
        }

        item = Object.Instantiate(m_SmallItem) as GameObject;
        if (item == null)
        {
            return;
        }
        // Cached before its labels are filled, so a later call with the same key reuses this
        // clone.
        m_ItemList[key] = item;

        string name = string.Empty;
        int count = itemStruct.Number;
        string icon = string.Empty;

        // Name comes from the base item or base avatar table depending on the id's bag type; any
        // other type leaves the name empty, as does a failed lookup, which is also logged.
        EBagItemType type = Item.GetBagType(itemId);
        if (type == EBagItemType.EBagItemType_BaseItem)
        {
            BaseItem item1 = m_ClientLoader.GetBaseItem(itemStruct.ItemID);
            if (item1 != null)
            {
                name = item1.SzName;
                icon = item1.SzIcon;
            }
            else
            {
                ClientLog.Instance.LogErrorEx("item == null  id=" + itemStruct.ItemID);
            }
        }

        else if (type == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar item2 = m_ClientLoader.GetBaseAvatar(itemStruct.ItemID);
            if (item2 != null)
            {
                name = item2.szName;
                icon = item2.szIcon;
            }
            else
            {
                ClientLog.Instance.LogErrorEx("item == null  id=" + itemStruct.ItemID);
            }
        }

        if (null != item)
        {
            item.SetActive(true);
            item.transform.parent = m_SmallItem.transform.parent;
            item.transform.localPosition = m_SmallItem.transform.localPosition;
            item.transform.localScale = m_SmallItem.transform.localScale;

            GameObject nameLabel = GetChildObject(item.transform, "NameLabel");
            if (null != nameLabel)
            {
                UILabel itemName = nameLabel.GetComponent<UILabel>();
                itemName.text = name;
            }
            if (bShowNameLabel)
            {
                SetGiftName(name);
            }
            GameObject countLabel = GetChildObject(item.transform, "CountLabel");
            if (null != countLabel)
            {
                UILabel itemCount = countLabel.GetComponent<UILabel>();
                // Count is shown as "X " followed by the number, for example "X 3".
                itemCount.text = "X " + count;
            }

            GameObject imgObj = GetChildObject(item.transform, "ItemImage");
            if (null != imgObj)
            {
                UITexture texture = imgObj.GetComponent<UITexture>();
                ItemIconLoader.Instance.LoadIcon(type, itemId, texture, null, null);
            }

            GameObject timeObj = GetChildObject(item.transform, "TimeLabel");
            if (null != timeObj)
            {
                // The validity label is built from Time cast to a byte.
                string content = GUIAwardBag.AwardItemInfo.GetValidTimeString((byte)itemStruct.Time);
                UILabel vilidlabel = timeObj.GetComponent<UILabel>();
                vilidlabel.text = content;
            }
        }
        m_CurrentItemObj = item;
    }

    public override EBackgroundState showBackgroundState
    {
        get
        {
            return EBackgroundState.Show;
        }
    }

    /// <summary>
    /// Destroys every award clone and releases the icon loaded for each recorded item id, then
    /// empties both lists so they stay matched.
    /// </summary>
    public void ClearLotteryGiftList()
    {
        foreach (GameObject obj in m_ItemListObj2)
        {
            Object.Destroy(obj);
        }

        foreach (int itemId in m_ItemList2)
        {
            EBagItemType type = Item.GetBagType(itemId);
            ItemIconLoader.Instance.Delete(type, itemId);
        }

        m_ItemList2.Clear();
        m_ItemListObj2.Clear();
    }

    /// <summary>
    /// Rebuilds the star award panel from listPool, one clone of the award template per entry under
    /// the grid. A null or empty list, or a missing panel or template, only hides the panel.
    /// </summary>
    public void ShowLotteryGiftList(List<LotteryPool> listPool)
    {
        ClearLotteryGiftList();
        if (listPool == null || listPool.Count == 0
            || m_StarAwardPanel == null
            || m_StarAwardItem == null)
        {
            if (m_StarAwardPanel != null)
            {
                m_StarAwardPanel.SetActive(false);
            }
            return;
        }

        m_StarAwardPanel.SetActive(true);
        // The template sits inside the grid parent's panel, so it is kept inactive while its
        // clones are shown.
        m_StarAwardItem.SetActive(false);

        foreach(LotteryPool itemStruct in listPool)
        {
            int itemId = itemStruct.ItemID;
            
            GameObject item = null;
            
            item = Object.Instantiate(m_StarAwardItem) as GameObject;
            if (item == null)
            {
                return;
            }
            // The object and its item id are recorded together so ClearLotteryGiftList can destroy
            // the clone and release the icon.
            m_ItemListObj2.Add(item);
            m_ItemList2.Add(itemId);

            string name = string.Empty;
            int count = itemStruct.Number;
            string icon = string.Empty;

            EBagItemType type = Item.GetBagType(itemId);
            if (type == EBagItemType.EBagItemType_BaseItem)
            {
                BaseItem item1 = m_ClientLoader.GetBaseItem(itemStruct.ItemID);
                if (item1 != null)
                {
                    name = item1.SzName;
                    icon = item1.SzIcon;
                }
                else
                {
                    ClientLog.Instance.LogErrorEx("item == null  id=" + itemStruct.ItemID);
                }
            }

            else if (type == EBagItemType.EBagItemType_BaseAvatar)
            {
                BaseAvatar item2 = m_ClientLoader.GetBaseAvatar(itemStruct.ItemID);
                if (item2 != null)
                {
                    name = item2.szName;
                    icon = item2.szIcon;
                }
                else
                {
                    ClientLog.Instance.LogErrorEx("item == null  id=" + itemStruct.ItemID);
                }
            }

            if (null != item)
            {
                item.SetActive(true);
                item.transform.parent = m_StarAwardItemParent.transform;
                item.transform.localPosition = m_StarAwardItem.transform.localPosition;
                item.transform.localScale = m_StarAwardItem.transform.localScale;

                // Award entries use a child named "NewName" for the item name, not the "NameLabel"
                // used by single prize clones.
                GameObject nameLabel = GetChildObject(item.transform, "NewName");
                if (null != nameLabel)
                {
                    UILabel itemName = nameLabel.GetComponent<UILabel>();
                    itemName.text = name;
                }
                GameObject countLabel = GetChildObject(item.transform, "CountLabel");
                if (null != countLabel)
                {
                    UILabel itemCount = countLabel.GetComponent<UILabel>();
                    itemCount.text = "X " + count;
                }

                GameObject imgObj = GetChildObject(item.transform, "ItemImage");
                if (null != imgObj)
                {
                    UITexture texture = imgObj.GetComponent<UITexture>();
                    ItemIconLoader.Instance.LoadIcon(type, itemId, texture, null, null);
                }

                GameObject timeObj = GetChildObject(item.transform, "TimeLabel");
                if (null != timeObj)
                {
                    string content = GUIAwardBag.AwardItemInfo.GetValidTimeString((byte)itemStruct.Time);
                    UILabel vilidlabel = timeObj.GetComponent<UILabel>();
                    vilidlabel.text = content;
                }
            }
        }
        if (m_StarAwardItemGrid != null)
        {
            // Asks the UIGrid to lay out the new clones, since every clone is placed at the
            // template's local position.
            m_StarAwardItemGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// An empty or null name clears the label; otherwise the name is inserted into the
    /// CONSTELLATION_GET_GIFT message template.
    /// </summary>
    public void SetGiftName(string szName)
    {
        if (m_ShowGiftLabel != null)
        {
            if (string.IsNullOrEmpty(szName))
            {
                m_ShowGiftLabel.text = string.Empty;
            }
            else
            {
                string strText = StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CONSTELLATION_GET_GIFT), szName);
                m_ShowGiftLabel.text = strText;
            }
        }
    }

    /// <summary>
    /// Destroys every cached prize clone and releases the icon for each item id recovered from its
    /// key, then empties the cache.
    /// </summary>
    public void ClearAllGiftData()
    {
        foreach (int key in m_ItemList.Keys)
        {
            Object.Destroy(m_ItemList[key] as GameObject);
            int itemId = key / 1000;
            EBagItemType type = Item.GetBagType(itemId);
            ItemIconLoader.Instance.Delete(type, itemId);
        }
        m_ItemList.Clear();
    }

    /// <summary>
    /// Switches to the rolling look: it hides the idle effect and shows the rolling effect,
    /// creating it from LotteryEffUniqueIdLst1 on first use, then gives the roll button its stop
    /// sprite. m_bIsOpenRollBtn changes only when the button sprite was found.
    /// </summary>
    public void StartRollCircle()
    {
        if (m_EffectParent == null)
        {
            return;
        }
        
        if (m_EffectObj2 != null)
        {
            m_EffectObj2.SetActive(false);
        }

        if (m_EffectObj1 == null)
        {
            m_EffectObj1 = EffectTools.Instance.CreateEffectObject(ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst1, true);
            if (m_EffectObj1 != null)
            {
                m_EffectObj1.transform.parent = m_EffectParent.transform;
                m_EffectObj1.transform.localPosition = Vector3.zero;
                m_EffectObj1.transform.localScale = Vector3.one;
                // Naming the object makes the effect easy to tell apart from EffectObj2 and
                // EffectObj3 under the same parent.
                m_EffectObj1.transform.name = "EffectObj1";
                m_EffectObj1.SetActive(true);
            }
        }
        else
        {
            m_EffectObj1.SetActive(true);
        }
        
        GameObject rollBtnbg = GameObject.Find(m_strUIRoot + "/Main/OpenButton/Background");
        if (rollBtnbg != null)
        {
            UISlicedSprite rollBtnSprite = rollBtnbg.GetComponent<UISlicedSprite>();
            if (rollBtnSprite != null)
            {
                rollBtnSprite.spriteName = "StopButton";
                m_bIsOpenRollBtn = false;
            }
        }
    }


    /// <summary>
    /// Clears any result effect left from an earlier draw, found by its name, then creates a new
    /// one from LotteryEffUniqueIdLst3 unless that id is zero.
    /// </summary>
    public void PlayItemEffect()
    {
        if (m_EffectParent == null)
        {
            return;
        }

        for (int i = 0; i < m_EffectParent.transform.childCount; i++)
        {
            Transform childTrans = m_EffectParent.transform.GetChild(i);
            if (childTrans != null)
            {
                if (string.Compare(childTrans.gameObject.name, "EffectObj3") == 0)
                {
                    GameObject.DestroyImmediate(childTrans.gameObject);
                }
            }
        }

        if (ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst3 != 0)
        {
            GameObject effectObj3 = null;
            effectObj3 = EffectTools.Instance.CreateEffectObject(ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst3, true);
            if (effectObj3 != null)
            {
                effectObj3.transform.parent = m_EffectParent.transform;
                effectObj3.transform.localPosition = Vector3.zero;
                effectObj3.transform.localScale = Vector3.one;
                effectObj3.transform.name = "EffectObj3";
                effectObj3.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The reverse of StartRollCircle's effect switch: it hides the rolling effect and shows the
    /// idle effect, creating it from LotteryEffUniqueIdLst2 on first use.
    /// </summary>
    public void InitEffect()
    {
        if (m_EffectParent == null)
        {
            return;
        }
        if (m_EffectObj1 != null)
        {
            m_EffectObj1.SetActive(false);
        }

        if (m_EffectObj2 == null)
        {
            m_EffectObj2 = EffectTools.Instance.CreateEffectObject(ConstellationLotteryLogicMain.Instance.LotteryEffUniqueIdLst2, true);
            if (m_EffectObj2 != null)
            {
                m_EffectObj2.transform.parent = m_EffectParent.transform;
                m_EffectObj2.transform.localPosition = Vector3.zero;
                m_EffectObj2.transform.localScale = Vector3.one;
                m_EffectObj2.transform.name = "EffectObj2";
                m_EffectObj2.SetActive(true);
            }
        }
        else
        {
            m_EffectObj2.SetActive(true);
        }
    }

    /// <summary>
    /// Puts the open sprite back on the roll button and marks the button as open; it does not touch
    /// the effects.
    /// </summary>
    public void StopRollCircle()
    {
        GameObject rollBtnbg = GameObject.Find(m_strUIRoot + "/Main/OpenButton/Background");
        if (rollBtnbg != null)
        {
            UISlicedSprite rollBtnSprite = rollBtnbg.GetComponent<UISlicedSprite>();
            if (rollBtnSprite != null)
            {
                rollBtnSprite.spriteName = "OpenButton";
                m_bIsOpenRollBtn = true;
            }
        }
    }

    /// <summary>
    /// Turns dragging on or off for the loop panel and for the DraggableLoopContents on each of its
    /// children, so the entries cannot be dragged on their own while the panel is locked.
    /// </summary>
    public void SetConsPanelDraggable(bool bEnable)
    {
        if (m_ConsPanel != null)
        {
            m_ConsPanel.enabled = bEnable;
            for (int index = 0; index < m_ConsPanel.gameObject.transform.childCount; index++)
            {
                GameObject ConsCenter = m_ConsPanel.gameObject.transform.GetChild(index).gameObject;

                if (ConsCenter != null)
                {
                    DraggableLoopContents itemScript = ConsCenter.GetComponent<DraggableLoopContents>();
                    if (itemScript != null)
                    {
                        itemScript.enabled = bEnable;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves forward with wrap-around; with 12 entries, CurrIndex 11 goes to (11 + 1) % 12 = 0.
    /// </summary>
    public void MoveConsIndexUp()
    {
        if (m_ConsPanel != null)
        {
            int consCount = m_ConsPanel.transform.childCount;
            if (consCount > 0)
            {
                m_ConsPanel.MoveIndexMulti((m_ConsPanel.CurrIndex + 1) % consCount, true);
            }
        }
    }

    /// <summary>
    /// Moves back with wrap-around; with 12 entries, CurrIndex 0 goes to (0 + 12 - 1) % 12 = 11.
    /// Adding consCount keeps the left operand non-negative, since C# % keeps the sign of the
    /// dividend.
    /// </summary>
    public void MoveConsIndexDown()
    {
        if (m_ConsPanel != null)
        {
            int consCount = m_ConsPanel.transform.childCount;
            if (consCount > 0)
            {
                m_ConsPanel.MoveIndexMulti((m_ConsPanel.CurrIndex + consCount - 1) % consCount, true);
            }
        }
    }

    /// <summary>
    /// Hides the award panel and returns the lottery to its start by changing the state to None and
    /// then to Init.
    /// </summary>
    public void CloseStarAward()
    {
        if (m_StarAwardPanel!=null)
        {
            m_StarAwardPanel.SetActive(false);
        }
        ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_None);
        ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
    }

    /// <summary>
    /// Hands the player to the rotation slider and hides the background that does not match: bSex 0
    /// hides the female background, and any other value hides the male one. Nothing changes when
    /// the rotation script was not found.
    /// </summary>
    public void SetDancePlayer(DancePlayer player, byte bSex)
    {
        if (m_RotaScript != null)
        {
            m_RotaScript.player = player;
            if (bSex == 0)
            {
                if (m_PlayerFemale != null)
                {
                    m_PlayerFemale.SetActive(false);
                }
            }
            else
            {
                if (m_PlayerMale != null)
                {
                    m_PlayerMale.SetActive(false);
                }
            }
        }
	}

    public void RefreshItemData(string szName, int nCount)
    {
        if (m_ItemCount!=null)
        {
            // Count is shown as a plain number from the Leave/Number label.
            m_ItemCount.text = nCount.ToString();
        }
        if (m_ItemName!=null)
        {
            m_ItemName.text = szName;
        }
    }

    /// <summary>
    /// Sets the name label for the avatar being viewed, if the label was found.
    /// </summary>
    public void SetViewAvatarName(string name)
    {
        if(m_ViewAvatarNameLabel!=null)
        {
            m_ViewAvatarNameLabel.text = name;
        }
    }

    /// <summary>
    /// Shows the key price: GetShopItemPrice takes the key mall item's discount and
    /// forever-currency count, and the result fills the CONS_LOTTERY_KEY_COST template through
    /// string.Format. Nothing changes when the label or the key mall item is missing.
    /// </summary>
    public void SetPayLabelTxt()
    {
        if (null != m_payLabel && null != ConstellationLotteryLogicMain.Instance.KeyMallItem )
        {
            string balanceTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CONS_LOTTERY_KEY_COST);
            int forerverMoneyCount = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetShopItemPrice(ConstellationLotteryLogicMain.Instance.KeyMallItem.Discount, ConstellationLotteryLogicMain.Instance.KeyMallItem.ForeverCurrencyCount);

            balanceTxt = string.Format(balanceTxt, forerverMoneyCount.ToString());

            m_payLabel.text = balanceTxt;
        }
    }
}
