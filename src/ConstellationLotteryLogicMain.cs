/*
 * Drives the constellation lottery screen as a lazily created singleton whose four-value state
 * machine (None, Init, Roll, ShowGift) is advanced by an externally called per-frame Update and by
 * server replies. Opening the UI asks the server which constellations are open and asks the mall
 * for the key item's price. Once the UI reports it has loaded, entering Init loads the prize pool
 * for the current constellation and player sex and starts a slow highlight cycle. A roll spins the
 * plate, sends the lottery request when its auto-stop timer expires, and shows the returned items
 * until a five-second timer resets to Init. It also borrows the player's own character into the UI
 * to preview award outfits and restores it afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ConstellationLotteryLogicMain 
{
    private LotteryData m_LotteryData;
    private ZenmeTec.Constellation m_Constellation;
    public ZenmeTec.Constellation CurrentConstellation { get { return m_Constellation; } set { m_Constellation = value; } }
    private ConstellationLottery m_LotteryConfig;
    private GUIConstellatioLottery m_ConsLotteryUI;
    /// <summary>
    /// Time.realtimeSinceStartup at the previous Update, so Update measures real elapsed seconds
    /// without depending on Time.timeScale.
    /// </summary>
    private float m_LastUpdateTimer;
    private int m_RollGiftItemIndex;
    /// <summary>
    /// These countdown timers use values at or below zero to mean "not running"; Update only
    /// decrements a timer while it is positive (or, for m_RollGiftTimer, non-negative).
    /// </summary>
    private float m_RollGiftTimer = -1;
    private float m_ErrorTimer = -1;
    private float m_RollGiftItemTimer = -1;
    /// <summary>
    /// Interval in seconds that m_RollGiftItemTimer is reloaded with after each highlight step: 0.8
    /// while idle, 0.15 while rolling.
    /// </summary>
    private float m_RollGiftItemTimerSave = -1;
    private float m_ResetStateTimer = -1;
    /// <summary>
    /// Starts positive, so the first Update that gets past its early returns counts it down and
    /// forces a None-then-Init reset of the screen.
    /// </summary>
    private float m_fRefreshConsTimer = 0.5f;
    private EConsLotteryState m_CurrentState;

    /// <summary>
    /// Server lottery result kept from Recv_Lottery until the ShowGift transition displays it and
    /// then clears it.
    /// </summary>
    private ZenmeTec.SCReqConstellationLotteryMsg m_ShowGiftMsg;

    /// <summary>
    /// Number of draws for the pending request, set in StartTryRollLottery and sent when the roll
    /// timer expires.
    /// </summary>
    private int m_nLotteryNumber;
    private List<AwardShow> m_AwardShowAvatarList;
    /// <summary>
    /// Index into m_AwardShowAvatarList of the outfit currently previewed on the player; wrapped by
    /// ShowAvatarClick.
    /// </summary>
    private int m_AwardShowAvatarIndex;

    private static ConstellationLotteryLogicMain s_Instance = null;

    private ZenmeTec.SCGetConstellationIdsMsg m_OpenMsg;
    public ZenmeTec.SCGetConstellationIdsMsg ConsOpenMsg {
        get { return m_OpenMsg; }
    }

    private ZenmeTec.MallItem m_KeyMallItem;
    public ZenmeTec.MallItem KeyMallItem {
        get { return m_KeyMallItem; }
    }


    /// <summary>
    /// Time of the last accepted open or close, used to ignore repeated OpenLotteryUI calls within
    /// 1 s and CloseLottery calls within 1.5 s.
    /// </summary>
    float m_fOpenUITime;

    private int m_iLotteryEffUniqueIdLst1;//坐标上的角角带粒子缓冲出现
    private int m_iLotteryEffUniqueIdLst2;//sss紫色滚动缓慢出现
    private int m_iLotteryEffUniqueIdLst3;//金色滚动效果缓慢出现
    public int LotteryEffUniqueIdLst1
    {
        get { return m_iLotteryEffUniqueIdLst1; }
        set { m_iLotteryEffUniqueIdLst1 = value; }
    }
    public int LotteryEffUniqueIdLst2
    {
        get { return m_iLotteryEffUniqueIdLst2; }
        set { m_iLotteryEffUniqueIdLst2 = value; }
    }
    public int LotteryEffUniqueIdLst3
    {
        get { return m_iLotteryEffUniqueIdLst3; }
        set { m_iLotteryEffUniqueIdLst3 = value; }
    }


    /// <summary>
    /// Creates the single instance on first access and runs Init once, so the event handlers
    /// registered in the constructor are only registered once.
    /// </summary>
    public static ConstellationLotteryLogicMain Instance { 
        get { 
            if (s_Instance == null) {
                s_Instance = new ConstellationLotteryLogicMain();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    /// <summary>
    /// Subscribes to bag item updates and deletions so the key count label stays current, and to
    /// mall info replies so the key price is captured.
    /// </summary>
    public ConstellationLotteryLogicMain(){
        EventMgr.Instance.RegisterEvent(EEventType.UpdateItemCount, new HandleEvent(UpdateItemCount));
        EventMgr.Instance.RegisterEvent(EEventType.UpdateDeleteItem, new HandleEvent(UpdateDeleteItem));

        EventMgr.Instance.RegisterEvent(EEventType.Mall_MallsInfo, new HandleEvent(Recv_GetKeyPrice));
    }

    /// <summary>
    /// Caches the player controller; GetLotteryPool, CreateControlPlayer and ChangeAvatar all
    /// return or do nothing while this is null.
    /// </summary>
    public void Init() { 
        m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
    }

    /// <summary>
    /// Sets the avatar refresh flag and restarts the 0.5 s timer; when it runs out, Update resets
    /// to None then Init, which reloads the pool for the new constellation and re-applies the
    /// preview outfit.
    /// </summary>
    public void SetCurrentConstellation(ZenmeTec.Constellation nCons) {
        m_bRefreshAvatar = true;
        m_Constellation = nCons;
        m_fRefreshConsTimer = 0.5f;
    }

    //获取礼物池 
    public List<LotteryPool> GetLotteryPool() { 
        // PlayerSex 0 selects the male pool and 1 the female pool; any other value, missing
        // controller, or data not yet loaded yields a new empty list, so callers can always test
        // Count.
        if (m_PlayerControl != null && m_LotteryData != null) {
            if (m_PlayerControl.ControlPlayer.PlayerSex == 0) {
                return m_LotteryData.VLotteryPoolMale;
            } else if (m_PlayerControl.ControlPlayer.PlayerSex == 1) {
                return m_LotteryData.VLotteryPoolFemale;
            }
        }
        return new List<LotteryPool>();
    }

    //获取星座展示形象列表
    public List<int> GetShowAvatarList() { 
        // Requires UI, borrowed player, loaded data and an in-range index; the preview name label
        // is set as a side effect, and cleared when nothing can be shown.
        if (m_ConsLotteryUI != null && m_DancePlayer != null && m_LotteryData != null && m_AwardShowAvatarList != null 
            && m_AwardShowAvatarIndex >= 0 && m_AwardShowAvatarIndex < m_AwardShowAvatarList.Count) {
            List<int> result = new List<int>();
            AwardShow targetAvatar = m_AwardShowAvatarList[m_AwardShowAvatarIndex];
            if (targetAvatar != null) {
                m_ConsLotteryUI.SetViewAvatarName(targetAvatar.Info); 
                return targetAvatar.VItemID;
            }
        }
        m_ConsLotteryUI.SetViewAvatarName(string.Empty);  
        return new List<int>(); 
    }

    /// <summary>
    /// The delta is taken before the early returns, so time spent in None or without data is not
    /// later applied as one large step.
    /// </summary>
    public void Update() {
        float deltaTime = Time.realtimeSinceStartup - m_LastUpdateTimer;
        m_LastUpdateTimer = Time.realtimeSinceStartup;
        if (m_CurrentState == EConsLotteryState.ELotteryState_None) return;
        if (m_LotteryData == null) return;

        // Advances the highlight through the prize pool one entry per interval, wrapping to 0 when
        // the index passes the end (for example a 12-item pool shows entries 0 to 11, then 0
        // again).
        if (m_RollGiftItemTimer > 0) { 
            m_RollGiftItemTimer -= deltaTime;
            if (m_RollGiftItemTimer <= 0) {
                if (m_RollGiftItemIndex >= GetLotteryPool().Count) {
                    m_RollGiftItemIndex = 0;
                }
                if (GetLotteryPool().Count > 0) m_ConsLotteryUI.ShowLotteryGift(GetLotteryPool()[m_RollGiftItemIndex]);
                m_RollGiftItemIndex++;
                m_RollGiftItemTimer = m_RollGiftItemTimerSave;
            }
        }

        // Delayed constellation refresh started by SetCurrentConstellation; going to None first is
        // required because Init only reloads when entered from None.
        if (m_fRefreshConsTimer > 0) {
            m_fRefreshConsTimer -= deltaTime;
            if (m_fRefreshConsTimer <= 0) {
                ChangeLotteryState(EConsLotteryState.ELotteryState_None);
                ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
            }
        }

        // While rolling, the auto-stop timer sends the lottery request once it reaches zero; the
        // reply arrives later through Recv_Lottery.
        if (m_CurrentState == EConsLotteryState.ELotteryState_Roll)
        {
            if (m_RollGiftTimer >= 0)
            {
                m_RollGiftTimer -= deltaTime;
                if (m_RollGiftTimer <= 0)
                {
                    if (m_CurrentState == EConsLotteryState.ELotteryState_Roll)
                    {
                        Send_ReqLottery(m_Constellation, m_nLotteryNumber);
                    }
                    else if (m_RollGiftTimer < -5.0f)
                    {
                        ChangeLotteryState(EConsLotteryState.ELotteryState_None);
                    }
                }
            }

            // After the 3 s window the error timer is parked at the -100 sentinel, which
            // TryRollLottery checks to decide that a stuck roll may be reset.
            if(m_ErrorTimer > 0) {
                m_ErrorTimer -= deltaTime;
                if (m_ErrorTimer <= 0)
                {
                    m_ErrorTimer = -100.0f;
                }
            }
        }
        else if (m_CurrentState == EConsLotteryState.ELotteryState_ShowGift)
        {
            // The result stays on screen for the 5 s set on entering ShowGift, then the screen is
            // reset to the idle Init state.
            if (m_ResetStateTimer > 0)
            {
                m_ResetStateTimer -= deltaTime;
                if (m_ResetStateTimer <= 0)
                {
                    ChangeLotteryState(EConsLotteryState.ELotteryState_None);
                    ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
                }
            }
        }

        
    }

    /// <summary>
    /// Transitions perform their work based on the state being left; a request from an unexpected
    /// state only changes m_CurrentState. The state is assigned at the end in every case except an
    /// Init whose data failed to load, which returns and stays in None.
    /// </summary>
    public void ChangeLotteryState(EConsLotteryState state) { 
        if (state == EConsLotteryState.ELotteryState_Init) {
            if (m_CurrentState == EConsLotteryState.ELotteryState_None) //刚打开, 随机转圈圈
            {
                // ClearLottery also reloads the config and fetches the UI, and ResetLotteryData
                // may close the screen when the config or the pool data is missing.
                ClearLottery();
                ResetLotteryData();
                if (m_LotteryData == null) { return; }
                StartShowItemPool(0.8f);
                m_ConsLotteryUI.InitEffect();
                m_ConsLotteryUI.SetGiftName(string.Empty);
                // Applies the preview outfit only after a constellation change has asked for it,
                // so a plain reset keeps the current preview.
                if (m_bRefreshAvatar) {
                    SetPlayerControlPlayerShow(); 
                }
            }
        } else if (state == EConsLotteryState.ELotteryState_Roll) {
            // Rolling is only started from Init; from None or ShowGift the method calls itself to
            // pass through Init first, so every roll starts from freshly cleared data.
            if (m_CurrentState == EConsLotteryState.ELotteryState_Init)//盘子转动
            {
                StartRollGift();
                m_ErrorTimer = 3.0f; // 万一抽奖失败,3一定时间重置
            } else if (m_CurrentState == EConsLotteryState.ELotteryState_None) {
                ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
                ChangeLotteryState(EConsLotteryState.ELotteryState_Roll);
            } else if (m_CurrentState == EConsLotteryState.ELotteryState_ShowGift) {
                ChangeLotteryState(EConsLotteryState.ELotteryState_None);
                ChangeLotteryState(EConsLotteryState.ELotteryState_Roll);
            }
        } else if (state == EConsLotteryState.ELotteryState_ShowGift) {
            if (m_CurrentState == EConsLotteryState.ELotteryState_Roll)//显示礼物
            {
                // One item is shown in the main gift slot; several items clear that slot and are
                // shown as a list instead.
                if (m_ShowGiftMsg != null && m_ShowGiftMsg.ItemList.Count > 0)
                {
                    //单个或多个物品显示
                    if (m_ShowGiftMsg.ItemList.Count == 1 && m_ShowGiftMsg.ItemList[0] != null)
                    {
                        m_ConsLotteryUI.ShowLotteryGift(Cast_LotteryData(m_ShowGiftMsg.ItemList[0]), true);
                    }
                    else
                    {
                        m_ConsLotteryUI.ShowLotteryGift((LotteryPool)null, true);
                        m_ConsLotteryUI.ShowLotteryGiftList(Cast_LotteryData(m_ShowGiftMsg.ItemList));
                    }

                    // Clearing the message here means a second ShowGift request without a new
                    // server reply logs an error instead of showing the old result.
                    m_ShowGiftMsg = null;
                    m_ConsLotteryUI.StopRollCircle();
                    m_ConsLotteryUI.SetConsPanelDraggable(true);
                    m_ConsLotteryUI.InitEffect();

                    // Also stops the highlight cycle so it does not overwrite the displayed result
                    // during the five-second display.
                    m_ResetStateTimer = 5;
                    m_RollGiftItemTimer = -1.0f;
                }
                else
                {
                    ClientLog.Instance.LogError("ConsLottery: No Response, m_ShowGiftMsg is null");
                }
            }
        } else if (state == EConsLotteryState.ELotteryState_None) { 

        }
        m_CurrentState = state;
    }

    /// <summary>
    /// Converts each server item in order; entries that are null become null elements of the result
    /// rather than being skipped.
    /// </summary>
    public static List<LotteryPool> Cast_LotteryData(List<ZenmeTec.ConstellationLotteryItem> listItem) { 
        List<LotteryPool> result = new List<LotteryPool>();
        for (int i = 0; i < listItem.Count; i++) {
            result.Add(Cast_LotteryData(listItem[i]));
        }
        return result;
    }

    /// <summary>
    /// Copies the server item's id, count, valid time, rarity, rate and announcement fields into
    /// the local pool type; a null item returns null.
    /// </summary>
    public static LotteryPool Cast_LotteryData(ZenmeTec.ConstellationLotteryItem item) { 
        LotteryPool data = new LotteryPool();
        if (item == null) { return null; }
        data.ItemID = item.ItemId;
        data.Number = item.Count;
        data.Time = item.ValidTime;
        data.Rare = item.Rare;
        data.Rate = item.Rate;
        data.Affiche = item.Affiche;
        return data;
    }

    // 领取钥匙价格
    public void Send_GetKeyPrice() {
        // Asks the mall for the key item only; the reply comes back through the Mall_MallsInfo
        // event into Recv_GetKeyPrice.
        List<int> items = new List<int>();
        items.Add(m_LotteryConfig.LotteryKeyItemId);
        ShoppingCart.Instance.QueryMallInfosByIds(items);
    }

    // 处理获取钥匙价格的返回
    public void Recv_GetKeyPrice(object param) {
        // Only the first returned item is examined, and it is kept only when its id matches the
        // configured key item.
        ZenmeTec.SCMallInfosMsg msg = (ZenmeTec.SCMallInfosMsg)param;
        if (msg == null || msg.Items == null || msg.Items.Count <= 0 || m_LotteryConfig == null)
            return;

        if(msg.Items[0] == null)
            return;

        if (msg.Items[0].ItemId == m_LotteryConfig.LotteryKeyItemId)
        {
            m_KeyMallItem = msg.Items[0];

            if (m_KeyMallItem != null && m_ConsLotteryUI != null)
            {
                // TryRollLottery refuses to roll until this price record has been stored.
                m_ConsLotteryUI.InitConsData();
            }
        }
    }

    // 领取星座奖池
    public void Send_GetConsOpen() {
        ZenmeTec.CSGetConstellationIdsMsg msg = new ZenmeTec.CSGetConstellationIdsMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Stores the open-constellation reply for the UI to read through ConsOpenMsg, then has the UI
    /// rebuild its constellation data.
    /// </summary>
    public void Recv_GetConsOpen(ZenmeTec.SCGetConstellationIdsMsg msg) {
        m_OpenMsg = msg;
        if (m_OpenMsg != null && m_ConsLotteryUI != null) {
            m_ConsLotteryUI.InitConsData();
        }
    }

    //请求抽奖
    private void Send_ReqLottery(ZenmeTec.Constellation cons, int nNumber) {
        ZenmeTec.CSReqConstellationLotteryMsg msg = new ZenmeTec.CSReqConstellationLotteryMsg();
        // The constellation is sent as a byte and the draw count as a short.
        msg.ConstellationId = (byte)cons;
        msg.Count = (short)nNumber;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// An empty item list is treated as a failed draw and resets to Init; a non-empty one moves
    /// from Roll to ShowGift.
    /// </summary>
    public void Recv_Lottery(ZenmeTec.SCReqConstellationLotteryMsg msg) {
        m_ShowGiftMsg = msg;
        //没有物品，说明钥匙数量不对
        if (m_ShowGiftMsg.ItemList == null || m_ShowGiftMsg.ItemList.Count == 0)
        {
            ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_None);
            ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
        }
        else
        {
            ChangeLotteryState(EConsLotteryState.ELotteryState_ShowGift); 
        }
    }

    /// <summary>
    /// Picks the lottery id for the current constellation by indexing the config's award id list
    /// with the constellation value, falling back to 0 when the list is missing or too short.
    /// </summary>
    private void ResetLotteryData() {
        if (m_LotteryConfig == null) {
            // Zeroing the open time lets CloseLottery pass its 1.5 s guard so the screen closes
            // right away.
            m_fOpenUITime = 0;
            CloseLottery();
            return;
        }
        int lotteryId = 0;
        if (m_LotteryConfig.LotteryPlateConstellation_AwardID != null && m_LotteryConfig.LotteryPlateConstellation_AwardID.Count > (int)m_Constellation)
        {
            lotteryId  = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().Constellation.LotteryPlateConstellation_AwardID[(int)m_Constellation];
        }
        m_LotteryData = GlobalScriptInstanceMgr.Instance._DataLoader.GetLotteryData(lotteryId);
        if(m_LotteryData == null){
            ClientLog.Instance.LogError(" m_LotteryData null ");
            m_fOpenUITime = 0;
            CloseLottery();
            return;
        }
        // Preview outfits come from the award-show group named in the lottery data, filtered by
        // player sex.
        m_AwardShowAvatarList = GlobalScriptInstanceMgr.Instance._DataLoader.GetAwardShowByGroupId(m_LotteryData.AwardAvatar,
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex);
        // Puts the first pool entry into the gift slot before the highlight cycle starts.
        if (m_ConsLotteryUI != null && GetLotteryPool().Count > 0) {
            m_ConsLotteryUI.ShowLotteryGift(GetLotteryPool()[0]);
        } else { 
            return;
        }
    }

    /// <summary>
    /// Does nothing unless the UI exists and is showing; otherwise sets the auto-stop delay from
    /// config and switches the highlight to the fast 0.15 s interval.
    /// </summary>
    private void StartRollGift() { 
        if (m_ConsLotteryUI == null || m_ConsLotteryUI.IsShow() == false) { return; }
        m_ConsLotteryUI.StartRollCircle();
        m_RollGiftTimer = m_LotteryConfig.LotteryAutoStopTime;
        StartShowItemPool(0.15f);
    }

    /// <summary>
    /// Sets both the reload value and the running timer, so the first highlight step happens after
    /// one full interval.
    /// </summary>
    private void StartShowItemPool(float fTime) {
        m_RollGiftItemTimerSave = fTime;
        m_RollGiftItemTimer = fTime;
        m_ConsLotteryUI.PlayItemEffect();
    }

    /// <summary>
    /// Resets lottery data, timers and any pending result, and re-reads the config so later steps
    /// see current values.
    /// </summary>
    private void ClearLottery() {
        m_LotteryData = null;
        m_LotteryConfig = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().Constellation;
        m_RollGiftTimer = -1;
        m_RollGiftItemTimer = -1;
        m_ShowGiftMsg = null;
        if (m_ConsLotteryUI == null) { m_ConsLotteryUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ConstellationLotteryUI; }
        if (m_ConsLotteryUI != null) {
            m_ConsLotteryUI.StopRollCircle();
            m_ConsLotteryUI.ShowLotteryGift((LotteryPool)null);
            m_ConsLotteryUI.ClearAllGiftData();
            m_ConsLotteryUI.SetConsPanelDraggable(true);
        }
    }

    // 关闭抽奖界面
    public void CloseLottery() {
        // Closing within 1.5 s of the last open or close is ignored; otherwise the state goes to
        // None, the lottery UI is destroyed and the course UI and constellation objects are shown
        // again.
        if (Time.realtimeSinceStartup - m_fOpenUITime < 1.5f)
        {
            return;
        }
        m_fOpenUITime = Time.realtimeSinceStartup;
        ChangeLotteryState(EConsLotteryState.ELotteryState_None);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CONSTELLATION_LOTTERY);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.GetUIObject().SetActive(true);
        CourseLogic.Instance.SetConsObjVisible(true);
    }

    // 打开星座抽奖界面
    public void OpenLotteryUI() {
        // Requests the open constellations and key price in parallel with creating the UI; their
        // replies call InitConsData on the UI once it exists.
        if (Time.realtimeSinceStartup - m_fOpenUITime < 1.0f)
        {
            return;
        }
        m_fOpenUITime = Time.realtimeSinceStartup;
        if (GlobalScriptInstanceMgr.Instance._DataLoader != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null) 
        {
            m_LotteryConfig = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().Constellation;
        }

        // 请求星座配置的开启数据 
        Send_GetConsOpen();

        // 请求星座道具价格
        Send_GetKeyPrice();

        GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.GetUIObject().SetActive(false);
        CourseLogic.Instance.SetConsObjVisible(false);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ShowLoadWaitUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CONSTELLATION_LOTTERY, GUIBase.EUIShowType.Main);

		// Preloads three particle effects from the particle table and keeps their unique ids in
		// the public properties for the UI to use.
		ParticleTabLine parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(929);
		if (parData != null) {			
			LotteryEffUniqueIdLst1 = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)parData.M_wId, parData.M_szName, true);
		}
		parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(935);
		if (parData != null) {			
			LotteryEffUniqueIdLst2 = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)parData.M_wId, parData.M_szName, true);
		}
		parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData(938);
		if (parData != null) {			
			LotteryEffUniqueIdLst3 = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)parData.M_wId, parData.M_szName, true);
		}
    }

    /// <summary>
    /// Total number of key items in the bag, summed by RefreshBagItem; -1 until the first refresh.
    /// </summary>
    private int m_bHaveItemCount = -1;
    /// <summary>
    /// The event carries a bag item id; a refresh happens when that item is no longer found in the
    /// bag or is the key item.
    /// </summary>
    private void UpdateItemCount(object obj) { 
        if (obj == null || m_LotteryConfig == null || m_ConsLotteryUI == null) { return; }

        long itemId = (long)obj;
        Item tempItem = Bag.Instance.FindItem(itemId);
        if (tempItem == null || (tempItem != null && tempItem.ItemTableID == m_LotteryConfig.LotteryKeyItemId)) { 
            RefreshBagItem();
        }
    }

    private void UpdateDeleteItem(object obj) { 
        if (obj == null || m_LotteryConfig == null || m_ConsLotteryUI == null) { return; }

        long itemId = (long)obj;
        Item tempItem = Bag.Instance.FindItem(itemId);
        if (tempItem == null || (tempItem != null && tempItem.ItemTableID == m_LotteryConfig.LotteryKeyItemId))
        {
            RefreshBagItem();
        }
    }

    /// <summary>
    /// Sums the Count of every props stack whose table id is the key item, so keys split over
    /// several stacks are counted together.
    /// </summary>
    private void RefreshBagItem() { 
        if (m_ConsLotteryUI == null) { return; }
        bool bHadItem = false;
        m_bHaveItemCount = 0;
        string propName = string.Empty;
        List<PropsItem> items = new List<PropsItem>();
        foreach (PropsItem temp in Bag.Instance.PropsItemList)
        {
            if (temp.ItemTableID == m_LotteryConfig.LotteryKeyItemId)
            {
                m_bHaveItemCount += temp.Count;
                propName = temp.ItemBase.SzName;
                bHadItem = true;
            }
        }
        if (bHadItem)
        {
            m_ConsLotteryUI.RefreshItemData(propName, m_bHaveItemCount);
        }
        else
        {
            // With no keys in the bag, the label falls back to the key's name from the item table,
            // or an empty name if the table has no entry.
            m_bHaveItemCount = 0;
            BaseItem bItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(m_LotteryConfig.LotteryKeyItemId);
            if (bItem != null)
            {
                m_ConsLotteryUI.RefreshItemData(bItem.SzName, 0);
            }
            else
            {
                m_ConsLotteryUI.RefreshItemData(string.Empty, 0);
            }
        }
    }

    /// <summary>
    /// Draws one key, or the configured continuous count when the ten-times box is checked, and
    /// checks keys, money and bag space before starting.
    /// </summary>
    public void TryRollLottery() { 
        int nCount = 1;
        if (m_ConsLotteryUI.IsTenTimesChecked()) {
            nCount = m_LotteryConfig.LotteryContinuousPlayNumber;
        }
        // Pressing again during a roll makes Update send the request on its next frame; if the
        // error timer has reached its -100 sentinel the screen is first reset to Init.
        if (m_ConsLotteryUI.IsOpenRollBtn() == false && m_CurrentState == EConsLotteryState.ELotteryState_Roll)
        {
            if (m_ErrorTimer < 0 && m_ErrorTimer == -100.0f)
            {
                ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_None);
                ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
            }
            m_RollGiftTimer = 0.001f;
            return;
        }
        // No roll starts while one is running or before the key price has been received.
        if (m_CurrentState == EConsLotteryState.ELotteryState_Roll || m_KeyMallItem == null) { return; }

        string bCheckNoAlter = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_CONS_LOTTERY_NOTICE);
        if (m_bHaveItemCount < nCount) {
            //计算需要添加钥匙扣个数
            int price = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetShopItemPrice(Instance.KeyMallItem.Discount, Instance.KeyMallItem.ForeverCurrencyCount);
            // Cost covers only the missing keys, for example 3 keys held with 10 draws and a unit
            // price of 20 gives 7 × 20 = 140, compared with diamonds plus bound diamonds.
            price = (nCount - m_bHaveItemCount) * price;
            if (price > Bag.Instance.Diamond + Bag.Instance.BindDiamond) {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.NO_MONEY, 2.0f);
                return;
            }

            // Unless the player has stored "1" to skip the notice, a confirmation box is shown and
            // its callback resumes in StartTryRollLottery with nCount as the parameter.
            if (bCheckNoAlter.CompareTo("1") != 0)
            {
                string msg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CONSLOTTERY_NOENOUGHKEY);
                MessageBox.Instance.CreateMsgBoxCheck(msg, null, StartTryRollLottery, nCount);
                return;
            }
        }

        // Each draw needs a free bag cell, so 10 draws need at least 10 free cells.
        int nLeftBag = Bag.Instance.CellCount - Bag.Instance.CurrItemsCount;
        if (nLeftBag < nCount) {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOTTERY_BAG_NOCELLS, 2.0f);
            return;
        }

        StartTryRollLottery(true, false, nCount);
    }

    /// <summary>
    /// Message box callback and direct entry point; bOK false or a null param cancels, and the bag
    /// space is checked again because it may have changed while the box was open.
    /// </summary>
    public void StartTryRollLottery(bool bOK, bool bCheck, object param) { 
        if (bOK == false || param == null) { return; }

        int nLeftBag = Bag.Instance.CellCount - Bag.Instance.CurrItemsCount;
        if (nLeftBag < (int)param) {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOTTERY_BAG_NOCELLS, 2.0f);
            return;
        }

        // Ticking the box stores "1" so later key shortfalls skip the confirmation in
        // TryRollLottery.
        if (bCheck) {
            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_CONS_LOTTERY_NOTICE, "1");
        }

        m_nLotteryNumber = (int)param;

        // Locks constellation dragging and starts the roll from Init; from None or ShowGift the
        // state is stepped back and the method calls itself until it reaches Init.
        if (m_CurrentState == EConsLotteryState.ELotteryState_Init)
        {
            m_ConsLotteryUI.SetConsPanelDraggable(false);
            ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_Roll);
        }
        else if (m_CurrentState == EConsLotteryState.ELotteryState_None)
        {
            ChangeLotteryState(EConsLotteryState.ELotteryState_Init);
            StartTryRollLottery(bOK, bCheck, param);
        }
        else if (m_CurrentState == EConsLotteryState.ELotteryState_ShowGift)
        {
            ChangeLotteryState(EConsLotteryState.ELotteryState_None);
            StartTryRollLottery(bOK, bCheck, param);
        }
    }

    public void MoveConsIndexUp() {
        m_ConsLotteryUI.MoveConsIndexUp();
    }

    public void MoveConsIndexDown() { 
        m_ConsLotteryUI.MoveConsIndexDown(); 
    }

    private PlayerControl m_PlayerControl;
    private DancePlayer m_DancePlayer;
    Quaternion m_PlayerOldRot;
    Transform m_PlayerOldParent;
    ELayer m_PlayerOldLayer;
    bool m_PlayerOldFly;
    bool m_bRefreshAvatar;
    Vector3 m_PlayerOldPos = Vector3.zero;
    Vector3 m_PlayerOldScale = Vector3.zero;

    /// <summary>
    /// Refreshes the key count, then borrows the player's own character into the lottery UI; it
    /// returns early if already borrowed, so it runs only once per ResetControlPlayer.
    /// </summary>
    public void CreateControlPlayer()
    {
        RefreshBagItem();

        if (m_ConsLotteryUI.PlayerParent == null || m_PlayerControl == null || m_DancePlayer != null
            || GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex) == null)
            return;

        m_DancePlayer = m_PlayerControl.ControlPlayer;

        if (null == m_DancePlayer || null == m_DancePlayer.gameObject)
        {
            ClientLog.Instance.LogError("m_DancePlayer.gameObject ==== null!!!");
        }

		// Saves position, rotation, scale, parent, layer and flying flag so ResetControlPlayer can
		// put the character back.
		m_PlayerOldPos = m_DancePlayer.gameObject.transform.localPosition;
		m_PlayerOldRot = m_DancePlayer.gameObject.transform.localRotation;
		m_PlayerOldScale = m_DancePlayer.PlayerScale;

		m_PlayerOldParent = m_DancePlayer.transform.parent;
		m_PlayerOldLayer = m_DancePlayer.PlayerLayer;
        m_PlayerOldFly = m_DancePlayer.CanFlyUp;

        m_PlayerControl.ControlPlayer.ResetPlayerAnimations();

        m_DancePlayer.SetUseDynamicLight(false);
		m_DancePlayer.SetColliderActive(false);
    
        // The character is parented to the UI holder, and the holder copies the sex-specific UI
        // player transform, so the character sits at the holder's origin with unit local scale and
        // identity rotation.
        m_DancePlayer.gameObject.transform.parent = m_ConsLotteryUI.PlayerParent;
        m_ConsLotteryUI.PlayerParent.position = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex).transform.position;
        m_ConsLotteryUI.PlayerParent.localScale = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex).transform.localScale;
        m_ConsLotteryUI.PlayerParent.localRotation = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex).transform.localRotation;

        m_DancePlayer.gameObject.transform.localPosition = Vector3.zero;
        m_DancePlayer.gameObject.transform.localScale = Vector3.one;
        m_DancePlayer.gameObject.transform.localRotation = Quaternion.identity; // 玩家都是Quaternion.identity; 
        m_DancePlayer.PlayerScale = m_PlayerOldScale;
        // Switches both the character's layer setting and the GameObject layer to UI2D so the UI
        // camera renders it.
        m_DancePlayer.PlayerLayer = ELayer.UI2D;
        m_DancePlayer.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");

        m_DancePlayer.Visiable(true);
		m_DancePlayer.PlayNormalIdle();
		m_DancePlayer.CanFlyUp = true;

        m_ConsLotteryUI.SetDancePlayer(m_DancePlayer, GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex);
    }

    /// <summary>
    /// Steps the preview index by nCount with wrap-around, for example with 4 outfits index 3 plus
    /// 1 becomes 0 and index 0 minus 1 becomes 3, then re-applies the outfit.
    /// </summary>
    public void ShowAvatarClick(int nCount) {
        if (m_AwardShowAvatarList == null || m_AwardShowAvatarList.Count == 0) { return; }
        int nTempIndex = m_AwardShowAvatarIndex + nCount;
        if (nTempIndex < 0)
        {
            nTempIndex = m_AwardShowAvatarList.Count - 1;
        }
        else if (nTempIndex >= m_AwardShowAvatarList.Count)
        {
            nTempIndex = 0;
        }

        if (nTempIndex >= 0 && nTempIndex < m_AwardShowAvatarList.Count)
        {
            m_AwardShowAvatarIndex = nTempIndex;
        }
        SetPlayerControlPlayerShow();
    }

    /// <summary>
    /// Clears the refresh flag, plays the change animation, then applies each item id of the
    /// selected outfit in list order.
    /// </summary>
    public void SetPlayerControlPlayerShow() {
        m_bRefreshAvatar = false;
        m_DancePlayer.PlayChangeAvatarAnim(EAvatarParts.Necklace);
        List<int> list = GetShowAvatarList();
        if (list != null) {
            for (int i = 0; i < list.Count; i++) {
                ChangeAvatar(list[i]);
            }
        }
    }

	/// <summary>
	/// Builds the equip list for one avatar item plus any base pieces it needs, and the list of
	/// parts to remove, then applies both to the borrowed character; unknown items or a missing
	/// controller are ignored.
	/// </summary>
	public void ChangeAvatar(int nItemId)
	{
		BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nItemId);
        if (baseAvatar == null || null == m_PlayerControl) 
		{
			return;
		}

        List<AvatarEquip> list = new List<AvatarEquip>();
        AvatarEquip avatarEquip = new AvatarEquip();
        avatarEquip.nAvatarID = nItemId;
        list.Add(avatarEquip);

        List<EAvatarParts> ucUnLoad = new List<EAvatarParts>();
        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;

		// 判断是否需要替换默认身体 
        BaseAvatar modelAvatar = dataLoader.GetBaseAvatar(m_DancePlayer.GetShowAvatar(EAvatarParts.Body).nAvatarID);
        // When the new part requires it, the model's initial body is added to the same change.
        if (PlayerControl.NeedReplaceInitBody(modelAvatar, baseAvatar.ePart)) {
			int nBodyId = dataLoader.GetInitAvatarBodyByModelId(m_DancePlayer.ModelId);
            AvatarEquip bodyEquip = new AvatarEquip();
            bodyEquip.nAvatarID = nBodyId;
            list.Add(bodyEquip);
        } 
        // A skirt whose current leg piece conflicts with skirts also puts on the model's initial
        // leg piece.
        if (baseAvatar.ePart == EAvatarParts.Skirt) { 
            // 穿了裙子的同时解开裤子
            BaseAvatar legModelAvatar = dataLoader.GetBaseAvatar(m_DancePlayer.GetShowAvatar(EAvatarParts.Leg).nAvatarID);
            if (legModelAvatar != null && legModelAvatar.SkirtConflict != 0) {
				int nLegId = dataLoader.GetInitAvatarLegByModelId(m_DancePlayer.ModelId);
                AvatarEquip legEquip = new AvatarEquip();
                legEquip.nAvatarID = nLegId;
                list.Add(legEquip);
            }
        } else if (baseAvatar.ePart == EAvatarParts.Body || baseAvatar.ePart == EAvatarParts.Leg) {
            // 穿了连体衣的同时脱掉裙子
            if (baseAvatar.SkirtConflict != 0) {
                // A body or leg piece that conflicts with skirts removes the skirt, but only when
                // one is worn (id not 0).
                int skirtId = m_DancePlayer.GetShowAvatar(EAvatarParts.Skirt).nAvatarID;
                if (skirtId != 0) {
                    ucUnLoad.Add(EAvatarParts.Skirt);
                }
            }
        }

		m_PlayerControl.ChangePlayerAspect(m_DancePlayer, list, ucUnLoad, false);
	}

    /// <summary>
    /// Reverses CreateControlPlayer, restoring the saved transform, layer, scale and flying flag;
    /// clearing m_DancePlayer allows the next CreateControlPlayer to borrow the character again.
    /// </summary>
    public void ResetControlPlayer() {
        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
        if (m_PlayerControl == null) { return; }
        if (m_PlayerControl && m_DancePlayer)
        {
            m_DancePlayer.gameObject.SetActive(true);
            m_DancePlayer.gameObject.transform.parent = m_PlayerOldParent;
            m_DancePlayer.SetColliderActive(true);
            m_DancePlayer.gameObject.transform.localRotation = m_PlayerOldRot;
            m_DancePlayer.PlayerScale = m_PlayerOldScale;
            m_DancePlayer.PlayerLayer = m_PlayerOldLayer;
            m_DancePlayer.CanFlyUp = m_PlayerOldFly;

            m_DancePlayer.gameObject.transform.localPosition = m_PlayerOldPos;

            m_DancePlayer = null;
            // Also resets the controller's avatar after the preview outfits were applied.
            m_PlayerControl.ResetAvatar();
        }
    }

    public void CloseStarAward() { 
        m_ConsLotteryUI.CloseStarAward();
    }

    /// <summary>
    /// Called once the lottery UI has loaded; it caches the UI, clears lottery state and starts the
    /// outfit preview at the first entry.
    /// </summary>
    public void LoadUiFinish() { 
        m_ConsLotteryUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ConstellationLotteryUI;
        ClearLottery();
        m_AwardShowAvatarIndex = 0;
        Instance.bNextTick = true;
    }

    /// <summary>
    /// Moves to None so Update stops advancing timers, then drops the UI reference so event
    /// handlers ignore bag changes.
    /// </summary>
    public void DestroyUiFinish() { 
        ConstellationLotteryLogicMain.Instance.ChangeLotteryState(EConsLotteryState.ELotteryState_None);
        m_ConsLotteryUI = null;
    }

    public void ResetCurrentConsIndex() {
        if (m_ConsLotteryUI != null) {
            m_ConsLotteryUI.ResetCurrentConsIndex();
        }
    }
    /// <summary>
    /// Public flag set when the UI finishes loading.
    /// </summary>
    public bool bNextTick;
}
