/*
 * Runs a fruit-slot draw screen as a lazily created singleton whose state survives between
 * openings of its UI. A slot item is chosen through SetSlotItem, OpenSlotUI builds the screen and
 * starts prize-pool polling, and UiLoadFinish then binds the loaded UI, refreshes the item,
 * free-count and pool displays and moves the controlled player into it. StartRollSlot checks owned
 * items, free draws and bag space before arming timers. Update, called each frame, counts those
 * timers down: it steps the highlight, sends the draw request after a random delay, slows down
 * once the server result is stored and stops on the winning position. Every timer is active only
 * while above zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class FruitSlotsMgr
{
    /// <summary>
    /// Registers the bag item handlers here rather than in Init, so they are added once for the
    /// single instance even though Init runs on every UI load.
    /// </summary>
    private FruitSlotsMgr()
    {
        m_CurrentRollCount = 1;
        m_TwinkleTimer = -1.0f;
        m_bGoToIndex = false;

        EventMgr.Instance.RegisterEvent(EEventType.UpdateItemCount, new HandleEvent(UpdateItemCount));      // 物品更新
        EventMgr.Instance.RegisterEvent(EEventType.UpdateDeleteItem, new HandleEvent(UpdateDeleteItem));    // 物品删除
    }

    static FruitSlotsMgr s_Instance = null;
    /// <summary>
    /// Creates the instance on first access; the constructor's event registration happens at that
    /// moment.
    /// </summary>
    public static FruitSlotsMgr Instance
    {
        get
        {
            if(s_Instance == null)
            {
                s_Instance = new FruitSlotsMgr();
            }
            return s_Instance;
        }
    }

    /// <summary>
    /// Rebinds configuration, the UI reference and the player's sex on each UI load; if a scene
    /// object is not found, the matching field keeps whatever it held before.
    /// </summary>
    public void Init()
    {
        m_CurrentRollCount = 1;
        m_TwinkleTimer = -1.0f;
        m_bGoToIndex = false;

        m_FruitSlotsCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().FruitSlots;
        m_FruitSlotsUI = GlobalScriptInstanceMgr.Instance._DynamicUI.FruitSlotsUI;

        // This captured sex decides which UI player transform CreateControlPlayer uses and is
        // passed to the UI with the dance player.
        m_bLotteryDataSex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;

        GameObject kGameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != kGameLogic)
        {
            m_PlayerControl = kGameLogic.GetComponent<PlayerControl>();
        }

        GameObject kNetWork = GameObject.Find("/CommonScript/ClientNetwork");
        if (null != kNetWork)
        {
            m_ClientNetwork = kNetWork.GetComponent<ClientNetwork>();
        }
    }
    /// <summary>
    /// Message-box callback for the "no item" prompts; a declined box does nothing, and offline
    /// play shows a tip instead of opening the mall. BOpenMallUI stays true until OpenSlotUI clears
    /// it.
    /// </summary>
    public void BuyFruitSlot(bool bOk, object param)
    {
        if (!bOk)
        {
            return;
        }

        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_OPEN_SHOP, 2.0f);
            return;
        }
        
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);	
        Mall.Instance.OpenMallUI();
        BOpenMallUI = true;
    }
    public long CurrentItemId
    {
        get
        {
            return m_ItemID;
        }
    }

    public int FruitEffUniqueID
    {
        get
        {
            return m_FruitEffUniqueID;
        }
        set
        {
            m_FruitEffUniqueID = value;
        }
    }

    public int FruitEffUniqueID2
    {
        get
        {
            return m_FruitEffUniqueID2;
        }
        set
        {
            m_FruitEffUniqueID2 = value;
        }
    }

    /// <summary>
    /// Requests pool sizes through the global network object and re-arms m_UpdatePoolTimer, which
    /// is how Update keeps polling. If that network object is missing, the timer is not re-armed
    /// and polling stops after the current countdown.
    /// </summary>
    public void Send_RefreshSlotPrizePoolMsg()
    {
        if (null == GlobalScriptInstanceMgr.Instance._NetWork)
        {
            return;
        }
        CSSlotPrizePoolMsg kRefreshScoreMsg = new CSSlotPrizePoolMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(kRefreshScoreMsg);
        
        // The config may still be null if this runs before Init; without it the timer is not
        // re-armed.
        if(m_FruitSlotsCfg == null)
        {
            m_FruitSlotsCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().FruitSlots;
        }

        if(m_FruitSlotsCfg != null)
        {
            m_UpdatePoolTimer = m_FruitSlotsCfg.RefreshInterval;
        }
    }

    /// <summary>
    /// Pool sizes are kept even when no UI is bound, so UiLoadFinish can show them later through
    /// RefreshSlotPool.
    /// </summary>
    public void Recv_RefreshSlotPrizePoolMsg(SCSlotPrizePoolMsg msg)
    {
        if(msg == null)
        {
            return;
        }

        m_SlotPoolDiamond   = msg.DiamondPoolSize;
        m_SlotPoolBindDiamond = msg.BindDiamondPoolSize;
        RefreshSlotPool();
    }

    public void RefreshSlotPool()
    {
        if (m_FruitSlotsUI == null)
        {
            return;
        }
        m_FruitSlotsUI.RefreshSlotPool(m_SlotPoolDiamond, m_SlotPoolBindDiamond);
    }

    /// <summary>
    /// Does nothing until an item is selected. The count is truncated to a byte, so a count of 256
    /// would go out as 0.
    /// </summary>
    public void Send_StartSlotMsg(int count)
    {
        if (null == m_ClientNetwork || m_ItemID <= 0)
        {
            return;
        }

        CSSlotDoDrawMsg kSpecialEffectMsg = new CSSlotDoDrawMsg();
        kSpecialEffectMsg.ItemId = (int)m_ItemID;
        kSpecialEffectMsg.Times = (byte)count;
        m_ClientNetwork.StartSendMsg(kSpecialEffectMsg);
    }

    /// <summary>
    /// Stores only a reply that has at least one result. An empty reply leaves the field null
    /// (StartRollSlot clears it), so Update never locks on and the highlight keeps cycling every
    /// 0.05 seconds.
    /// </summary>
    public void Recv_StartSlotMsg(SCSlotDoDrawMsg msg)
    {
        if(msg == null)
        {
            return;
        }
        if(msg.Result == null || msg.Result.Count == 0)
        {
            return;
        }
        m_SCSlotDoDrawMsg = msg;
    }

    /// <summary>
    /// Sent by Update once the highlight stops on the first result's position.
    /// </summary>
    public void Send_SureGetGiftMsg()
    {
        if (null == m_ClientNetwork)
        {
            return;
        }
        CSTakeSlotPrizeMsg kSpecialEffectMsg = new CSTakeSlotPrizeMsg();
        m_ClientNetwork.StartSendMsg(kSpecialEffectMsg);
    }

    /// <summary>
    /// Takes the first bag prop of the fruit-slot type in list order and reports whether one was
    /// found.
    /// </summary>
    bool RandomUseSlotItem()
    {
        foreach (PropsItem kProp in Bag.Instance.PropsItemList)
        {
            if (kProp.ItemBase.EFirstType == ItemFirstType.ItemFirstType_FruitSlots)
            {
                SetSlotItem(kProp.ItemTableID);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// With no slot item in the bag, falls back to the first fruit-slot entry in the base item
    /// table's key order. The UI opens even if neither search finds one, keeping the previous
    /// selection.
    /// </summary>
    public void RandomUseSlotItemOpenUI()
    {
        if(!RandomUseSlotItem())
        {
            var itemSource = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItemTable();
            foreach( int key in itemSource.Keys)
            {
                var item = itemSource[key] as BaseItem;
                if(item == null)
                {
                    continue;
                }
                if(item.EFirstType == ItemFirstType.ItemFirstType_FruitSlots)
                {
                    SetSlotItem(item.NId);
                    break;
                }
            }
        }
        OpenSlotUI();
    }

    /// <summary>
    /// Selects the item only when the bag holds a fruit-slot prop with this table ID; otherwise the
    /// earlier selection stays and the UI still opens.
    /// </summary>
    public void UseItemOpenUI(int itemId)
    {
        int itemInBag = 0;
        foreach (PropsItem kProp in Bag.Instance.PropsItemList)
        {
            if (kProp.ItemBase.EFirstType == ItemFirstType.ItemFirstType_FruitSlots && kProp.ItemTableID == itemId)
            {
                itemInBag = kProp.ItemTableID;
            }
        }
        if(itemInBag > 0)
        {
            SetSlotItem(itemInBag);
        }
        OpenSlotUI();
    }

    /// <summary>
    /// Zeroes the free-draw count before asking the server for this item's count, so StartRollSlot
    /// sees no free draws until a new value is set.
    /// </summary>
    public void SetSlotItem(long id)
    {
        m_ItemID = id;
        SetLeftFreeTimes(0);
        TimeLimitLotteryActivityMgr.Instance.Send_CSGetFreeLotteryCountMsg(LotteryType.FRUITSLOT, (int)m_ItemID);
        m_FruitSlotsData = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseFruitSlotsByItemId(id);
    }

    /// <summary>
    /// The payload must be a boxed long instance ID, because unboxing any other type throws. The
    /// display refreshes when the item has left the bag or when it is the selected slot item, and
    /// only while a UI is bound.
    /// </summary>
    void UpdateItemCount(System.Object obj)
    {
        if (obj == null || m_FruitSlotsUI == null)
            return;

        long nItemID = (long)obj;
        Item item = Bag.Instance.FindItem(nItemID);

        if (item == null)
        {
            RefreshBagItem();
            return;
        }

        if (item != null && item.ItemTableID == (int)m_ItemID)
        {
            RefreshBagItem();
            return;
        }
    }

    /// <summary>
    /// Same rule as UpdateItemCount, applied to deletions.
    /// </summary>
    void UpdateDeleteItem(System.Object obj)
    {
        if (obj == null || m_FruitSlotsUI == null)
            return;
        long nItemID = (long)obj;
        Item item = Bag.Instance.FindItem(nItemID);

        if (item == null)
        {
            RefreshBagItem();
            return;
        }

        if (item != null && item.ItemTableID == (int)m_ItemID)
        {
            RefreshBagItem();
            return;
        }
    }

    /// <summary>
    /// Recomputes m_HaveItem and m_bHaveItemCount, which StartRollSlot checks, from the first bag
    /// entry matching the selected table ID. With no match it shows the table name with a count of
    /// 0, or an empty entry if the ID is unknown.
    /// </summary>
    void RefreshBagItem()
    {
        if (m_FruitSlotsUI == null)
        {
            return;
        }
        m_HaveItem = false;
        m_bHaveItemCount = 0;
        string sItemName = string.Empty;
        foreach (PropsItem kProp in Bag.Instance.PropsItemList)
        {
            if (kProp.ItemTableID == (int)m_ItemID)
            {
                m_bHaveItemCount += kProp.Count;
                sItemName = kProp.ItemBase.SzName;
                m_HaveItem = true;
                break;
            }
        }     
       
        if (m_HaveItem)
        {
            m_FruitSlotsUI.RefreshItemData((int)m_ItemID, sItemName, m_bHaveItemCount);
        }
        else
        {
            m_bHaveItemCount = 0;
            BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem((int)m_ItemID);
            if (item != null)
            {
                m_FruitSlotsUI.RefreshItemData(item.NId, item.SzName, 0);
            }
            else
            {
                m_FruitSlotsUI.RefreshItemData(0, string.Empty, 0);
            }
        }       
    }

    /// <summary>
    /// Uses real time, so the roll keeps its pace regardless of Time.timeScale; each timer fires
    /// once when it crosses zero.
    /// </summary>
    public void Update()
    {
        float deltatime = Time.realtimeSinceStartup - m_LastUpdateTimer;
        m_LastUpdateTimer = Time.realtimeSinceStartup;

        // Send_RefreshSlotPrizePoolMsg re-arms this timer, which makes the polling repeat.
        if(m_UpdatePoolTimer > 0.0f)
        {
            m_UpdatePoolTimer -= deltatime;
            if(m_UpdatePoolTimer <= 0.0f)
            {
                Send_RefreshSlotPrizePoolMsg();
            }
        }

        if(m_NextHightLightTimer > 0.0f)
        {
            m_NextHightLightTimer -= deltatime;
            if(m_NextHightLightTimer <= 0.0f)
            {
                // Each expiry advances the UI highlight one step and returns the newly lit index.
                int nIndex = m_FruitSlotsUI.HightLightNext();
                if(!m_bGoToIndex)
                {
                    // Locks on only after the delay timer has fired (the request has gone out), a
                    // result is stored, and the highlight is on the first result's position. It
                    // then starts a 2-second slowdown clock.
                    if(m_RollGiftTimer < 0.0f && 
                        m_SCSlotDoDrawMsg != null &&
                        m_SCSlotDoDrawMsg.Result != null &&
                        m_SCSlotDoDrawMsg.Result[0] != null &&
                        nIndex == m_SCSlotDoDrawMsg.Result[0].Position)
                    {
                        m_bGoToIndex = true;
                        m_RollToNowGiftTimer = 2.0f;
                        m_NextHightLightTimer = 0.05f;
                    }
                    else
                    {
                        m_NextHightLightTimer = 0.05f;
                    }
                }
                else
                {
                    // The step interval grows as the slowdown clock runs out: 0.2 divided by its
                    // square, clamped to 0.05 to 0.3. For example, 2 s left gives 0.05, 1 s gives
                    // 0.2, and 0.5 s gives 0.8, clamped to 0.3. Once the clock has passed zero the
                    // result is huge and clamps to 0.3.
                    m_NextHightLightTimer = 0.2f / (m_RollToNowGiftTimer * m_RollToNowGiftTimer);
                    if(m_NextHightLightTimer < 0.0f)
                    {
                        m_NextHightLightTimer = 0.3f;
                    }
                    else if(m_NextHightLightTimer < 0.05f)
                    {
                        m_NextHightLightTimer = 0.05f;
                    }
                    else if(m_NextHightLightTimer > 0.3f)
                    {
                        m_NextHightLightTimer = 0.3f;
                    }

                    // Stops the next time the highlight reaches the locked position. It is set to
                    // -1 so stepping ends, the twinkle starts, the results are shown, the sound
                    // plays and the claim is sent.
                    if(m_bGoToIndex &&
                        m_SCSlotDoDrawMsg != null &&
                        m_SCSlotDoDrawMsg.Result != null &&
                        m_SCSlotDoDrawMsg.Result[0] != null &&
                        nIndex == m_SCSlotDoDrawMsg.Result[0].Position)
                    {
                        m_NextHightLightTimer = -1.0f;
                        m_TwinkleTimer = 0.2f;
                        m_FruitSlotsUI.ShowSlotResults(m_SCSlotDoDrawMsg);
                        PlayGiftSound();
                        Send_SureGetGiftMsg();
                    }
                }
            }
        }

        // When the random delay from StartRollSlot runs out, the draw request goes out; the timer,
        // now at or below zero, also allows the lock-on check above.
        if(m_RollGiftTimer > 0.0f)
        {
            m_RollGiftTimer -= deltatime;
            if(m_RollGiftTimer <= 0.0f)
            {
                Send_StartSlotMsg(m_CurrentRollCount);
            }
        }

        // The remaining slowdown time feeds the interval formula above.
        if(m_RollToNowGiftTimer > 0.0f)
        {
            m_RollToNowGiftTimer -= deltatime;
        }

        // Alternates the twinkle highlight every 0.2 seconds until another method sets the timer
        // to -1.
        if(m_TwinkleTimer > 0.0f)
        {
            m_TwinkleTimer -= deltatime;
            if(m_TwinkleTimer <= 0.0f)
            {
                if(m_bShowHightLight)
                {
                    m_FruitSlotsUI.HideTwinkleHightLight();
                    m_bShowHightLight = false;
                }
                else
                {
                    m_FruitSlotsUI.ShowTwinkleHightLight();
                    m_bShowHightLight = true;
                }
                m_TwinkleTimer = 0.2f;
            }
        }
    }
    
    /// <summary>
    /// Init must run first so m_FruitSlotsUI refers to the newly loaded UI before the refresh calls
    /// use it. All roll timers are cleared so a roll interrupted by a reload does not resume.
    /// </summary>
    public void UiLoadFinish()
    {
        Init();
        m_NextHightLightTimer   = -1.0f;
        m_RollGiftTimer         = 0.0f;
        m_RollToNowGiftTimer    = 0.0f;
        m_bGoToIndex            = false;
        m_TwinkleTimer          = -1.0f;

        if (m_FruitSlotsUI != null)
        {
            m_FruitSlotsUI.HightLightIndex(0);
            m_FruitSlotsUI.RefreshSlotData(m_FruitSlotsData);
        }
        RefreshBagItem();
        RefreshFreeCount();
        CreateControlPlayer();
        RefreshSlotPool();
    }

    /// <summary>
    /// Setting the pool timer to -1 ends polling, since Update only counts down positive values.
    /// </summary>
    public void UiDestroyFinish()
    {
        m_NextHightLightTimer = -1.0f;
        m_RollGiftTimer = 0.0f;
        m_RollToNowGiftTimer = 0.0f;
        m_UpdatePoolTimer = -1.0f;
        m_TwinkleTimer = -1.0f;
        m_bGoToIndex = false;
        SoundTools.StopSound(SOUND_ID.SOUND_ID_UI_FRUIT_START);
    }
    
    /// <summary>
    /// Clears the mall flag, replaces all UI with the slot screen and loads both slot effects,
    /// keeping their IDs in the public properties. It then sends an immediate pool request, which
    /// re-arms the timer again.
    /// </summary>
    void OpenSlotUI()
    {
        BOpenMallUI = false;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);	
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.FruitSlotsUI,GUIBase.EUIShowType.Main);	


        ParticleTabLine kPartCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_FRUIT_SLOT);
        if (kPartCfg != null)
        {
            FruitEffUniqueID = EffectTools.LoadAsset(kPartCfg.M_szPKGName, (EFFECT_ID)kPartCfg.M_wId, kPartCfg.M_szName, true);
        }

        kPartCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_FRUIT_SLOT_SHOW);
        if (kPartCfg != null)
        {
            FruitEffUniqueID2 = EffectTools.LoadAsset(kPartCfg.M_szPKGName, (EFFECT_ID)kPartCfg.M_wId, kPartCfg.M_szName, true);
        }

        if (m_FruitSlotsCfg == null)
        {
            m_FruitSlotsCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().FruitSlots;
        }

        if (m_FruitSlotsCfg != null)
        {
            m_UpdatePoolTimer = m_FruitSlotsCfg.RefreshInterval;
        }
        Send_RefreshSlotPrizePoolMsg();
    }

    /// <summary>
    /// Ignored while a roll is pending or the highlight is moving. The checks run in order: no
    /// selected item or data, no owned item and no free draw, owned plus free below the roll count
    /// (3 owned plus 2 free against 10 fails), then fewer empty bag cells than draws.
    /// </summary>
    public void StartRollSlot()
    {
        if (m_FruitSlotsUI == null || m_RollGiftTimer > 0.0f || m_NextHightLightTimer > 0.0f)
        {
            return;
        } 
        m_CurrentRollCount = m_FruitSlotsUI.GetCurrentRollCount();

        if (m_ItemID <= 0 || m_FruitSlotsData == null)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.FRUIT_NO_ITEM, new MessageBox.MsgBoxCallback(BuyFruitSlot));
            return;
        }

        if (!m_HaveItem && m_FreeLotteryCount <= 0)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.FRUIT_NO_ITEM, new MessageBox.MsgBoxCallback(BuyFruitSlot));
            return;
        }

        if (m_bHaveItemCount + m_FreeLotteryCount < m_CurrentRollCount)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.FRUIT_NO_ITEM, new MessageBox.MsgBoxCallback(BuyFruitSlot));
            return;
        }

        if (Bag.Instance.CellCount - Bag.Instance.CurrItemsCount < m_CurrentRollCount)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOTTERY_BAG_NOCELLS, 2.0f);
            return;
        }

        // Clears the previous result and starts stepping with a 0.2-second first interval, showing
        // the twinkle highlight without toggling it.
        m_FruitSlotsUI.ClearSlotGiftData();
        m_NextHightLightTimer = 0.2f;
        m_bGoToIndex = false;
        m_TwinkleTimer = -1.0f;
        m_FruitSlotsUI.ShowTwinkleHightLight();
        m_SCSlotDoDrawMsg = null;
        if(m_FruitSlotsCfg != null)
        {
            // The delay is a random value between MinTime and MaxTime minus 1.5, with a floor of
            // 0.5. A range of 3 to 5 gives 1.5 to 3.5 seconds, and a range of 1 to 1.5 always
            // gives 0.5. Without config the timer stays 0 and no request is sent.
            m_RollGiftTimer = UnityEngine.Random.Range((float)m_FruitSlotsCfg.MinTime, (float)m_FruitSlotsCfg.MaxTime) - 1.5f;
            if(m_RollGiftTimer < 0.5f)
            {
                m_RollGiftTimer = 0.5f;
            }
        }
        SoundTools.PlaySound(m_SoundPlayId);
    }

    public void StartSlotClick()
    {
        StartRollSlot();
    }

    /// <summary>
    /// Saves the player's parent, local transform values, scale, layer and fly flag for
    /// ResetControlPlayer, then reparents the player under the UI's PlayerParent and shows it on
    /// the UI2D layer.
    /// </summary>
    public void CreateControlPlayer()
    {
        m_bCreateplayer = false;
        m_DancePlayer = m_PlayerControl.ControlPlayer;

        if (m_DancePlayer == null || m_FruitSlotsUI.PlayerParent == null)
            return;

        m_PlayerOldPos = m_DancePlayer.gameObject.transform.localPosition;
        m_PlayerOldRot = m_DancePlayer.gameObject.transform.localRotation;
        m_PlayerOldScale = m_DancePlayer.PlayerScale;
        m_PlayerOldLayer = m_DancePlayer.PlayerLayer;
        m_PlayerOldParent = m_DancePlayer.transform.parent;
        m_bPlayerOldFly = m_DancePlayer.CanFlyUp;

        m_DancePlayer.SetUseDynamicLight(false);
        m_DancePlayer.SetColliderActive(false);
        m_DancePlayer.gameObject.transform.parent = m_FruitSlotsUI.PlayerParent;

        // Places PlayerParent at the sex-specific UI player transform when one exists.
        if (GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex) != null)
        {
            m_FruitSlotsUI.PlayerParent.position = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex).transform.position;
            m_FruitSlotsUI.PlayerParent.localScale = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex).transform.localScale;
            m_FruitSlotsUI.PlayerParent.localRotation = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex).transform.localRotation;
        }

        // The transform is reset to identity under the new parent, and then the saved PlayerScale
        // is assigned back.
        m_DancePlayer.gameObject.transform.localPosition = Vector3.zero;
        m_DancePlayer.gameObject.transform.localScale = Vector3.one;
        m_DancePlayer.gameObject.transform.localRotation = Quaternion.identity;
        m_DancePlayer.PlayerScale = m_PlayerOldScale;

        m_DancePlayer.PlayerLayer = ELayer.UI2D;
        m_DancePlayer.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");
        m_DancePlayer.Visiable(true);

        ActivePlayerAnim();
        m_DancePlayer.CanFlyUp = true;

        m_FruitSlotsUI.SetDancePlayer(m_DancePlayer, m_bLotteryDataSex); 
    }

    /// <summary>
    /// Builds one equip list for the new piece and any initial pieces it requires, plus a list of
    /// parts to remove, and applies both in a single ChangePlayerAspect call.
    /// </summary>
    public void ChangeAvatar(int nItemId)
    {
        BaseAvatar kThisAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nItemId);
        if (kThisAvatar == null || null == m_DancePlayer)
            return;

        List<AvatarEquip> stAvatarEquipTable = new List<AvatarEquip>();
        List<EAvatarParts> stAvatarRemoveEquip = new List<EAvatarParts>();

        // 添加衣服
        AvatarEquip stAvatarEquip = new AvatarEquip();
        stAvatarEquip.nAvatarID = nItemId;
        stAvatarEquipTable.Add(stAvatarEquip);
        ClientDataLoader kLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        // 判断是否需要还原初始服装
        BaseAvatar kBodyAvatar = kLoader.GetBaseAvatar(m_DancePlayer.GetShowAvatar(EAvatarParts.Body).nAvatarID);
        // NeedReplaceInitBody decides, from the body currently shown and the new part, whether the
        // model's initial body is added as well.
        if (PlayerControl.NeedReplaceInitBody(kBodyAvatar, kThisAvatar.ePart))
        {
            int nInitBodyID = kLoader.GetInitAvatarBodyByModelId(m_DancePlayer.ModelId);
            AvatarEquip st = new AvatarEquip();
            st.nAvatarID = nInitBodyID;
            stAvatarEquipTable.Add(st);
        }
        // A skirt over legs whose avatar has SkirtConflict set brings in the model's initial legs;
        // body or leg pieces with SkirtConflict remove a skirt that is being worn (nonzero ID).
        if (kThisAvatar.ePart == EAvatarParts.Skirt)
        {
            BaseAvatar kLegAvatar = kLoader.GetBaseAvatar(m_DancePlayer.GetShowAvatar(EAvatarParts.Leg).nAvatarID);
            if (kLegAvatar != null && kLegAvatar.SkirtConflict != 0)
            {
                int nInitLegID = kLoader.GetInitAvatarLegByModelId(m_DancePlayer.ModelId);
                AvatarEquip kEquip = new AvatarEquip();
                kEquip.nAvatarID = nInitLegID;
                stAvatarEquipTable.Add(kEquip);
            }
        }
        else if (kThisAvatar.ePart == EAvatarParts.Body || kThisAvatar.ePart == EAvatarParts.Leg)
        {
            // 如果脱裤子需要脱裙子
            if (kThisAvatar.SkirtConflict != 0)
            {
                int nSkirtID = m_DancePlayer.GetShowAvatar(EAvatarParts.Skirt).nAvatarID;
                if (nSkirtID != 0)
                {
                    stAvatarRemoveEquip.Add(EAvatarParts.Skirt);
                }
            }
        }
        m_PlayerControl.ChangePlayerAspect(m_DancePlayer, stAvatarEquipTable, stAvatarRemoveEquip, false);
        m_DancePlayer.PlayChangeAvatarAnim(kThisAvatar.ePart);
    }

    /// <summary>
    /// Multi-touch is turned off even when there is no player to restore; otherwise the values
    /// saved by CreateControlPlayer are put back and the avatar is reset.
    /// </summary>
    public void ResetControlPlayer()
    {
        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
        if (m_DancePlayer == null)
            return;

        if (m_DancePlayer)
        {
            m_DancePlayer.gameObject.SetActive(true);
            m_DancePlayer.gameObject.transform.parent = m_PlayerOldParent;
            m_DancePlayer.SetColliderActive(true);
            m_DancePlayer.SetUseDynamicLight(true);
            m_DancePlayer.gameObject.transform.localRotation = m_PlayerOldRot;
            m_DancePlayer.PlayerScale = m_PlayerOldScale;
            m_DancePlayer.PlayerLayer = m_PlayerOldLayer;
            m_DancePlayer.CanFlyUp = m_bPlayerOldFly;
            m_DancePlayer.gameObject.transform.localPosition = m_PlayerOldPos;

            m_PlayerControl.ResetAvatar();
        }
    }
    public void ActivePlayerAnim()
    {
        if (m_DancePlayer != null)
        {
            m_DancePlayer.ResetPlayerAnimations();
        }
    }

    /// <summary>
    /// Collects every fruit-slot prop in bag order for the UI's selection list.
    /// </summary>
    public void OpenSelectFruit()
    {
        List<PropsItem> Items = new List<PropsItem>();
        foreach (PropsItem kProp in Bag.Instance.PropsItemList)
        {
            if (kProp.ItemBase.EFirstType == ItemFirstType.ItemFirstType_FruitSlots)
            {
                Items.Add(kProp);
            }
        }

        m_FruitSlotsUI.OpenSelectFruit(Items);
    }
    /// <summary>
    /// Resets the avatar, then tries on the male or female item of each other-award entry at this
    /// UI position, chosen by the controlled player's current sex. If several entries match, they
    /// are applied in list order.
    /// </summary>
    public void OnItemClick(int nIndex)
    {
        m_FruitSlotsUI.HightLightIndex(nIndex);

        if(m_FruitSlotsData == null)
        {
            return;
        }

        // 重置玩家服装暂时不显示礼物
        if (m_PlayerControl != null)
        {
            m_PlayerControl.ResetAvatar();
        }

        foreach (OtherAwardData kOtherData in m_FruitSlotsData.OtherAward)
        {
            if(kOtherData == null)
            {
                continue;
            }

            if (kOtherData.UIPos == nIndex)
            {
                int nAvatarIndex = 0;
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 0)
                {
                    nAvatarIndex = kOtherData.ItemID_M;
                }
                else
                {
                    nAvatarIndex = kOtherData.ItemID_F;
                }
                
                // 换上该礼物
                ChangeAvatar(nAvatarIndex);
            }
        }
    }

    /// <summary>
    /// Plays GIFT1 if any result position equals any fixed award's UI position, otherwise GIFT2.
    /// </summary>
    private void PlayGiftSound()
    {
        bool bExitFixAward = false;
        if(m_SCSlotDoDrawMsg != null && 
            m_SCSlotDoDrawMsg.Result != null && 
            m_FruitSlotsData != null && 
            m_FruitSlotsData.FixAward != null)
        {
            foreach (SlotDrawResult kResult in m_SCSlotDoDrawMsg.Result)
            {
                foreach (FixAwardData kFixAward in m_FruitSlotsData.FixAward)
                {
                    if(kResult.Position == kFixAward.UIPos)
                    {
                        bExitFixAward = true;
                        break;
                    }
                }
            }
        }

        if(bExitFixAward)
        {
            SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_FRUIT_GIFT1);
        }
        else
        {
            SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_FRUIT_GIFT2);
        }
    }


    /// <summary>
    /// Keeps the count for StartRollSlot's checks and mirrors it to the UI when one is bound.
    /// </summary>
    public void SetLeftFreeTimes(int count)
    {
        m_FreeLotteryCount = count;
        if (m_FruitSlotsUI != null)
        {
            m_FruitSlotsUI.SetLeftFreeTimes(count);
        }
    }
    /// <summary>
    /// Pushes the stored count to a newly loaded UI.
    /// </summary>
    public void RefreshFreeCount()
    {
        SetLeftFreeTimes(m_FreeLotteryCount);
    }

    ClientNetwork m_ClientNetwork       = null;
    int m_SlotPoolDiamond               = 0;
    int m_SlotPoolBindDiamond           = 0;
    GUIFruitSlots m_FruitSlotsUI        = null;

    /// <summary>
    /// Seconds until the next pool request; zero or below means polling is off.
    /// </summary>
    float m_UpdatePoolTimer             = 0.0f;

    /// <summary>
    /// Real time of the previous Update, used to compute the frame delta.
    /// </summary>
    float m_LastUpdateTimer             = 0.0f;
    /// <summary>
    /// Seconds until the highlight's next step; -1 when stopped.
    /// </summary>
    float m_NextHightLightTimer         = 0.0f;
    /// <summary>
    /// Countdown before the draw request is sent.
    /// </summary>
    float m_RollGiftTimer               = 0.0f;
    /// <summary>
    /// Slowdown clock that sets the step interval once the highlight has locked on.
    /// </summary>
    float m_RollToNowGiftTimer          = 0.0f;
    float m_TwinkleTimer                = 0.0f;
    bool m_bShowHightLight              = false;
    /// <summary>
    /// True once the highlight has locked on to the result's position.
    /// </summary>
    bool m_bGoToIndex                   = false;

    FruitSlots m_FruitSlotsCfg          = null;

    long m_ItemID                       = 0;
    BaseFruitSlots m_FruitSlotsData     = null;
    /// <summary>
    /// Number of draws per roll, read from the UI when a roll starts.
    /// </summary>
    int m_CurrentRollCount              = 0;
    /// <summary>
    /// Owned count of the selected item, taken from the first matching bag entry.
    /// </summary>
    int m_bHaveItemCount                = -1;
    bool m_HaveItem                     = false;
    /// <summary>
    /// Server draw result; null until a non-empty reply arrives for the current roll.
    /// </summary>
    SCSlotDoDrawMsg m_SCSlotDoDrawMsg   = null;

    PlayerControl m_PlayerControl	    = null;
    int m_FruitEffUniqueID              = 0;
    int m_FruitEffUniqueID2             = 0;
    int m_FreeLotteryCount              = 0;	    // 免费的次数

    /// <summary>
    /// Player state saved by CreateControlPlayer and restored by ResetControlPlayer.
    /// </summary>
    Quaternion m_PlayerOldRot;
    Vector3 m_PlayerOldPos              = Vector3.zero;
    Vector3 m_PlayerOldScale            = Vector3.zero;
    ELayer m_PlayerOldLayer;
    Transform m_PlayerOldParent         = null;
    bool m_bPlayerOldFly                = false;
    DancePlayer m_DancePlayer           = null;
    bool m_bCreateplayer                = false;
    byte m_bLotteryDataSex              = 0;
    /// <summary>
    /// True after the mall has been opened from a buy prompt; OpenSlotUI clears it.
    /// </summary>
    public bool BOpenMallUI             = false;


    /// <summary>
    /// Sound played when a roll starts and stopped when the UI is destroyed.
    /// </summary>
    SOUND_ID m_SoundPlayId = SOUND_ID.SOUND_ID_UI_FRUIT_START;

};
