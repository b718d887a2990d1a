/*
 * Runs an egg-smashing lottery screen as a lazily created singleton. It picks which lottery item
 * to use, tracks how many the bag holds and how many free draws are left, sends draw requests and
 * shows the server's results. ChangeLotteryState moves between None, Init, RollGift, BrokeEgg and
 * ShowGift, and each move arms timers that Update counts down in real time. A single-egg draw
 * sends its request first and animates after the reply; a multi-egg draw animates first, sends the
 * request when its timer expires, and then shows the item list. It also borrows the player's
 * model, or builds one of the item's sex, to preview award outfits in the UI, and
 * ResetControlPlayer restores it afterwards. ChangeLotteryState and Update do nothing until the
 * lottery UI, lottery data and config all exist, so UiLoadFinish must run after an item is chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LotteryMgr
{
    /// <summary>
    /// Backing field for the singleton; Instance builds it on first access.
    /// </summary>
    private static LotteryMgr s_Instance = null;
    public static LotteryMgr Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new LotteryMgr();
                // Init runs after the constructor, so the bag event handlers are registered even
                // if the scene objects Init looks up are not found yet.
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
    //抽奖房相关
    public enum ELotteryState
    {
        ELotteryState_None = 0, //无状态

        ELotteryState_Init,      //初始化状态-显示界面上的功能

        ELotteryState_RollGift,     //改变砸蛋的状态-判断某一个状态
        ELotteryState_BrokeEgg,    //正在砸蛋的过程中
        ELotteryState_ShowGift,    //显示砸蛋的结果


        ELotteryState_Max,
    }

    private ClientDataLoader m_ClientLoader;
    private ClientNetwork m_ClientNetwork;

    
    /// <summary>
    /// Holds an item table id, because callers pass table ids. It is compared against ItemTableID
    /// after an int cast.
    /// </summary>
    private long m_ItemID;          //当前Item值
    private LotteryData m_LotteryData;  //当前砸蛋的数据信息

    private Boolean m_HaveItem = false;
    /// <summary>
    /// -1 until RefreshBagItem first runs; after that, the summed count of every bag stack of the
    /// current lottery item.
    /// </summary>
    private int m_bHaveItemCount = -1;
    /// <summary>
    /// Set by BuyEgg when the mall is opened from the lottery prompt, and cleared again by
    /// OpenLotteryUI.
    /// </summary>
    public Boolean BOpenMallUI = false;

    private ELotteryState m_CurrentState; //当前状态
    /// <summary>
    /// In this class a timer at or below zero is inactive; Update only counts a timer down while it
    /// is above zero.
    /// </summary>
    private float m_fStateTimer = -1;       //状态的计时器

    private DynamicUI m_DynamicUI;              //当前游戏UI信息
    private GUILottery m_LotteryUI;             //砸蛋对应的GUILottery属性
    /// <summary>
    /// Changed only through SetLeftFreeTimes, and reset to 0 whenever SetLotteryItem picks a new
    /// item.
    /// </summary>
    private int m_FreeLotteryCount;             //免费砸蛋的次数

    private LotteryCfg m_LotteryCfg;            //砸蛋的预览配置

    /// <summary>
    /// Set to 0.1 on entering ShowGift; while it is above zero, StartBrokeEgg ignores presses in
    /// ShowGift.
    /// </summary>
    private float m_fIceTimer = -1;     //抽到物品后发光的时间

    private float m_fRollStopTimer = -1;
    /// <summary>
    /// Egg picked through EggClick; -1 means none is picked, which makes StartBrokeEgg ask the
    /// player to select one. ResetControlPlayer sets it back to -1.
    /// </summary>
    private int m_RollGiftItemIndex = -1;

    /// <summary>
    /// Real-time stamp of the previous Update call; -1 before the first call.
    /// </summary>
    private float m_LastUpdateTimer = -1;
    /// <summary>
    /// Last non-empty server result, kept so the timer steps in Update and the ShowGift transition
    /// can display it; ResetEggPool clears it.
    /// </summary>
    private ZenmeTec.SCLotteryResultMsg m_ShowGiftMsg = null;

    /// <summary>
    /// Egg count for the current draw, read from the UI in StartBrokeEgg; a value of 1 selects the
    /// single-draw path and any other value selects the multi-draw path.
    /// </summary>
    private int m_BrokeEggTimes = -1;       //砸蛋的次数
    private PlayerControl m_PlayerControl;           //当前玩家信息

    private List<AwardShow> m_AwardShowAvatarList;    //砸蛋预览界面列表

    private List<AwardShow> m_AwardShowRewardList;    //砸蛋奖励预览界面

    /// <summary>
    /// Position in m_AwardShowAvatarList of the outfit being previewed; ShowAvatarClick wraps it
    /// around the list ends.
    /// </summary>
    private int m_AwardShowAvatarIndex;
    /// <summary>
    /// Passed inverted to the UI, so only the first ViewLotteryPool call after Init passes true.
    /// </summary>
    private Boolean m_bViewLotteryPool = false;

    private Vector3 m_PlayerOldPos = Vector3.zero;          //前一次玩家的位置
    private Quaternion m_PlayerOldRot = new Quaternion();      //前一次玩家的角度信息
    private Vector3 m_PlayerOldScale = Vector3.zero;          //前一次的大小信息
    private ELayer m_PlayerOldLayer = ELayer.Max;      //前一次的图层
    private Transform m_PlayerOldParent = null;        //前一次的父节点
    private Vector3 m_ControlPlayerOldPos = Vector3.zero;    //控制玩家原来的位置
    private bool m_bPlayerOldFly;                  //玩家之前能否FLY的信息
    private DancePlayer m_DancePlayer = null;                //玩家
    /// <summary>
    /// True when CreateControlPlayer built a separate model of the other sex; ResetControlPlayer
    /// then deletes that model instead of restoring a borrowed one.
    /// </summary>
    private bool m_bCreateplayer = false;                    //创建玩家
    /// <summary>
    /// 0 selects the male pools, award lists and model, and 1 selects the female ones, as
    /// GetLotteryPool shows.
    /// </summary>
    private byte m_bLotteryDataSex = 0;                  //玩家性别信息
    private float m_HideEggTimer = -1;	                         //砸蛋的时间
    private float m_EggKickTimer = -1;                           //打开箱子的时间
    private bool m_bJustOpenUI = false;                          //刚刚显示对应的抽奖信息

    public LotteryMgr()
    {   
        // Both handlers receive a bag item instance id boxed as a long, and they stay registered
        // for the singleton's lifetime.
        EventMgr.Instance.RegisterEvent(EEventType.UpdateItemCount, new HandleEvent(UpdateItemCount));
        EventMgr.Instance.RegisterEvent(EEventType.UpdateDeleteItem, new HandleEvent(UpdateDeleteItem));
    }

    //初始化相关的砸金蛋参数
    private void Init()
    {
        // Scene objects are looked up by absolute path; if an object is absent, the fields it
        // would fill keep their earlier values, which are null on the first call.
        GameObject GameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != GameLogic)
        {
			m_ClientLoader = GameLogic.GetComponent<ClientDataLoader>();
            m_DynamicUI = GameLogic.GetComponent<DynamicUI>();
            m_LotteryUI = m_DynamicUI.LotteryUI;
            m_PlayerControl = GameLogic.GetComponent<PlayerControl>();

            // The config is read only when the loader and its base config exist; otherwise
            // m_LotteryCfg stays null and the state machine stays inert.
            if(GlobalScriptInstanceMgr.Instance._DataLoader != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null)
            {
                m_LotteryCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LotteryCfg;
            }  
           
        }

        GameObject go = GameObject.Find("/CommonScript/ClientNetwork");
        if (null != go)
        {
            m_ClientNetwork = go.GetComponent<ClientNetwork>();
        }

        if(m_LotteryUI == null && m_DynamicUI != null)
        {
            m_LotteryUI = m_DynamicUI.LotteryUI;
        }

        // Every Init, including the one from UiLoadFinish, restarts the outfit preview at the
        // first entry and lets the next ViewLotteryPool pass true again.
        m_bViewLotteryPool = false;
        m_AwardShowAvatarIndex = 0;
    }

    //砸金蛋的更新倒计时
    public void Update()
    {   
        // The stamp is refreshed before any early return, so once the state machine becomes active
        // the interval covers only the time since the previous call.
        float fInterval = Time.realtimeSinceStartup - m_LastUpdateTimer;
        m_LastUpdateTimer = Time.realtimeSinceStartup;

        // Same guard as ChangeLotteryState; no timer advances until the UI, the data and the
        // config all exist.
        if(m_LotteryUI == null || m_LotteryData == null || m_LotteryCfg == null)
        {
          return;  
        }

        if (m_CurrentState == ELotteryState.ELotteryState_None)
        {
            return;
        }
        else if(m_CurrentState == ELotteryState.ELotteryState_Init)
        {
            

        }
        else if (m_CurrentState == ELotteryState.ELotteryState_RollGift)
        {
        }
        else if (m_CurrentState == ELotteryState.ELotteryState_BrokeEgg)
        {
            // ChangeLotteryState arms the kick, hide-egg and state timers together on entering
            // BrokeEgg, and they count down in parallel here.
            if (m_EggKickTimer > 0)
            {
                m_EggKickTimer -= fInterval;

                if (m_EggKickTimer <= 0)
                {
                    
                }
            }
            // When the hide-egg timer expires, the shattered shell is shown. For a one-item result
            // the prize is shown too and the state timer is re-armed, so the ShowGift step waits
            // for the prize display.
            if (m_HideEggTimer > 0)
            {
                m_HideEggTimer -= fInterval;

                if (m_HideEggTimer <= 0)
                {
                    m_LotteryUI.ShowBrokenEgg();   //显示碎了的蛋壳
                    if (m_ShowGiftMsg != null && m_ShowGiftMsg.ItemList.Count == 1 && m_ShowGiftMsg.ItemList != null)
                    {
                        m_LotteryUI.ShowLotteryGift(ConstellationLotteryLogicMain.Cast_LotteryData(m_ShowGiftMsg.ItemList[0]), m_LotteryData);
                        // For example, a LotteryEggKickTime of 1.5 gives a 1.6 second wait before
                        // the state timer below fires.
                        m_fStateTimer = (float)GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LotteryCfg.LotteryEggKickTime + 0.1f;
                    }

                }
            }
            // In a multi-egg draw this is the animation stop time armed when BrokeEgg was entered
            // from RollGift. On expiry a single draw moves to ShowGift, and a multi draw sends the
            // request, whose reply then moves to ShowGift.
            if (m_fStateTimer > 0)
            {
                m_fStateTimer -= fInterval;

                if (m_fStateTimer <= 0)
                {
                    if (m_BrokeEggTimes == 1)
                    {
                        ChangeLotteryState(ELotteryState.ELotteryState_ShowGift);
                    }
                    else
                    {
                        Send_LotteryMsg(m_BrokeEggTimes);
                    }

                    // Marking the timer inactive stops this branch from firing again on later
                    // frames.
                    m_fStateTimer = -1;
                }
            }
        }
        else if (m_CurrentState == ELotteryState.ELotteryState_ShowGift)
        {

            // ShowGift only runs down the short lock timer; leaving ShowGift happens through
            // StartBrokeEgg or CloseViewGift.
            if (m_fIceTimer > 0)
            {
                m_fIceTimer -= fInterval;
            }

            return;
        }
    }

    //初始化当前的状态
    private void ResetLottery()
    {
        // Because this goes through ChangeLotteryState, the state becomes None only when the UI,
        // data and config exist; otherwise it is left unchanged.
        ChangeLotteryState(ELotteryState.ELotteryState_None);
    }
    

    private void UpdateItemCount(System.Object obj)
    {
        if (obj == null || m_LotteryUI == null)
        {
            return;
        }

        long id = (long)obj;
        Item item = Bag.Instance.FindItem(id);
        // Refreshes when the id is no longer found in the bag or belongs to the current lottery
        // item's table id; changes to other items are ignored.
        if (item == null || (item != null && item.ItemTableID == (int)m_ItemID))
        {
            RefreshBagItem();
        }
    }

    private void UpdateDeleteItem(System.Object obj)
    {
        // Same filter as UpdateItemCount; a deleted stack that can no longer be found falls into
        // the null case and still triggers a refresh.
        if (obj == null || m_LotteryUI == null)
        {
            return;
        }

        long id = (long)obj;
        Item item = Bag.Instance.FindItem(id);
        if (item == null || (item != null && item.ItemTableID == (int)m_ItemID))
        {
            RefreshBagItem();
        }
    }

    //使用砸蛋道具
    public void UseLotteryItem(long id)
    {
        // The item is set before the UI opens, so UiLoadFinish already sees m_ItemID, the lottery
        // data and the award lists.
        SetLotteryItem(id);

        OpenLotteryUI();
    }

    public long CurrentItemId
    {
        get
        {
            return m_ItemID;
        }
    }

    //设置使用砸蛋的物品
    public void SetLotteryItem(long id)
    {
        m_ItemID = id;

        
        // Free draws are zeroed at once, so the count for the previous item cannot be used before
        // SetLeftFreeTimes reports the count for this one.
        SetLeftFreeTimes(0);
            TimeLimitLotteryActivityMgr.Instance.Send_CSGetFreeLotteryCountMsg(ZenmeTec.LotteryType.LOTTERY, (int)m_ItemID);

        // An unknown id gives null data; the award lists then keep their previous values and the
        // state machine stays inert.
        m_LotteryData = m_ClientLoader.GetLotteryDataByItemId(id);
        GUILottery.InitAtlasAsset(m_LotteryData);
        BaseItem item2 = m_ClientLoader.GetBaseItem((int)m_ItemID);
        // The sex comes from the item type: male items give 0, female items give 1, and generic
        // items copy the player's sex. Any other type, or a missing base item, leaves the previous
        // value.
        if (item2 != null)
        {
            if (item2.EFirstType == ItemFirstType.ItemFirstType_LotteryMale)
            {                
                m_bLotteryDataSex = 0;
            }
            else if (item2.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale)
            {               
                m_bLotteryDataSex = 1;
            }
            else if (item2.EFirstType == ItemFirstType.ItemFirstType_Lottery)
            {
                m_bLotteryDataSex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;
            }
        }

        if (m_LotteryData != null)
        {
            // The avatar list feeds the outfit preview and the reward list feeds ViewLotteryPool,
            // both filtered by the sex chosen above.
            m_AwardShowAvatarList = m_ClientLoader.GetAwardShowByGroupId(m_LotteryData.AwardAvatar, m_bLotteryDataSex);
            m_AwardShowRewardList = m_ClientLoader.GetAwardShowByGroupId(m_LotteryData.AwardInfo, m_bLotteryDataSex);
        }
        RefreshBagItem();
    }

    //随机获取砸蛋的物品-true为使用-false为查找
    public bool RandomUseLotteryItem(bool bUse)
    {
        // Scans the bag in order. The first lottery item usable by the player's sex (generic, male
        // for sex 0, female for sex 1) wins and returns true; unusable lottery items are
        // remembered in nTmpId, so the last one seen becomes the fallback.
        List<PropsItem> lstItem = new List<PropsItem>();
        int nTmpId = -1;
        
        foreach (PropsItem item in Bag.Instance.PropsItemList)
        {
            if (PropsItem.IsLottery(item.ItemBase))
            {
                bool bFind = false;
                if (item.ItemBase.EFirstType == ItemFirstType.ItemFirstType_Lottery)
                {
                    bFind = true;
                }
                else if (item.ItemBase.EFirstType == ItemFirstType.ItemFirstType_LotteryMale && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 0)
                {
                    bFind = true;
                }
                else if (item.ItemBase.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 1)
                {
                    bFind = true;
                }
                if (bFind)
                {
                    if (bUse)
                    {
                        SetLotteryItem(item.ItemTableID);
                    }

                    return true;
                }
                else
                {
                    nTmpId = item.ItemTableID;
                }
            }
        }

        // When nothing usable was found, bUse applies the fallback id, which is still -1 if the
        // bag held no lottery item. True is returned only when some lottery item was seen.
        if (bUse)
        {
            SetLotteryItem(nTmpId);
        }
        
        if (nTmpId != -1)
        {
            return true;
        }

        return false;
    }

    //玩家选中了砸蛋的道具之后，打开砸蛋的界面
    public void RamdonItemOpenLotteryUI()
    {
        // When the bag holds no lottery item at all, a lottery item definition is taken from the
        // base item table, so the UI can still name an item with a count of zero.
        if (!RandomUseLotteryItem(true))
        {
            int nTmpId = -1;
            bool bFind = false;


            Hashtable table = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItemTable();
            // Hashtable enumeration order is unspecified, so which matching definition is chosen
            // is not fixed by this code. A match breaks out at once; otherwise the last lottery
            // item of the other sex is remembered.
            foreach (int nKey in table.Keys)
            {
                BaseItem baseitem = table[nKey] as BaseItem;
                if (baseitem == null)
                {
                    continue;
                }

                if (baseitem.EFirstType == ItemFirstType.ItemFirstType_Lottery)
                {
                    bFind = true;                        
                }
                else if (baseitem.EFirstType == ItemFirstType.ItemFirstType_LotteryMale && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 0)
                {
                    bFind = true;                        
                }
                else if (baseitem.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 1)
                {
                    bFind = true;
                }
                if (bFind)
                {
                    SetLotteryItem(baseitem.NId);
                    break;
                }
                else if (baseitem.EFirstType == ItemFirstType.ItemFirstType_Lottery
                || baseitem.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale 
                || baseitem.EFirstType == ItemFirstType.ItemFirstType_LotteryMale)
                {
                    nTmpId = baseitem.NId;
                }
            }

            // Without a match, the other-sex fallback, or -1 if none was seen, is applied.
            if (!bFind)
            {
                SetLotteryItem(nTmpId);
            }
        }

        // The UI opens whichever branch ran.
        OpenLotteryUI();
    }


    public void BuyEgg(bool bOk, object param)
    {
        // Called back from the no-item message box; it acts only when bOk is true, and param is
        // not read.
        if (bOk == true)
        {
            // In offline mode a tip is shown and the mall stays closed.
            if (OfflinePlay.Offline)//单机模式
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_OPEN_SHOP, 2f);
                return;
            }

            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            Mall.Instance.OpenMallUI();

            Instance.BOpenMallUI = true;
        }
    }
    //打开砸蛋的界面
    private void OpenLotteryUI()
    {
        // The state is set directly, bypassing ChangeLotteryState's guards, so it becomes None
        // even before the lottery UI exists.
        m_CurrentState = ELotteryState.ELotteryState_None;

        BOpenMallUI = false;
        // All current UI is torn down before the lottery screen is created as a pop child.
        m_DynamicUI.DestroyAllUI(true); 
        m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.LotteryUI, GUIBase.EUIShowType.PopChild);
    }

    public void CloseLotteryUI()
    {
        m_CurrentState = ELotteryState.ELotteryState_None;

        // Returns to the main game UI after clearing the lottery state.
        m_DynamicUI.DestroyAllUI(true);
        m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GAMEMAIN, GUIBase.EUIShowType.Main);
    }

    public void CloseViewGift()
    {
        m_LotteryUI.CloseViewGift();
        // The Init transition resets the egg pool only when the previous state is None, so passing
        // through None forces that reset and re-enables the buttons.
        ChangeLotteryState(ELotteryState.ELotteryState_None);
        ChangeLotteryState(ELotteryState.ELotteryState_Init);
    }

    public void OpenSelectEgg()
    {   
        // Collects every lottery-type bag item, of either sex, for the selection dialog.
        List<PropsItem> lstItem = new List<PropsItem>();
        foreach (PropsItem item in Bag.Instance.PropsItemList)
        {
            if (PropsItem.IsLottery(item.ItemBase))
            {
                lstItem.Add(item);
            }
        }
        
        m_LotteryUI.OpenSelectEgg(lstItem);
    }

    public void CloseSelectProp()
    {
        m_LotteryUI.CloseSelectProp();
    }

    public void CloseViewPool()
    {
        m_LotteryUI.CloseViewPool();
    }

    public void EggClick(int nIndex)
    {
        // A selection is accepted only while idle, in None or Init; clicks during the animation or
        // the result display are ignored.
        if(m_CurrentState != ELotteryState.ELotteryState_Init && m_CurrentState != ELotteryState.ELotteryState_None)
        {
            return;
        }
        m_RollGiftItemIndex = nIndex;
        m_LotteryUI.PlayEggHightLightMovie(nIndex);
    }

    public void ShowAvatarClick(int nCount)
    {
        if (m_AwardShowAvatarList == null || m_AwardShowAvatarList.Count == 0)
        {
            return;
        }

        // The index wraps to the opposite end rather than by modulo. With three entries, index 2
        // plus 1 gives 3, which becomes 0; index 0 minus 1 gives -1, which becomes 2.
        int id = m_AwardShowAvatarIndex + nCount;
        if (id < 0)
        {
            id = m_AwardShowAvatarList.Count - 1;
        }
        else if (id >= m_AwardShowAvatarList.Count)
        {
            id = 0;
        }

        if (id >= 0 && id < m_AwardShowAvatarList.Count)
        {
            m_AwardShowAvatarIndex = id;
        }

        // Re-dresses the preview model in the newly selected outfit.
        SetPlayerControlPlayerShow();
    }

    //获取砸蛋的预览信息
    public List<LotteryPool> GetLotteryPool()
    {
        // Sex 0 returns the male pool and sex 1 the female pool, as the data's own list objects.
        // Missing data, a missing player control or any other sex value yields a new empty list.
        if (m_PlayerControl != null && m_LotteryData != null)
        {
            if (m_bLotteryDataSex == 0)
            {
                return m_LotteryData.VLotteryPoolMale;
            }
            else if (m_bLotteryDataSex == 1)
            {
                return m_LotteryData.VLotteryPoolFemale;
            }
        }

        return new List<LotteryPool>();
    }

    //对接协议的信息
	private void Send_LotteryMsg(int nCount)
	{
        // The state is set to None before sending, so Recv_LotteryResultMsg starts from None,
        // which both the BrokeEgg and ShowGift transitions accept.
        m_CurrentState = ELotteryState.ELotteryState_None;
        

        // Without a network or lottery data, nothing is sent and the state stays None.
        if (null == m_ClientNetwork || m_LotteryData == null)
		{
			return;
		}
		
		ZenmeTec.CSLotteryMsg msg = new ZenmeTec.CSLotteryMsg();
		
		// The lottery id and the counts are narrowed to short for the message.
		msg.LotteryId = (short)m_LotteryData.ID;
		msg.LotteryCount = (short)nCount;
        // The same count is sent as the number of draws and the number of items used.
        msg.UseItemCount = (short)nCount;

		m_ClientNetwork.StartSendMsg(msg);
	}
	
    //砸蛋过后的消息
	public void Recv_LotteryResultMsg(ZenmeTec.SCLotteryResultMsg msg)
	{
        // For a non-empty result, a single draw starts the smash animation now, because its
        // request went out before any animation. A multi draw already animated, so it goes
        // straight to ShowGift.
        if (msg != null && msg.ItemList != null && msg.ItemList.Count != 0)
        {
            m_ShowGiftMsg = msg;
            if (m_BrokeEggTimes == 1)
            {
                ChangeLotteryState(ELotteryState.ELotteryState_BrokeEgg);
            }
            else
            {
                ChangeLotteryState(ELotteryState.ELotteryState_ShowGift);
            }
            
        }
        else
        {
            // A null or empty result clears the stored message and returns to Init through None,
            // so the egg pool resets.
            m_ShowGiftMsg = null;

            ResetLottery();
            ChangeLotteryState(ELotteryState.ELotteryState_Init);

        }
	}

    public void HightLightPropItem(GameObject Obj)
    {
        m_LotteryUI.HightLightPropItem(Obj);
    }

    public void UiLoadFinish()
    {
        // The order matters. Init re-reads the scene references that every later step needs.
        // ResetLottery puts the state at None so the final Init transition runs ResetEggPool.
        // CreateControlPlayer relies on m_ItemID, which SetLotteryItem set earlier.
        Init();

        ResetLottery();

        RefreshBagItem();

        // Pushes the stored free count into the UI now that the UI exists.
        RefreshFreeCount();

        CreateControlPlayer();

        ChangeLotteryState(ELotteryState.ELotteryState_Init);
    }

    private void RefreshBagItem()
    {
        if (m_LotteryUI == null)
        {
            return;
        }

        m_HaveItem = false;
        // The count is rebuilt from zero on each refresh by summing stacks: stacks of 3 and 2 give
        // 5. The name comes from the last matching stack.
        m_bHaveItemCount = 0;
        string szName = string.Empty;
        List<PropsItem> lstItem = new List<PropsItem>();
       
        foreach (PropsItem item in Bag.Instance.PropsItemList)
        {
            if (item.ItemTableID == (int)m_ItemID)
            {
                m_bHaveItemCount += item.Count;

                szName = item.ItemBase.SzName;
                m_HaveItem = true;
            }
        }
        if (m_HaveItem)
        {
            m_LotteryUI.RefreshItemData(szName, m_bHaveItemCount);
        }
        else
        {
            // When no stack is owned, the name comes from the base item table so the UI still
            // shows the item with count 0; an unknown id shows an empty name.
            m_bHaveItemCount = 0;
            BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem((int)m_ItemID);
            if (item != null)
            {
                m_LotteryUI.RefreshItemData(item.SzName, 0);
            }
            else
            {
                m_LotteryUI.RefreshItemData(string.Empty, 0);
            }
        }
    }

    public void OnCloseUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LotteryUI);
    }

    public void StartBrokeEgg()
    {
        if (m_LotteryUI == null)
        {
            return;
        }

        // Only Init and RollGift start a draw. None first moves to Init and retries. ShowGift,
        // once its lock timer has run out, only resets to Init, so a further press starts the next
        // draw.
        if (m_CurrentState == ELotteryState.ELotteryState_Init || m_CurrentState == ELotteryState.ELotteryState_RollGift)
        {
            m_BrokeEggTimes = m_LotteryUI.GetBrokeEggTimes();

            // Checks run in order: a valid item and data, then owning the item or having free
            // draws, then enough of both for the egg count. Failing any of these opens the buy
            // prompt wired to BuyEgg.
            if (m_ItemID <= 0 || m_LotteryData == null)
            {
                MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOTTERY_NOITEM, BuyEgg);
                return;
            }

            if (!m_HaveItem && m_FreeLotteryCount <= 0)
            {
                MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOTTERY_NOITEM, BuyEgg);
                return;
            }

            // For example, 2 owned plus 1 free is 3, which is less than 5 eggs, so the buy prompt
            // appears.
            if (m_bHaveItemCount + m_FreeLotteryCount < m_BrokeEggTimes)
            {
                MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOTTERY_NOITEM, BuyEgg);
                return;
            }

            // One free bag cell is needed per egg: 40 cells with 38 used leaves 2, too few for 5
            // eggs.
            if (Bag.Instance.CellCount - Bag.Instance.CurrItemsCount < m_BrokeEggTimes)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOTTERY_BAG_NOCELLS);
                return;
            }	            

            // An egg must be picked first. A single draw sends its request now, while a multi draw
            // enters RollGift to animate before sending.
            if (m_RollGiftItemIndex >= 0)
            {
                if (m_BrokeEggTimes == 1)
                {
                    Send_LotteryMsg(m_BrokeEggTimes);
                }
                else
                {
                    ChangeLotteryState(ELotteryState.ELotteryState_RollGift);
                }
            }
            else
            {
                // Without a picked egg, the UI shows a prompt and plays a warning sound, and the
                // state is left unchanged.
                String szMsgContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.LOTTERY_SELECT_EGG);
                m_LotteryUI.SetPublicLabelMsg(szMsgContent);
                SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_COMMON_MUSIC_LOCK_WARNING);
            }
        }
        else if (m_CurrentState == ELotteryState.ELotteryState_None)
        {
            ResetLottery();
            ChangeLotteryState(ELotteryState.ELotteryState_Init);
            // The retry happens only if the transition actually reached Init; when the guards
            // block it, the state stays None and no recursion occurs.
            if (m_CurrentState == ELotteryState.ELotteryState_Init)
            {
                StartBrokeEgg();
            }
        }
        else if(m_CurrentState == ELotteryState.ELotteryState_ShowGift && m_fIceTimer <= 0)
        {
            ChangeLotteryState(ELotteryState.ELotteryState_None);
            ChangeLotteryState(ELotteryState.ELotteryState_Init);
        }
    }

    public void ViewLotteryPool()
    {
        if (m_LotteryData == null)
        {
            return;
        }

        if (m_AwardShowRewardList != null)
        {
            // The first call after Init passes true, and later calls pass false.
            m_LotteryUI.ViewLotteryPool(m_AwardShowRewardList, !m_bViewLotteryPool);
            m_bViewLotteryPool = true;

            // Refreshes the outfit preview alongside the reward pool view.
            SetPlayerControlPlayerShow();
        }
    }

    public void ChangeLotteryState(ELotteryState state)
    {
        bool bOpenGift = false;

        // With the UI, data or config missing, nothing happens and the current state is kept, even
        // for a request to move to None.
        if (m_LotteryUI == null || m_LotteryData == null || m_LotteryCfg == null)
        {
            return;
        }

        if (state == ELotteryState.ELotteryState_None)
        {
        }
        else if (state == ELotteryState.ELotteryState_Init)
        {
            // The egg pool is reset and the buttons enabled only when coming from None; Init
            // requested from any other state just stores the state.
            if (m_CurrentState == ELotteryState.ELotteryState_None)
            {
                ResetEggPool();
                m_LotteryUI.SetHitBtnAble(true, true, false);
            }


        }
        else if (state == ELotteryState.ELotteryState_RollGift)
        {
            // The state is stored before the nested call so BrokeEgg sees RollGift as its prior
            // state. bOpenGift then skips the final assignment, leaving the state at BrokeEgg.
            m_CurrentState = state;
            ChangeLotteryState(ELotteryState.ELotteryState_BrokeEgg);
            bOpenGift = true;
        }
        else if (state == ELotteryState.ELotteryState_BrokeEgg)
        {
            // Timers and animation are armed only when coming from RollGift (a multi draw) or None
            // (a single draw after its reply); from any other state BrokeEgg is just stored.
            if (m_CurrentState == ELotteryState.ELotteryState_RollGift || m_CurrentState == ELotteryState.ELotteryState_None)
            {
                m_fStateTimer = (float)m_LotteryCfg.LotteryEggAnimationStopTime;
                m_EggKickTimer = (float)m_LotteryCfg.LotteryEggKickTime;
                m_HideEggTimer = (float)m_LotteryCfg.LotteryHideEggTime;
                m_LotteryUI.SetHitBtnAble(false, false,false);

                SoundTools.PlaySound(SOUND_ID.SOUND_ID_UI_COMMON_LOTTERY_BREAK);


                PlayBrokeEggMovie();
                // Multi-egg draws get an extra gift-out effect on top of the smash animation.
                if (m_BrokeEggTimes > 1)
                {
                    m_LotteryUI.PlayGiftOutEffect();
                }                
            }
        }
        else if (state == ELotteryState.ELotteryState_ShowGift)
        {
            if (m_CurrentState == ELotteryState.ELotteryState_None || m_CurrentState == ELotteryState.ELotteryState_BrokeEgg)
            {
                // A 0.1 second lock, counted down by Update, before StartBrokeEgg may leave
                // ShowGift.
                m_fIceTimer = 0.1f;
                m_LotteryUI.SetHitBtnAble(true, false, true);

                // With several items, the highest Rare drives the effect: Rares 1, 3 and 2 give 3,
                // which GetRareLevel converts for the UI.
                if (m_ShowGiftMsg.ItemList != null && m_ShowGiftMsg.ItemList.Count > 1)
                {                    
                    m_LotteryUI.ShowLotteryGiftList(ConstellationLotteryLogicMain.Cast_LotteryData(m_ShowGiftMsg.ItemList), m_LotteryData);
                    int nCurRare = 0;
                    foreach (var item in m_ShowGiftMsg.ItemList)
                    {
                        if (item.Rare > nCurRare)
                        {
                            nCurRare = item.Rare;
                        }
                    }
                    m_LotteryUI.PlayGetGiftEffect(m_LotteryData.GetRareLevel(nCurRare));
                }
                else if (m_ShowGiftMsg.ItemList.Count == 1 && m_ShowGiftMsg.ItemList[0] != null)
                {
                    // With one item, four random pool entries for the current sex are drawn and
                    // passed to ShowOtherLotteryGift for the eggs that were not picked.
                    List<LotteryPool> dataList = new List<LotteryPool>();
                    for (int i = 0; i < 4; i++)
                    {
                        dataList.Add(m_LotteryData.RandomLotteryGift(m_bLotteryDataSex));
                    }
                    m_LotteryUI.ShowOtherLotteryGift(dataList);
                    m_LotteryUI.PlayGetGiftEffect(m_LotteryData.GetRareLevel(m_ShowGiftMsg.ItemList[0].Rare));
                }                
            }
        }

        // Every requested state except RollGift is stored here, including cases where the branch
        // above did nothing.
        if (!bOpenGift)
        {
            m_CurrentState = state;
        }

      
    }
    
    private void PlayRandomEggMovie()
    {
        // Arms the state timer with the sparkle change time, highlights egg 0 and advances the
        // index to 1.
        m_fStateTimer = (float)m_LotteryCfg.LotteryEggSparkleChangeTime;

        m_RollGiftItemIndex = 0;

        m_LotteryUI.PlayEggHightLightMovie(m_RollGiftItemIndex);    //对应的播放主体的特效播放器

        m_RollGiftItemIndex++;
    }

    private void PlayBrokeEggMovie()
    {    
        m_LotteryUI.PlayBrokeEggMovie();
    }
        
    private void ResetEggPool()
    {   
        // Re-applies the stored egg index through EggClick, then clears the label, the state
        // timer, the last result and the UI effects; the highlight is finally called with -1.
        EggClick(m_RollGiftItemIndex);
        m_LotteryUI.SetPublicLabelMsg(string.Empty);
        m_fStateTimer = -1;
        m_ShowGiftMsg = null;

        m_LotteryUI.ResetEggPool();
        m_LotteryUI.PlayGetGiftEffect(-1);
        m_LotteryUI.PlayEggHightLightMovie(-1);
    }

    public void CreateControlPlayer()
    {
        m_bCreateplayer = false;
        // Without a base item for m_ItemID, nothing is set up and m_DancePlayer keeps its previous
        // value.
        BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem((int)m_ItemID);
        if (item == null)
        {
            return;
        }

        // The control player's position is saved first, because the other-sex branch moves it
        // away.
        m_ControlPlayerOldPos = m_PlayerControl.ControlPlayer.gameObject.transform.localPosition;
        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 0)
        {
            if (item.EFirstType == ItemFirstType.ItemFirstType_LotteryMale || item.EFirstType == ItemFirstType.ItemFirstType_Lottery)
            {
                // When the item's sex matches the player's, or the item is generic, the player's
                // own model is borrowed.
                m_DancePlayer = m_PlayerControl.ControlPlayer;
            }
            else if (item.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale)
            {
                // For the other sex a separate model is built, and the control player is parked at
                // 9999, 9999 until ResetControlPlayer puts back the saved position.
                m_bCreateplayer = true;
                CreatePlayerModel(1);               
                if (null != m_DancePlayer)
                {
                    m_DancePlayer.PlayerSex = 1;                    
                }
                m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = new Vector3(9999, 9999, 0);
            }
        }
        else if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 1)
        {
            if (item.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale || item.EFirstType == ItemFirstType.ItemFirstType_Lottery)
            {
                m_DancePlayer = m_PlayerControl.ControlPlayer;
            }
            else if (item.EFirstType == ItemFirstType.ItemFirstType_LotteryMale)
            {
                m_bCreateplayer = true;
                CreatePlayerModel(0);               
                if (null != m_DancePlayer)
                {
                    m_DancePlayer.PlayerSex = 0;                    
                }
                m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = new Vector3(9999, 9999, 0);
            }
        }

        if (m_DancePlayer == null || m_LotteryUI.PlayerParent == null)
        {
            return;
        }
        // These saved values let ResetControlPlayer return a borrowed player to its scene parent,
        // transform, scale, layer and fly setting.
        m_PlayerOldPos = m_DancePlayer.transform.localPosition;
        m_PlayerOldRot = m_DancePlayer.transform.localRotation;
        m_PlayerOldScale = m_DancePlayer.PlayerScale;
        m_PlayerOldLayer = m_DancePlayer.PlayerLayer;
        m_PlayerOldParent = m_DancePlayer.transform.parent;
        m_bPlayerOldFly = m_DancePlayer.CanFlyUp;

        m_LotteryUI.ShowPlayerAvatar(true);

        m_DancePlayer.SetUseDynamicLight(false);
        m_DancePlayer.SetColliderActive(false);

        // The model is reparented under the UI anchor, the anchor is placed from the per-sex UI
        // transform when one exists, and the local transform is zeroed so the model sits on the
        // anchor.
        m_DancePlayer.gameObject.transform.parent = m_LotteryUI.PlayerParent;

        if (GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex) != null)
        {
            m_LotteryUI.PlayerParent.position = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex).transform.position;
            m_LotteryUI.PlayerParent.localScale = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex).transform.localScale;
            m_LotteryUI.PlayerParent.localRotation = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_bLotteryDataSex).transform.localRotation;
        }
        m_DancePlayer.gameObject.transform.localPosition = Vector3.zero;
        m_DancePlayer.gameObject.transform.localScale = Vector3.one;
        m_DancePlayer.gameObject.transform.localRotation = Quaternion.identity;

        m_DancePlayer.PlayerScale = m_PlayerOldScale;
        // The layer is set both on the player's own field and on the GameObject.
        m_DancePlayer.PlayerLayer = ELayer.UI2D;
        m_DancePlayer.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");
        m_DancePlayer.Visiable(true);
        m_DancePlayer.CanFlyUp = true;
        m_LotteryUI.SetDancePlayer(m_DancePlayer, m_bLotteryDataSex);

        m_LotteryUI.ShowPlayerAvatar(false);
    }

    public void SetPlayerControlPlayerShow()
    {
        if (m_DancePlayer == null)
        {
            return;
        }

        if (m_bJustOpenUI)
        {
            m_bJustOpenUI = false;
        }

        // Each call resets and then applies every item of the current entry, so outfits from
        // earlier entries do not build up.
        m_PlayerControl.ResetAvatar();

        List<int> nIdList = GetShowAvatarList();
        if (nIdList != null)
        {
            for(int i = 0; i < nIdList.Count; i++)
            {
                ChangeAvatar(nIdList[i]);
            }
        }
        
        m_DancePlayer.PlayChangeAvatarAnim(EAvatarParts.Necklace);
    }

    public List<int> GetShowAvatarList()
    {
        // An out-of-range index or missing data clears the name label and returns an empty list.
        if (m_DancePlayer != null && m_LotteryData != null && m_AwardShowAvatarList != null
            && m_AwardShowAvatarIndex >= 0 && m_AwardShowAvatarIndex < m_AwardShowAvatarList.Count)
        {
            List<int> nIdList = new List<int>();
            
            AwardShow awardshow = m_AwardShowAvatarList[m_AwardShowAvatarIndex];
            if (awardshow != null)
            {
                m_LotteryUI.SetViewAvatarName(awardshow.Info);
                
                // Returns the entry's own list object, not a copy.
                return awardshow.VItemID;
            }
        }
        m_LotteryUI.SetViewAvatarName(string.Empty);
        return new List<int>();
    }

    public void ChangeAvatar(int nItemId)
    {
        // An unknown avatar id, or no preview model, leaves the model unchanged.
        BaseAvatar bNewAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nItemId);
        if (bNewAvatar == null || null == m_DancePlayer)
        {
            return;
        }
        // 处理需要重置的部件
        List<AvatarEquip> lstEquip = new List<AvatarEquip>();
        List<EAvatarParts> lstRemove = new List<EAvatarParts>();

        AvatarEquip equip = new AvatarEquip();
        equip.nAvatarID = nItemId;
        lstEquip.Add(equip);

        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;

        // If the current body conflicts with the new part, the model's default body is equipped
        // together with the new item.
        BaseAvatar bBodyAvatar = loader.GetBaseAvatar(m_DancePlayer.GetShowAvatar(EAvatarParts.Body).nAvatarID);
        // 身体和裤子冲突处理
        if (PlayerControl.NeedReplaceInitBody(bBodyAvatar, bNewAvatar.ePart))
        {
            int nInitId = loader.GetInitAvatarBodyByModelId(m_DancePlayer.ModelId);
            AvatarEquip equip2 = new AvatarEquip();
            equip2.nAvatarID = nInitId;
            lstEquip.Add(equip2);
        }

        //需要替换的部位冲突处理
        if (bNewAvatar.ePart == EAvatarParts.Skirt)    //新装备是裙子
        {
            //寻找老的腿部，如果老化部有裤子，换成默认的
            BaseAvatar bLegAvatar = loader.GetBaseAvatar(m_DancePlayer.GetShowAvatar(EAvatarParts.Leg).nAvatarID);
            if (bLegAvatar != null && bLegAvatar.SkirtConflict != 0)
            {
                int nInitId = loader.GetInitAvatarLegByModelId(m_DancePlayer.ModelId);
                AvatarEquip equip2 = new AvatarEquip();
                equip2.nAvatarID = nInitId;
                lstEquip.Add(equip2);
            }            
        }
        else if (bNewAvatar.ePart == EAvatarParts.Body || bNewAvatar.ePart == EAvatarParts.Leg)
        {
            // 新装备是裤子或衣服
            if (bNewAvatar.SkirtConflict != 0)  // 需要脱下裙子时
            {
                // A skirt id of 0 means no skirt is worn, so there is nothing to remove.
                int nSkirtId = m_DancePlayer.GetShowAvatar(EAvatarParts.Skirt).nAvatarID;
                if (nSkirtId != 0)  // 身上穿裙子，就脱下
                {
                    lstRemove.Add(EAvatarParts.Skirt);
                }
            }
        }   
        // Additions and removals are applied to the preview model in one call.
        m_PlayerControl.ChangePlayerAspect(m_DancePlayer, lstEquip, lstRemove, false);
    }

    
    public void ResetControlPlayer()
    {        
        // The egg selection is cleared and multi-touch switched off even when there is no preview
        // model.
        m_RollGiftItemIndex = -1;
        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;

        if (m_DancePlayer == null)
        {
            return;
        }

        if (m_DancePlayer)
        {
            // A borrowed player gets its saved parent, transform, layer and fly setting back; a
            // created model is deleted and the control player returns to its saved position.
            if (!m_bCreateplayer)
            {
                m_DancePlayer.gameObject.SetActive(true);
                m_DancePlayer.gameObject.transform.parent = m_PlayerOldParent;
                m_DancePlayer.SetColliderActive(true);
                m_DancePlayer.gameObject.transform.localRotation = m_PlayerOldRot;
                m_DancePlayer.PlayerScale = m_PlayerOldScale;
                m_DancePlayer.PlayerLayer = m_PlayerOldLayer;
                m_DancePlayer.CanFlyUp = m_bPlayerOldFly;
                m_DancePlayer.gameObject.transform.localPosition = m_PlayerOldPos;

                m_PlayerControl.ResetAvatar();
            }
            else
            {
                m_DancePlayer.DeleteChangeAvatarAni();
                m_PlayerControl.DeletePlayerObject(m_DancePlayer);
                m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = m_ControlPlayerOldPos;
                m_bCreateplayer = false;
            }
        }
    }

    public LotteryData GetLotteryData()
    {
        return m_LotteryData;
    }

    public void CreatePlayerModel(byte bSex)
    {
        int nModelId = 0;
        AvatarEquip[] avatarEquipList = new AvatarEquip[51];
        for (int i = 0; i < 51; i++)
        {
            avatarEquipList[i] = new AvatarEquip();
        }
        long id = 0;
        byte eSex = 0;
        string playerName = string.Empty;
        string headIconId = string.Empty;

        // The prepared array is replaced by the default model's equipment, and nModelId is filled
        // through ref.
        avatarEquipList = OfflinePlay.RankDefaultModel(bSex, ref nModelId);

        m_DancePlayer = m_PlayerControl.CreateShopPlayer((short)nModelId, bSex, avatarEquipList);

        // Identity fields get empty defaults and PlayerSex becomes 0 here; CreateControlPlayer
        // then sets the intended sex.
        m_DancePlayer.CharId = id;
        m_DancePlayer.PlayerSex = eSex;
        m_DancePlayer.PlayerName = playerName;
        m_DancePlayer.HeadIconId = headIconId;

        m_DancePlayer.ResetPlayerAnimations();
    }

    public void ActivePlayerAnim()
    {
        if(m_DancePlayer != null)
        {
            m_DancePlayer.ResetPlayerAnimations();
        }
    }

    public void SetLeftFreeTimes(int count)
    {
        // The count is stored even without a UI, so RefreshFreeCount can push it once the UI
        // exists.
        m_FreeLotteryCount = count;
        if (m_LotteryUI != null)
        {
            m_LotteryUI.SetLeftFreeTimes(count);
        }
    }

    public void RefreshFreeCount()
    {
        // Re-sends the stored count so a UI created after the count arrived still shows it.
        SetLeftFreeTimes(m_FreeLotteryCount);
    }
}
