/*
 * Drives the wardrobe screen through a single shared instance. It groups bag avatars and props
 * into cached cell lists, keyed by the second- and third-level category and shown in pages of six.
 * It turns cell clicks into try-on, take-off, unlock, sell, delete, renew, gift and use actions.
 * Try-ons change the controlled DancePlayer locally and are held in a PlayerWardrobeEquip (or a
 * VipEquipList on the VIP tab); SendChangeAvatar, CheckOverdue and SendChangeVipAvatar send them
 * to the server. Server replies come in through the Recv methods, which update the bag, force a
 * rebuild of the cached list and fire Wardrobe_* grid events for the UI to redraw.
 */
using System;
using System.Collections.Generic;
using GUIDefines;
using ZenmeTec;
using UnityEngine;

public class Wardrobe
{
    /// <summary>
    /// Created when the type is first touched, so the constructor may run before the global
    /// services are registered; InitData fetches them again.
    /// </summary>
    private static readonly Wardrobe s_Instance = new Wardrobe();
    private PlayerControl m_PlayerControl;
    private DynamicUI m_DynamicUI;
	private DancePlayer m_DancePlayer;
	private ClientDataLoader m_DataLoader;
	private ClientNetwork m_NetWork;
	/// <summary>
	/// Cache of built cell lists keyed by Mall.MakeKey of the current tab pair; an entry stays
	/// until InitItemCellData rebuilds it with force or ResetData clears the dictionary.
	/// </summary>
	private Dictionary<long, List<WardrobeItemData>> m_dicItems = new Dictionary<long, List<WardrobeItemData>>();
    /// <summary>
    /// Current tab indexes, compared against ESecondCategory and EThirdCategory values and cast to
    /// byte when the cache key is built, so only their low eight bits reach the key.
    /// </summary>
    private int m_nLv2Type = 0;
    private int m_nLv3Type = 0;
    /// <summary>
    /// Third-level categories of the current second-level tab, refilled by Mall.SetLv3 on every
    /// SelectLv2.
    /// </summary>
    private List<EThirdCategory> m_lstLv3 = new List<EThirdCategory>();
    /// <summary>
    /// Cell the player last clicked. Use, sell, delete, gift and detail requests all act on it, and
    /// every tab change clears it.
    /// </summary>
    private WardrobeItemData m_SelectItem = null;
    /// <summary>
    /// Zero-based page of six cells now shown; write it through CurrShowSmallPage so the page
    /// events fire.
    /// </summary>
    private int m_nSmallPage = 0;
    /// <summary>
    /// Set by ShowDetail and read back through IsUpShowDetail.
    /// </summary>
    private bool m_bUpShowDetail = false;
    private bool m_bShowDetail = false;
    /// <summary>
    /// Item chosen for the renew popup; Renew sends its instance ID.
    /// </summary>
    private WardrobeItemData m_RenewItem = null;
    private List<WardrobeSmallPageData> m_lstSmallPageData = new List<WardrobeSmallPageData>();
    /// <summary>
    /// VIP entry last tried on; clicking the same entry again takes it off and clears this.
    /// </summary>
    private RedDiamondRight.RedDiamondWardtobeItem m_lastSelectVipItem = null;
    private bool m_bGive = false;
    /// <summary>
    /// Try-on state for the regular tabs, holding the avatar worn per part while browsing;
    /// SendChangeAvatar compares it with the bag's equipment before sending.
    /// </summary>
    private PlayerWardrobeEquip m_PlayerWardrobeEquip = new PlayerWardrobeEquip();
    /// <summary>
    /// Instance IDs whose sell-price query is still pending, so repeated sell clicks on one item
    /// send one query until its reply arrives.
    /// </summary>
    private WardrobeSellItem m_QuerySellItem = new WardrobeSellItem();
    /// <summary>
    /// Newline-joined use conditions from the last condition reply.
    /// </summary>
    private string m_szUseItemConditions = string.Empty;
    /// <summary>
    /// Picks the renew period sent by Renew: true sends Forever, false sends Seven.
    /// </summary>
    private bool m_bRenewForever = true;
    /// <summary>
    /// Try-on state for the VIP tab, sent by SendChangeVipAvatar only when it reports a change.
    /// </summary>
    private VipEquipList m_VipEquipList = new VipEquipList();

    public Wardrobe()
    {
        // Every Item_Add event rebuilds the current list and tries to keep the selection on the
        // same instance ID.
        EventMgr.Instance.RegisterEvent(EEventType.Item_Add, this.UpdateAddItem);

        m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
        m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        m_DataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        m_NetWork = GlobalScriptInstanceMgr.Instance._NetWork;

        // The dancer is read from PlayerControl at this moment; if PlayerControl is not registered
        // yet it stays null until InitData runs.
        if (null != m_PlayerControl)
        {
            m_DancePlayer = m_PlayerControl.ControlPlayer;
        }
    }

    /// <summary>
    /// 获取实例对象
    /// </summary>
    public static Wardrobe Instance
    {
        get { return s_Instance; }
    }

    public bool bGive
    {
        set { m_bGive = value; }
        get { return m_bGive; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void InitData()
    {
        // Services are fetched again because the singleton may have been built before they
        // existed.
        m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
        m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        m_DataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        m_NetWork = GlobalScriptInstanceMgr.Instance._NetWork;

        if (null != m_PlayerControl)
        {
            m_DancePlayer = m_PlayerControl.ControlPlayer;
        }

        // ResetData clears caches and selection first, then the try-on and VIP states are reloaded
        // from the bag, so the first tab built by SelectLv2(0) starts from the reloaded state.
        ResetData();
        m_PlayerWardrobeEquip.InitPlayerWardrobeEquip();
        m_VipEquipList.Init();
        Bag.Instance.InitDefaultEquip();
        SelectLv2(0);
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    public void ResetData()
    {
        if (null != m_lstLv3)
        {
            m_lstLv3.Clear();
        }
        // The current tab's list is emptied before the dictionary is cleared, while the tab
        // indexes still point at it, so any UI still holding that list reference sees it empty
        // too.
        if (null != WardrobeItemList)
        {
            WardrobeItemList.Clear();
        }
		if (null != m_dicItems)
		{
			m_dicItems.Clear();
		}
        m_QuerySellItem.Clear();

        // Tab indexes are reset before the page and detail setters run, so the events those
        // setters fire refer to the first tab. Each setter fires its event even when the value is
        // already zero or false.
        m_nLv2Type = 0;
        m_nLv3Type = 0;
        m_PlayerWardrobeEquip.ResetPlayerWardrobe();
        m_VipEquipList.Clear();
        m_SelectItem = null;
        CurrShowSmallPage = 0;
        m_bUpShowDetail = false;
        IsShowDetail = false;
    }

    /// <summary>
    /// Lets the controlled dancer fly up while the wardrobe is open; OnLeaveWardrobe turns it off
    /// again. Both do nothing when no dancer was found.
    /// </summary>
    public void OnEnterWardrobe()
    {
        if (null != m_DancePlayer)
        {
            m_DancePlayer.CanFlyUp = true;
        }
    }

    public void OnLeaveWardrobe()
    {
        if (null != m_DancePlayer)
        {
            m_DancePlayer.CanFlyUp = false;
        }
    }

    public WardrobeSellItem QuerySellItem
    {
        get { return m_QuerySellItem; }
    }

    public PlayerWardrobeEquip WardrobePlayerEquip
    {
        get { return m_PlayerWardrobeEquip; }
    }

    public VipEquipList WardrobeVipEquip
    {
        get { return m_VipEquipList; }
    }

    public WardrobeItemData RenewItem
    {
        set { m_RenewItem = value; }
        get { return m_RenewItem; }
    }
    public bool IsRenewForever
    {
        get { return m_bRenewForever; }
        set { m_bRenewForever = value; }
    }

    /// <summary>
    /// 获取物品数据
    /// </summary>
    /// <returns></returns>
    public List<WardrobeItemData> WardrobeItemList
    {
        get
        {
            if (null == m_dicItems)
            {
                return null;
            }

            List<WardrobeItemData> lstItem = null;
            // Only the current tab's list is looked up. It is null until InitItemCellData has
            // built that key, so every caller checks for null first.
            long key = Mall.MakeKey(0, (byte)m_nLv2Type, (byte)m_nLv3Type, 0);
            if (m_dicItems.TryGetValue(key, out lstItem))
            {
                return lstItem;
            }
            return null;
        }
    }

    public bool IsShowDetail
    {
        set
        {
            m_bShowDetail = value;
            // The event carries the new value, so listeners need not read the property back.
            EventMgr.Instance.FireEvent(EEventType.Wardrobe_ShowDetail, IsShowDetail);
        }
        get { return m_bShowDetail; }
    }

    /// <summary>
    /// Detail is not opened here. This asks the server for the selected item's use conditions, and
    /// Recv_SCUseItemConditionMsg flips IsShowDetail when the reply arrives. A selection must
    /// exist, because m_SelectItem is read without a null check.
    /// </summary>
    public void ShowDetail(bool bUpShow)
    {
        IsUpShowDetail = bUpShow;
        Send_CSUseItemConditionMsg(m_SelectItem.BagItem.ItemTableID);
    }

    public bool IsUpShowDetail
    {
        set { m_bUpShowDetail = value; }
        get { return m_bUpShowDetail; }
    }

    public WardrobeItemData SelectItem
    {
        get { 
            return m_SelectItem; 
        }
    }

    public string UseItemCondition
    {
        get { return m_szUseItemConditions; }
    }

    public WardrobeSmallPageData GetSmallPageData(int nIndex)
    {
        if (null == WardrobeItemList)
        {
            return null;
        }

        // Builds a new page of up to six cells from the current list. A page starts at nIndex
        // times six: with 14 cells, index 2 starts at 12 and the loop stops at 14, so that page
        // holds two cells. A missing list or an index out of range gives null.
        int nPageTotal = CommonHeader.CalcShowPage(WardrobeItemList.Count, 6);
        if (nIndex < 0 || nIndex >= nPageTotal)
        {
            return null;
        }

        int nStart = nIndex * 6;
        WardrobeSmallPageData spd = new WardrobeSmallPageData();
        for (int i = nStart; i < nStart + 6 && i < WardrobeItemList.Count; ++i)
        {
            spd.AddItem(WardrobeItemList[i]);
        }
        return spd;
    }

    public int CurrShowSmallPage
    {
        set 
        { 
            // Every write fires the page-info event, even when the value is unchanged. On the VIP
            // tab the page is then requested from RedDiamondRight with six entries per page; other
            // tabs redraw the grid locally.
            m_nSmallPage = value;
            EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdatePageInfo, m_nSmallPage);
            if (Instance.IsVipWardrobe)
            {
                RedDiamondRight.Instance.SendRedDiamondWardrobe(m_nSmallPage, 6);
            }
            else
            {
                EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateGrid, m_nSmallPage);
            }
        }
        get
        {
            return m_nSmallPage;
        }
    }

    public int TotalSmallPageCount
    {
        get 
        {
            if (null == WardrobeItemList)
            {
                return 0;
            }
            // Uses the same page rule as GetSmallPageData, so both agree on the last valid index;
            // with no list there are zero pages.
            int nTotal = CommonHeader.CalcShowPage(WardrobeItemList.Count, 6);
            return nTotal;
        }
    }

    public List<EThirdCategory> Lv3List
    {
        get { return m_lstLv3; }
    }

    public bool IsVipWardrobe
    {
        // Reads the tab through the singleton; with one instance this is the same object.
        get { return Instance.Lv2Type == (int)ESecondCategory.VIP; }
    }

    public int Lv2Type
    {
        get { return m_nLv2Type; }
    }

    public int Lv3Type
    {
        get { return m_nLv3Type; }
    }

    private void UnlockMessageCallback(bool bOK, object obj)
    {
        if (!bOK)
        {
            return;
        }
        // Runs after the unlock box closes, and a refusal sends nothing. The request asks for one
        // cell more than CellCount, so each confirmation asks for a single extra cell.
        CSExpandBagMsg msg = new CSExpandBagMsg();
        msg.ExpandCount = (short)(1 + Bag.Instance.CellCount);
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void RecvExpandBag(SCExpandBagResultMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        // When the current tab has no list yet, the reply is dropped before the bag counts are
        // stored.
        if (null == WardrobeItemList)
        {
            return;
        }

        // Math.Max keeps MaxCellCount at least as large as the new open count, so the lock-cell
        // count taken from their difference is not negative. The forced rebuild then recomputes
        // empty and lock cells, and the grid restarts at page 0.
        Bag.Instance.MaxCellCount = Math.Max(Bag.Instance.MaxCellCount, msg.BagCount);
        Bag.Instance.CellCount = msg.BagCount;

        InitItemCellData(true);
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_InitGrid, 0);
    }

    /// <summary>
    /// 获取第一个锁格子索引位置
    /// </summary>
    /// <returns></returns>
    public int GetFirstLockIndex()
    {
        if (null == WardrobeItemList)
        {
            return -1;
        }

        // Lock cells are appended after all item and empty cells, so the first one found marks the
        // start of the locked run. -1 means there is no list or no lock cell.
        for (int i = 0; i < WardrobeItemList.Count; ++i)
        {
            if (null == WardrobeItemList[i])
            {
                continue;
            }

            if (WardrobeItemList[i].CellType == ECellType.Lock)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 解锁格子
    /// </summary>
    private void UnLockCell(WardrobeItemData item)
    {
        // Diamond and bind diamond are pooled for the affordability check. The confirm box shows
        // the cost, and UnlockMessageCallback sends the request. The clicked cell is not read, so
        // every lock cell behaves the same.
        if (Bag.Instance.Diamond + Bag.Instance.BindDiamond < Bag.Instance.UnlockCost)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.UNLOCK_BAG_NOMONEY, 1.5f);
            return;
        }

        string szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.UNLOCK_BAG);
        szMsg = StringFormat.Format(szMsg, Bag.Instance.UnlockCost);
        MessageBox.Instance.CreateMsgBox(szMsg, UnlockMessageCallback, null);
    }

    /// <summary>
    /// 滚动小页面
    /// </summary>
    public void MoveSmallPage(int nSmallPage)
    {
        // Returns without writing when the page is unchanged, so no page events or VIP page
        // requests are repeated.
        if (CurrShowSmallPage == nSmallPage)
        {
            return;
        }
        CurrShowSmallPage = nSmallPage;
    }

    public void Refresh()
    {
        // The avatar is reset before InitData reloads the try-on state. UpdateSelect then clears
        // the selection and fires the tab and grid events for the first tab again.
        if (null != m_PlayerControl)
        {
            m_PlayerControl.ResetAvatar();
        }

        InitData();
        UpdateSelect();
    }

    public void OpenUI()
    {
        if (null == m_DynamicUI)
        {
            return;
        }

        // 销毁所有UI
        m_DynamicUI.DestroyAllUI(true);
        // Sex 0 selects the boy wardrobe stage index and any other value the girl one; the index
        // goes to the default main stage as its load parameter.
        EMainStageIndex eIndex = (MusicDemoMain.SELECTED_SEX == 0)
            ? EMainStageIndex.BoyWardrobeCloth
                                     : EMainStageIndex.GirlWardrobeCloth;
        StageMgr.Instance.EnterStage(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStage(),
            GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStageLightMap(), 
            new ParamData(new LoadStageParam(EStageType.Main, (int)eIndex)));
        
        // All other UI was destroyed first, so this menu stands alone, and the public UI's back
        // action is bound to Return.
        m_DynamicUI.CreateUI(UI_ASSET_ID.WARDROBE_MENU_NEW, GUIBase.EUIShowType.Main);



        //界面初始化
        PublicUIMgr.Instance.SetPublicUIParam(Return, null, true);
    }

    private void Return()
    {
        // The back action's destination depends on where the wardrobe was entered from. The
        // song-invite room is checked first, then the mall, whose flag is cleared before the mall
        // UI reopens. Otherwise the game's main scene is entered and the avatar reset.
        if (MatchRoom.Instance.InInviteRoom) //如果是约歌跳转的那么直接返回约歌返回至约歌大厅
        {
            MatchRoom.Instance.FromSelecModeReturn();
        }
        else if (Mall.Instance.BOpenWardUI)//如果是商城跳转的那么跳转回商城
        {
            Mall.Instance.BOpenWardUI = false;
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            Mall.Instance.OpenMallUI();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            GameMainUILogic.EnterGameMainScene();
            GlobalScriptInstanceMgr.Instance._PlayerControl.ResetAvatar();
        }
    }

    /// <summary>
    /// 使用物品
    /// </summary>
    public void UseItem()
    {
        // Only an item cell holding a prop is used. Avatar cells and empty or lock cells leave
        // without action.
        if (null == SelectItem)
        {
            return;
        }

        if (null == SelectItem.BagItem)
        {
            return;
        }

        if (SelectItem.CellType != ECellType.Item)
        {
            return;
        }

        if (SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem pi = (PropsItem)SelectItem.BagItem;
            if (pi != null && pi.ItemBase != null)
            {
                // Props that allow multiple uses and have more than one in the stack open the
                // count picker. Every other case uses exactly one; a multi-use card with Count 0
                // or 1, for example, goes straight to Bag.UseItem with 1.
                if (PropsItem.IsCanUseMore(pi.ItemBase) && pi.Count > 1)
                {
                    //VIP卡，可以选择个数
                    GUIInputNumberUI.OpenUI();
                }
                else
                {
                    //使用物品
                    Bag.Instance.UseItem(SelectItem.BagItem.ID, 1);
                }
            }
        }
    }

    /// <summary>
    /// 选择Lv2
    /// </summary>
    /// <param name="lv2"></param>
    public void SelectLv2(int lv2)
    {
        // Changing the second-level tab refills the third-level list and always resets to its
        // first entry, which runs UpdateSelect.
        m_nLv2Type = lv2;
        Mall.SetLv3(m_nLv2Type, m_lstLv3);
        SelectLv3(0);
    }

    /// <summary>
    /// 选择Lv3
    /// </summary>
    /// <param name="lv3"></param>
    public void SelectLv3(int lv3)
    {
        m_nLv3Type = lv3;
        UpdateSelect();
    }

    /// <summary>
    /// 更新选择
    /// </summary>
    private void UpdateSelect()
    {
        // Selection and detail are cleared on every tab change before the tab events fire.
        m_SelectItem = null;
        IsShowDetail = false;
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateLv2, null);
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateLv3, null);

        // The VIP tab takes its grid from RedDiamondRight, so no cell list is built for it here.
        // Other tabs build or reuse the cached list and redraw from page 0.
        if (Instance.IsVipWardrobe)
        {
            EventMgr.Instance.FireEvent(EEventType.Wardrobe_ShowVipTip, true);
            RedDiamondRight.Instance.Init();
        }
        else
        {
            EventMgr.Instance.FireEvent(EEventType.Wardrobe_ShowVipTip, false);
            RedDiamondRight.Instance.Reset();
            InitItemCellData(false);
            EventMgr.Instance.FireEvent(EEventType.Wardrobe_InitGrid, 0);
        }
    }

    /// <summary>
    /// 初始化物品格子数据
    /// </summary>
    private void InitItemCellData(bool bForce)
    {
        long key = Mall.MakeKey(0, (byte)m_nLv2Type, (byte)m_nLv3Type, 0);
        List<WardrobeItemData> lstItems = null;
        // Without force, a cached list is reused unchanged. With force, the old entry is dropped
        // so the list is rebuilt from the current bag contents.
        if (bForce && m_dicItems.ContainsKey(key))
        {
            m_dicItems.Remove(key);
        }
        if (m_dicItems.TryGetValue(key, out lstItems))
        {
            // 已经创建了
            return;
        }
        
        // The new list is stored in the cache before it is filled. Each cell receives the list's
        // count at the moment it is created as its index argument.
        lstItems = new List<WardrobeItemData>();
        m_dicItems.Add(key, lstItems);

        // The ALL tab adds equipped avatars with a positive ID, then every non-null bag avatar,
        // then every non-null prop, with no category filter. Equipped cells are created with the
        // equipped flag set.
        if (m_nLv2Type == (int)ESecondCategory.ALL)
        {
            //全部 先添加装备的，再添加其他的
            foreach (AvatarItem ai in Bag.Instance.EquipsAvatar)
            {
                if (ai == null || ai.AvatarBase == null)
                {
                    continue;
                }
                if (ai.ID <= 0)
                {
                    continue;
                }
                WardrobeItemData wItem = new WardrobeItemData(ai, true, lstItems.Count);
                lstItems.Add(wItem);
            }

            foreach (AvatarItem ai in Bag.Instance.AvatarItemList)
            {
                if (ai == null)
                {
                    continue;
                }

                WardrobeItemData wItem = new WardrobeItemData(ai, false, lstItems.Count);
                lstItems.Add(wItem);
            }

            foreach (PropsItem pi in Bag.Instance.PropsItemList)
            {
                if (pi == null)
                {
                    continue;
                }

                WardrobeItemData wItem = new WardrobeItemData(pi, false, lstItems.Count);
                lstItems.Add(wItem);
            }
        }
        else if (m_nLv2Type == (int)ESecondCategory.ACCESSORY || m_nLv2Type == (int)ESecondCategory.CLOTHING) //除去跳舞服
        {
            //装备的，都可以往真实背包里放
            foreach (AvatarItem ai in Bag.Instance.AvatarItemList)
            {
                if (ai == null)
                {
                    continue;
                }

                // UI_ALL here means the four accessory sub-categories or the four clothing
                // sub-categories, not every avatar. Any other third-level value must equal the
                // avatar's ThirdCategory exactly.
                if (m_nLv3Type == (int)EThirdCategory.UI_ALL)
                {
                    //全部，需要筛选
                    if (m_nLv2Type == (int)ESecondCategory.ACCESSORY)//配件
                    {
                        if (ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Back
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Cosmetics
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Hand
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Other)
                        {
                            WardrobeItemData wItem = new WardrobeItemData(ai, false, lstItems.Count);
                            lstItems.Add(wItem);
                        }
                    }

                    if (m_nLv2Type == (int)ESecondCategory.CLOTHING)//服装
                    {
                        if (ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Down
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Hair
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Shoes
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Up)
                        {
                            WardrobeItemData wItem = new WardrobeItemData(ai, false, lstItems.Count);
                            lstItems.Add(wItem);
                        }
                    }
                }
                else if (ai.AvatarBase.ThirdCategory == (EThirdCategory)m_nLv3Type)
                {
                    WardrobeItemData wItem = new WardrobeItemData(ai, false, lstItems.Count);
                    lstItems.Add(wItem);
                }
            }

            foreach (AvatarItem ai in Bag.Instance.EquipsAvatar)
            {
                if (ai == null || ai.AvatarBase == null)
                {
                    continue;
                }
                if (ai.ID <= 0)
                {
                    continue;
                }

                // Uses the same filter as the bag loop, but creates the cells with the equipped
                // flag set; equipped entries with a non-positive ID are skipped first.
                if (m_nLv3Type == (int)EThirdCategory.UI_ALL)
                {
                    //全部
                    if (m_nLv2Type == (int)ESecondCategory.ACCESSORY)//配件
                    {
                        if (ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Back
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Cosmetics
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Hand
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Accessory_Other)
                        {
                            WardrobeItemData wItem = new WardrobeItemData(ai, true, lstItems.Count);
                            lstItems.Add(wItem);
                        }
                    }

                    if (m_nLv2Type == (int)ESecondCategory.CLOTHING)//服装
                    {
                        if (ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Down
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Hair
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Shoes
                            || ai.AvatarBase.ThirdCategory == EThirdCategory.UI_Cloth_Up)
                        {
                            WardrobeItemData wItem = new WardrobeItemData(ai, true, lstItems.Count);
                            lstItems.Add(wItem);
                        }
                    }
                }
                else if (ai.AvatarBase.ThirdCategory == (EThirdCategory)m_nLv3Type)
                {
                    WardrobeItemData wItem = new WardrobeItemData(ai, true, lstItems.Count);
                    lstItems.Add(wItem);
                }

            }
        }
        else if (m_nLv2Type == (int)ESecondCategory.PROP)
        {
            //道具
            foreach (PropsItem ai in Bag.Instance.PropsItemList)
            {
                // The prop tab takes every non-null prop; the third-level value is not consulted.
                if (ai == null)
                {
                    continue;
                }
                WardrobeItemData wItem = new WardrobeItemData(ai, false, lstItems.Count);
                lstItems.Add(wItem);
            }
        }

        // Sorting comes before empty and lock cells are added, so those stay at the end with the
        // empty cells first. Their counts use bag-wide totals, not this tab's item count. For
        // example, CellCount 40, CurrItemsCount 35 and MaxCellCount 60 append 5 empty and 20 lock
        // cells; a negative difference appends none.
        lstItems.Sort(SortItemByTime);

        //空格子数量 
        int nEmptyCount = Bag.Instance.CellCount - Bag.Instance.CurrItemsCount;
        //锁住有的格子数量
        int nLockCount = Bag.Instance.MaxCellCount - Bag.Instance.CellCount;

        //添加空格子
        for (int i = 0; i < nEmptyCount; ++i)
        {
            WardrobeItemData item = WardrobeItemData.CreateItem(ECellType.Empty, lstItems.Count);
            lstItems.Add(item);
        }

        //添加锁住的格子
        for (int i = 0; i < nLockCount; ++i)
        {
            // Lock cells come last, so GetFirstLockIndex finds the start of this run, and
            // ClickSlot routes any of them to the unlock prompt.
            WardrobeItemData item = WardrobeItemData.CreateItem(ECellType.Lock, lstItems.Count);
            lstItems.Add(item);
        }
    }

    /// <summary>
    /// 按照添加时间排序 降序
    /// </summary>
    /// <param name="item1"></param>
    /// <param name="item2"></param>
    /// <returns></returns>
    private static int SortItemByTime(WardrobeItemData item1, WardrobeItemData item2)
    {
        // Non-null cells sort before null ones, and cells with a bag item before those without.
        // The rest sort by the low 32 bits of the instance ID, larger first. The masked value is
        // cast to int, so a low half of 0x80000000 or more turns negative and sorts after small
        // positive ones. IDs 0x100000005 and 0x5 both reduce to 5 and compare equal.
        if (null == item1 && null == item2)
        {
            return 0;
        }
        if (null != item1 && null == item2)
        {
            return -1;
        }
        if (null == item1 && null != item2)
        {
            return 1;
        }

        if (null == item1.BagItem && null == item2.BagItem)
        {
            return 0;
        }
        if (null != item1.BagItem && null == item2.BagItem)
        {
            return -1;
        }
        if (null == item1.BagItem && null != item2.BagItem)
        {
            return 1;
        }

        int id1 = (int)(0xFFFFFFFFL & item1.BagItem.ID);
        int id2 = (int)(0xFFFFFFFFL & item2.BagItem.ID);

        //降序
        if (id1 > id2)
        {
            return -1;
        }
        if (id1 < id2)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 获得物品数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private WardrobeItemData GetItemData(long id)
    {
        // Linear search of the current tab's list by instance ID. Cells without a bag item are
        // skipped, and a miss or a missing list gives null.
        if (null == WardrobeItemList)
        {
            return null;
        }

        foreach (WardrobeItemData item in WardrobeItemList)
        {
            if (item == null || item.BagItem == null)
            {
                continue;
            }

            if (item.BagItem.ID == id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 摘下
    /// </summary>
    /// <param name="item"></param>
    private void TakeOut(WardrobeItemData item)
    {
        if (null == item)
        {
            return;
        }
        if (null == item.BagItem)
        {
            return;
        }
        // Only avatar cells can be taken off.
        if (item.BagItem.Type != EBagItemType.EBagItemType_BaseAvatar)
        {
            return;
        }
        AvatarItem ai = (AvatarItem)item.BagItem;
        if (null == ai || null == ai.AvatarBase)
        {
            return;
        }
        // If the bag has a different avatar equipped on this part, that one goes back on.
        // Otherwise the bag's default avatar for the part becomes the replacement.
        AvatarItem aiEquip = Bag.Instance.GetEquipItem(ai.AvatarBase.ePart);
        if (null != aiEquip && aiEquip.ID != item.BagItem.ID)
        {
            //已经穿上其他衣服部位，Do Nothing
        }
        else
        {
            //是否其他的默认形象本来就穿着
            aiEquip = Bag.Instance.GetDefaultAvatarByType(ai.AvatarBase.ePart);
        }

        // With no replacement, removable skin parts are stripped from the model and every other
        // part has its attachment cleared. Either way the item leaves the try-on state.
        if (null == aiEquip)
        {
            //没有其他的装备穿着，查看是否可以脱掉
            if (DancePlayer.IsCanTakeoffSkinPart(ai.AvatarBase.ePart))
            {
                List<EAvatarParts> removeParts = new List<EAvatarParts>();
                removeParts.Add(ai.AvatarBase.ePart);

                List<AvatarEquip> lstChangeItem = new List<AvatarEquip>();
                m_PlayerControl.ChangePlayerAspect(m_PlayerControl.ControlPlayer, lstChangeItem, removeParts, false);
            }
            else
            {
                m_PlayerControl.UpdatePlayerAttach(m_PlayerControl.ControlPlayer, ai.AvatarBase.ePart, null);
            }
            m_PlayerWardrobeEquip.DelWardrobePlayerEquip(item);
        }
        else if (IsDefaultCanTakeOut(item))
        {
            //如果该物品也是默认物品，则直接可以脱掉
            List<EAvatarParts> removeParts = new List<EAvatarParts>();
            // A default avatar on a removable skin part is stripped rather than swapped back onto
            // itself.
            removeParts.Add(ai.AvatarBase.ePart);
            List<AvatarEquip> lstChangeItem = new List<AvatarEquip>();
            m_PlayerControl.ChangePlayerAspect(m_PlayerControl.ControlPlayer, lstChangeItem, removeParts, false);
            m_PlayerWardrobeEquip.DelWardrobePlayerEquip(item);
        }
        else
        {
            // Otherwise the replacement is worn through ChangeAwartar, which also writes it into
            // the try-on state and may show loading.
            ChangeAwartar(aiEquip, true);
        }
    }

    private bool IsDefaultCanTakeOut(WardrobeItemData item)
    {
        // True only for an avatar that the bag lists as a default by instance ID and whose part is
        // a removable skin part.
        if (null == item || null == item.BagItem || item.BagItem.Type != EBagItemType.EBagItemType_BaseAvatar)
        {
            return false;
        }

        AvatarItem ai = item.BagItem as AvatarItem;
        if (null == ai)
        {
            return false;
        }
        if (null != Bag.Instance.GetDefaultAvatarByID(item.BagItem.ID)
            && DancePlayer.IsCanTakeoffSkinPart(ai.AvatarBase.ePart))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 点击某个格子
    /// </summary>
    /// <param name="item"></param>
    public void ClickSlot(WardrobeItemData item)
    {
        if (null == item)
        { 
            return; 
        }

        // Every lock cell starts the unlock prompt. Empty cells have no bag item and stop at the
        // next check without firing the select event.
        if (item.CellType == ECellType.Lock)
        {
            UnLockCell(item);
            return;
        }

        if (null == item.BagItem)
        {
            return;
        }
        IsShowDetail = false;

        // bVal means this click takes the avatar off. On a removable skin part it is enough that
        // the item is worn. On other parts a worn default avatar stays on, so clicking it selects
        // and wears it again.
        bool bVal = false;
        if (item.BagItem.Type == EBagItemType.EBagItemType_BaseAvatar)
        {
            AvatarItem ai = (AvatarItem)(item.BagItem);
            if (ai != null && ai.AvatarBase != null)
            {
                if (DancePlayer.IsCanTakeoffSkinPart(ai.AvatarBase.ePart))
                {
                    if (m_PlayerWardrobeEquip.IsWeared(item.BagItem.ID))
                    {
                        bVal = true;
                    }
                }
                else
                {
                    if (m_PlayerWardrobeEquip.IsWeared(item.BagItem.ID) && null == Bag.Instance.GetDefaultAvatarByID(item.BagItem.ID))
                    {
                        bVal = true;
                    }
                }
                
                if (bVal)
                {
                    m_SelectItem = null;

                    //脱下并换成默认装
                    TakeOut(item);
                }
                else
                {
                    // The cell is selected either way. It is worn only when its sex matches the
                    // dancer or is SEX_ALL; otherwise only the sex-limit tip appears.
                    m_SelectItem = item;
                    if (null != m_DancePlayer
                        && (m_DancePlayer.PlayerSex == ai.AvatarBase.eSex || ai.AvatarBase.eSex == CommonHeader.SEX_ALL))
                    {
                        ChangeAwartar(ai, true);
                        m_VipEquipList.IsWeared(ai.AvatarBase.ePart, true);
                    }
                    else
                    {
                        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WARDROBE_SEX_LIMIT, 0f);
                    }
                }
            }
        }
        else if (item.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem pi = (PropsItem)item.BagItem;

            // A prop click only selects the cell; the use, sell, delete and gift actions work from
            // that selection.
            m_SelectItem = item;
        }

        // Fired for every click that reaches a bag item, take-off included, so the UI can refresh
        // the selection.
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateSelect, null);
    }

    private void ChangeAwartar(AvatarItem avatarItem, bool bShowLoading)
    {
        // Missing avatar data or a missing service makes this return without touching the try-on
        // state.
        if (avatarItem == null || avatarItem.AvatarBase == null || null == m_DancePlayer || null == m_PlayerControl || null == m_DataLoader)
        {
            return;
        }

        List<EAvatarParts> lstRemoveItem = new List<EAvatarParts>();
        List<AvatarEquip> lstChangeItem = new List<AvatarEquip>();

        //交换身上原本用到的身体 
        m_PlayerWardrobeEquip.UpdateWardrobePlayerEquip(avatarItem);

        //交换换装的时候如果需要换掉初始的身体、裤子 目前进入大厅时按天硬控制
        EAvatarParts part = avatarItem.AvatarBase.ePart;
        // The new item is first in the change list; the initial body or leg item may be appended
        // after it.
        lstChangeItem.Add(new AvatarEquip(avatarItem.ItemTableID, avatarItem.m_DiyData));

        //如果穿的是新身体,那么就需要换上初始的身体
        AvatarItem aiCurrBody = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(EAvatarParts.Body);
        // NeedReplaceInitBody decides, from the current body and the new part, whether the model's
        // initial body must go back on. That body is found by model ID and used only if the bag
        // holds it.
        if (null != aiCurrBody
            && PlayerControl.NeedReplaceInitBody(aiCurrBody.AvatarBase, part))
        {
            int nBody = m_DataLoader.GetInitAvatarBodyByModelId(m_DancePlayer.ModelId);
            AvatarItem equip = Bag.Instance.GetAvatarItem(nBody);
            if (null != equip)
            {
                m_PlayerWardrobeEquip.UpdateWardrobePlayerEquip(equip);
                lstChangeItem.Add(new AvatarEquip(equip.ItemTableID, equip.m_DiyData));
            }
        }

        //服装装备与身体上其他装备冲突的检测
        if (part == EAvatarParts.Skirt)
        {
            //穿了裙子，如果穿着连袜裤，则需要脱掉连袜裤
            AvatarItem aiCurrLeg = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(EAvatarParts.Leg);
            // A skirt and conflicting legwear are not worn together. A new skirt swaps conflicting
            // leg wear for the model's initial leg item. New conflicting body or leg wear removes
            // any skirt from both the try-on state and the model.
            if (null != aiCurrLeg && aiCurrLeg.AvatarBase.SkirtConflict != ESkirtConflict.None)
            {
                //穿连袜裤，脱掉
                int nLegEquipID = m_DataLoader.GetInitAvatarLegByModelId(m_DancePlayer.ModelId);
                AvatarItem equipLeg = Bag.Instance.GetAvatarItem(nLegEquipID);
                if (null != equipLeg)
                {
                    //穿上初始的连助裤
                    m_PlayerWardrobeEquip.UpdateWardrobePlayerEquip(equipLeg);
                    lstChangeItem.Add(new AvatarEquip(equipLeg.ItemTableID, equipLeg.m_DiyData));
                }
            }
        }
        else if (part == EAvatarParts.Body || part == EAvatarParts.Leg)
        {
            //穿上连袜裤，如果穿着裙子 将裙子撸掉
            if (avatarItem.AvatarBase.SkirtConflict != ESkirtConflict.None)
            {
                AvatarItem curritem = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(EAvatarParts.Skirt);
                if (null != curritem)
                {
                    m_PlayerWardrobeEquip.DelWardrobePlayerEquipByItem(curritem);
                    lstRemoveItem.Add(EAvatarParts.Skirt);
                }
            }
        }

        // ChangePlayerAspect returns a count of changes. Only a positive count, with loading
        // requested and the wardrobe UI present, resets progress and shows the loading indicator.
        // The change animation plays in every case.
        int nCount = m_PlayerControl.ChangePlayerAspect(m_DancePlayer, lstChangeItem, lstRemoveItem, false);
        if (nCount > 0 && bShowLoading && m_DynamicUI.WardrobeNewMainUI != null)
        {
            m_PlayerControl.ControlPlayer.LoadAspectProgress = 0;
            m_DynamicUI.WardrobeNewMainUI.VisiableLoadAsset(true);
        }
        m_DancePlayer.PlayChangeAvatarAnim(avatarItem.AvatarBase);
    }

    private void UpdateAddItem(object obj)
    {
        // An ID of 0 means there is no selection to keep. After the forced rebuild, a cell with
        // the same instance ID replaces the selection. If none is found, the old object stays
        // selected and page 0 is shown. The page is the index divided by six, so a match at index
        // 13 opens page 2.
        long id = 0;
	
		if (m_SelectItem != null && m_SelectItem.BagItem != null)
		{
			id = m_SelectItem.BagItem.ID;
		}
		else
		{
			m_SelectItem = null;
		}
		
        InitItemCellData(true);
        int nIndex = 0;
        //保持原来的选择
        if (null != WardrobeItemList && id != 0)
        {
            for (int i = 0; i < WardrobeItemList.Count; ++i)
            {
                WardrobeItemData wid = WardrobeItemList[i];
                if (null == wid || null == wid.BagItem)
                {
                    continue;
                }
                if (wid.BagItem.ID == id)
                {
                    nIndex = i;
                    m_SelectItem = wid;
                    break;
                }
            }
        }

        int nSmallPage = nIndex / 6;
        // InitGrid is fired before the page is set. MoveGrid goes through PushEvent, unlike the
        // other events here, which use FireEvent.
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_InitGrid, nSmallPage);
        CurrShowSmallPage = nSmallPage;
        EventMgr.Instance.PushEvent(EEventType.Wardrobe_MoveGrid, nSmallPage);
    }

    public void SellItem()
    {
        // Selling takes two steps: the price is queried first, and the sale is sent only after the
        // player confirms the price box. Items failing IsCanDel get the not-sellable tip, and a
        // pending query for the same ID blocks repeats.
        if (null == m_SelectItem || null == m_SelectItem.BagItem)
        {
            return;
        }

        if (!IsCanDel())
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INIT_EQUIP_NOT_SELL, 1f);
            return;
        }

        if (m_QuerySellItem.IsSeqSell(m_SelectItem.BagItem.ID))
        {
            return;
        }

        // A worn avatar is taken off and the avatar change sent before the price query goes out.
        ProcessGiveSellDel();

        m_QuerySellItem.AddSqlSell(m_SelectItem.BagItem.ID);

        CSQuerySellItemPriceMsg msg = new CSQuerySellItemPriceMsg();
        msg.InstanceId = m_SelectItem.BagItem.ID;
        m_NetWork.StartSendMsg(msg);
    }

    public void RecvSellItemPrice(SCSellItemPriceMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        // The pending mark is cleared before any other check, so even a reply that arrives after
        // the wardrobe UI has closed unblocks the item.
        m_QuerySellItem.RemoveSellItem(msg.InstanceId);

        if (null == m_DynamicUI || m_DynamicUI.WardrobeNewMainUI == null || !m_DynamicUI.WardrobeNewMainUI.IsShow())
        {
            return;
        }

        Item it = Bag.Instance.FindItem(msg.InstanceId);
        if (null == it)
        {
            return;
        }

        string szName = string.Empty;
        if (it.Type == EBagItemType.EBagItemType_BaseAvatar)
        {
            AvatarItem ai = it as AvatarItem;
            if (null == ai || null == ai.AvatarBase)
            {
                return;
            }

            szName = ai.AvatarBase.szName;
        }
        else if (it.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem pi = it as PropsItem;
            if (null == pi || null == pi.ItemBase)
            {
                return;
            }

            szName = pi.ItemBase.SzName;
        }

        //出售提示
        string szMoney = string.Empty;
        MESSAGE_ID nMsgId = MESSAGE_ID.MAX;
        // Each known currency type maps to its currency-name message. Any other type keeps MAX,
        // and that ID is still passed to GetMessageTxt.
        switch ((ECurrencyType)msg.CurrencyType)
        {
            case ECurrencyType.Pay:
                nMsgId = MESSAGE_ID.COURSE_IB;
                break;
            case ECurrencyType.Charlie:
                nMsgId = MESSAGE_ID.COURSE_COUPON;
                break;
            case ECurrencyType.Diamond:
                nMsgId = MESSAGE_ID.COURSE_FREEIB;
                break;
            case ECurrencyType.Integral:
                nMsgId = MESSAGE_ID.COURSE_SOCRE;
                break;
        }
        szMoney = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(nMsgId);
        string szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SELL_ITEM_TIP);
        // The arguments are item name, count from the reply and currency name. The instance ID
        // travels to the callback as the box's state object.
        string szContent = string.Format(szMsg, szName, msg.Count, szMoney);
        MessageBox.Instance.CreateMsgBox(szContent, SellItemMsgBoxCallback, msg.InstanceId);
    }

    /// <summary>
    /// 出售物品
    /// </summary>
    /// <param name="bOK"></param>
    /// <param name="obj"></param>
    private void SellItemMsgBoxCallback(bool bOK, object obj)
    {
        if (!bOK || null == obj)
        {
            return;
        }

        // The only state object passed in is the long instance ID boxed by RecvSellItemPrice, so
        // this unboxing cast matches it.
        long id = (long)obj;
        CSSellItemMsg msg = new CSSellItemMsg();
        msg.InstanceId = id;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 是否可以被删除
    /// </summary>
    /// <returns></returns>
    private bool IsCanDel()
    {
        if (null == m_SelectItem
            || null == m_SelectItem.BagItem)
        {
            return false;
        }

        // Avatars follow their base CanDel flag. A prop passes only when PropsItem.IsAtrr reports
        // the NotDel attribute on its base data. Bag item types other than avatar and prop pass.
        if (m_SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseAvatar)
        {
            AvatarItem ai = (AvatarItem)m_SelectItem.BagItem;
            if (null == ai || null == ai.AvatarBase)
            {
                return false;
            }
            return ai.AvatarBase.CanDel;
        }
        else if (m_SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem pi = m_SelectItem.BagItem as PropsItem;
            if (null == pi)
            {
                return false;
            }
            if (null == pi.ItemBase)
            { 
                return false;
            }
            if (!PropsItem.IsAtrr(pi.ItemBase, PropsItem.EItemAttr.NotDel))
            {
                return false;
            }
        }
        return true;
    }

    public void DelItem()
    {
        if (null == m_SelectItem || null == m_SelectItem.BagItem)
        {
            return;
        }

        // Sell and delete share IsCanDel. The refusal tip depends on whether the item is an avatar
        // or a prop, and other types get no tip.
        if (!IsCanDel())
        {
            // 装备的商城物品不可删除， 通知显示
            if (m_SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseAvatar)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.NO_DEL_INIT_AVATAR, 1.5f);
            }
            else if (m_SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.CAN_DEL_ITEM, 1.5f);
            }
            return;
        }

        string szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DELETE_ITEM);
        MessageBox.Instance.CreateMsgBox(szMsg, DelItemMsgBoxCallback, null);
    }

    private void DelItemMsgBoxCallback(bool bOK, object obj)
    {
        if (bOK)
        {
            // The selection is checked again because it can change while the box is open. A worn
            // avatar is taken off and sent before the delete request.
            if (null == m_SelectItem || null == m_SelectItem.BagItem)
            {
                return;
            }

            ProcessGiveSellDel();

            CSDeleteItemMsg msg = new CSDeleteItemMsg();
            msg.InstanceId = m_SelectItem.BagItem.ID;
            m_NetWork.StartSendMsg(msg);
        }
    }

    /// <summary>
    /// 处理删除 出售的物品装备
    /// </summary>
    /// <param name="id"></param>
    private void ProcessDelAndSellEquip(long id)
    {
        // Acts only when the deleted ID is in the try-on state. The bag's player equipment for
        // that part is worn in its place. With none, skirt, necklace and head are stripped from
        // the model, and every other part has its attachment cleared.
        AvatarItem ai = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByID(id);
        if (null == ai)
        {
            return;
        }
        if (null == ai.AvatarBase)
        {
            return;
        }

        AvatarItem aiDefault = Bag.Instance.GetPlayerEquip(ai.AvatarBase.ePart);
        if (null == aiDefault)
        {
            //没有默认形象，查看是否可以脱掉
            if (ai.AvatarBase.ePart == EAvatarParts.Skirt
                || ai.AvatarBase.ePart == EAvatarParts.Necklace
                || ai.AvatarBase.ePart == EAvatarParts.Head)
            {
                List<EAvatarParts> removeParts = new List<EAvatarParts>();
                removeParts.Add(ai.AvatarBase.ePart);

                List<AvatarEquip> lstChangeItem = new List<AvatarEquip>();
                m_PlayerControl.ChangePlayerAspect(m_PlayerControl.ControlPlayer, lstChangeItem, removeParts, false);
            }
            else
            {
                m_PlayerControl.UpdatePlayerAttach(m_PlayerControl.ControlPlayer, ai.AvatarBase.ePart, null);
            }
            m_PlayerWardrobeEquip.DelWardrobePlayerEquipByItem(ai);
        }
        else
        {
            ChangeAwartar(aiDefault, true);
        }
    }

    /// <summary>
    /// 删除物品返回
    /// </summary>
    /// <param name="msg"></param>
    public void RecvDelItemScuess(SCDeleteItemMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        // The try-on state is corrected while the item is still in the bag. The bag then drops it,
        // the list is rebuilt, and the grid redraws on the current page.
        ProcessDelAndSellEquip(msg.InstanceId);
        Bag.Instance.DelItem(msg.InstanceId);

        InitItemCellData(true);
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_InitGrid, CurrShowSmallPage);
    }

    public void OpenRenewUI(WardrobeItemData item)
    {
        if (null == item || null == item.BagItem)
        {
            return;
        }

        if (item.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem pi = (PropsItem)item.BagItem;
            // VIP cards go to the club page instead of the renew popup.
            if (pi != null && PropsItem.IsVipCard(pi.ItemBase))
            {
                VMIPMgr.Instance.OpenVMIPUI(EVMIP_PAGE_TYPE.CLUB, EVMIP_CHILDPAGE_TYPE.MAX);
                return;
            }
        }
        RenewItem = item;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.Renew, GUIBase.EUIShowType.PopChild);
        // Mall info is queried only when ShoppingCart holds none for this table ID.
        if (ShoppingCart.Instance.GetMallItemInfo(RenewItem.BagItem.ItemTableID) == null)
        {
            List<int> ilist = new List<int>();
            ilist.Add(RenewItem.BagItem.ItemTableID);
            ShoppingCart.Instance.QueryMallInfosByIds(ilist);
        }
    }

    public void CloseRenewUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.Renew);
    }


    public void Renew()
    {
        if (null == RenewItem || RenewItem.BagItem == null)
        {
            return;
        }

        CSItemRenewMsg msg = new CSItemRenewMsg();
        msg.ItemInstanceId = RenewItem.BagItem.ID;
        // IsRenewForever selects Forever, otherwise Seven. The popup closes right after the
        // request is sent, without waiting for a reply.
        msg.ValidTimeType = (byte)((m_bRenewForever) ? EShopBuyTime.Forever : EShopBuyTime.Seven);
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

        CloseRenewUI();
    }

    public void CheckOverdue()
    {
        if (null == m_PlayerControl)
        {
            return;
        }

        // Returns early when the bag reports no default avatars.
        if (Bag.Instance.GetDefaultAvatarCount() <= 0)
        {
            return;
        }

        DateTime now = GlobalValue.ServerSysDateTime;
        // Server time is packed into one decimal number with weights 1 for minute, 100 for hour,
        // 10000 for day, 1000000 for month and 100000000 for the two-digit year. ValidTime is
        // compared against this number, and -1 marks a permanent item that is skipped.
        int nSecond = now.Minute + now.Hour * 100 + now.Day * 10000 + now.Month * 1000000 + now.Year % 100 * 100000000;

        List<AvatarItem> lstOverdueItem = new List<AvatarItem>();
        foreach (AvatarItem avatar in Bag.Instance.EquipsAvatar)
        {
            if (null == avatar)
            {
                continue;
            }

            if (avatar.ValidTime == -1)
            {
                //永久物品，可用
                continue;
            }

            if (avatar.ValidTime <= nSecond)
            {
                //过期
                lstOverdueItem.Add(avatar);
            }
        }

        if (lstOverdueItem.Count <= 0)
        {
            return;
        }

        // Each overdue equipped avatar is replaced by the default for its part in the try-on
        // state, or removed when there is none. The resulting ID list is sent as an avatar change
        // straight away.
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ITEM_OVERDUE_COST, 1f);
        for (int i = 0; i < lstOverdueItem.Count; ++i)
        {
            AvatarItem avatar = lstOverdueItem[i];
            if (null == avatar)
            {
                continue;
            }

            if (avatar.AvatarBase == null)
            {
                continue;
            }

            AvatarItem aItem = Bag.Instance.GetDefaultAvatarByType(avatar.AvatarBase.ePart);
            if (null != aItem)
            {
                m_PlayerWardrobeEquip.UpdateWardrobePlayerEquip(aItem);
            }
            else
            {
                m_PlayerWardrobeEquip.DelWardrobePlayerEquipByItem(avatar);
            }
        }

        CSChangeAvatarMsg msg = new CSChangeAvatarMsg();
        msg.ChangedAvatarIds = m_PlayerWardrobeEquip.GetAvatarIds();
        m_NetWork.StartSendMsg(msg);
    }

    public void SendChangeAvatar()
    {
        bool bChanged = false;
        AvatarItem[] avatarItems = Bag.Instance.CloneEquips();
        // Compares the try-on state with a copy of the bag's equipment part by part. The full ID
        // list is sent once any part differs: an empty try-on part where the bag holds a valid
        // avatar, an overdue try-on avatar, or a different instance ID. Parts empty on both sides
        // count as unchanged.
        for (int i = 0; i < (int)EAvatarParts.MAX; ++i)
        {
            AvatarItem avatar = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart((EAvatarParts)i);
            if (null == avatar)
            {
                if (Bag.IsAvatarValid(avatarItems[i]))
                {
                    bChanged = true;
                    break;
                }
                else
                {
                    //本都是默认物品 跳过
                    continue;
                }
            }

            //有可能是过期的
            if (avatar.IsOverDue())
            {
                bChanged = true;
                break;
            }

            if (avatar.ID != avatarItems[i].ID)
            {
                bChanged = true;
                break;
            }
        }

        if (bChanged)
        {
            CSChangeAvatarMsg msg = new CSChangeAvatarMsg();
            msg.ChangedAvatarIds = m_PlayerWardrobeEquip.GetAvatarIds();
            m_NetWork.StartSendMsg(msg);
        }
    }

    public void ChangeAvatarScuess()
    {
        // Reloads the try-on and VIP states from the bag and resets the avatar.
        m_PlayerWardrobeEquip.InitPlayerWardrobeEquip();
        m_VipEquipList.Init();
        m_PlayerControl.ResetAvatar();
    }


    private void ProcessGiveSellDel()
    {
        if (null == SelectItem || null == SelectItem.BagItem)
        {
            return;
        }

        // Props need no preparation. An avatar that the bag reports as equipped under its instance
        // ID is taken off, and the avatar change is sent before the give, sell or delete request.
        if (SelectItem.BagItem is PropsItem)
        {
            return;
        }

        AvatarItem selectAvatar = Bag.Instance.GetEquipItem(SelectItem.BagItem.ID);
        if (null != selectAvatar)
        {
            TakeOut(SelectItem);
            SendChangeAvatar();
        }
    }

    public RedDiamondRight.RedDiamondWardtobeItem SelectVipItem
    {
        get { return m_lastSelectVipItem; }
    }

    public void ClickVipSlot(RedDiamondRight.RedDiamondWardtobeItem vipitem)
    {
        if (null == vipitem || null == vipitem.Item)
        {
            return;
        }
        int itemId = vipitem.Item.ItemId;
        // Only avatar entries can be tried on. The entry is looked up by table ID, not by bag
        // instance.
        if (Item.GetBagType(itemId) != EBagItemType.EBagItemType_BaseAvatar)//不是装备
        {
            return;
        }
        bool bVal = false;
        if (m_VipEquipList.IsWeared(itemId))//已经在试穿列表中
        {
            bVal = true;
        }

        BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(itemId);
        if (null == baseAvatar)
        {
            return;
        }
        EAvatarParts part = baseAvatar.ePart;
        // Clicking an entry already in the VIP try list takes it off. The regular try-on avatar
        // for that part is worn again if there is one. Otherwise, parts above MAX_GENERALPART lose
        // their attachment and removable skin parts are stripped. The part then leaves the try
        // list.
        if (bVal)
        {
            m_lastSelectVipItem = null;
            AvatarItem curAvatar = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(part);
            if (null == curAvatar)
            {
                if ((int)part > (int)EAvatarParts.MAX_GENERALPART)
                {
                    m_PlayerControl.UpdatePlayerAttach(m_PlayerControl.ControlPlayer, part, null);
                }
                else
                {
                    if (DancePlayer.IsCanTakeoffSkinPart(part))
                    {
                        List<EAvatarParts> removeParts = new List<EAvatarParts>();
                        removeParts.Add(part);

                        List<AvatarEquip> lstChangeItem = new List<AvatarEquip>();
                        m_PlayerControl.ChangePlayerAspect(m_PlayerControl.ControlPlayer, lstChangeItem, removeParts, false);
                    }
                }
            }
            else
            {
                ChangeVipAvatar(curAvatar.AvatarBase, true);
            }
            m_VipEquipList.DelVipTryList(part);
        }
        else
        {
            // A new entry is remembered even on a sex mismatch, but it is worn and added to the
            // try list only when the sex matches.
            m_lastSelectVipItem = vipitem;
            if (null != m_DancePlayer
                && (m_DancePlayer.PlayerSex == baseAvatar.eSex || baseAvatar.eSex == CommonHeader.SEX_ALL))
            {
                ChangeVipAvatar(baseAvatar, true);
                m_VipEquipList.UpdateVipTryList(baseAvatar);
            }
            else
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WARDROBE_SEX_LIMIT, 0f);
            }
        }
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateSelect, null);
    }

    private void ChangeVipAvatar(BaseAvatar baseAvatar, bool bShowLoading)
    {
        if (null == baseAvatar)
        {
            return;
        }
        EAvatarParts part = baseAvatar.ePart;
        List<AvatarEquip> lstChangeItem = new List<AvatarEquip>();
        List<EAvatarParts> lstRemoveItem = new List<EAvatarParts>();

        // VIP try-ons carry no DIY data and are not written into the regular try-on state; a
        // conflicting skirt is the only thing removed from it.
        lstChangeItem.Add(new AvatarEquip(baseAvatar.nId, (AvatarDiyArea)null));

        //如果穿的是新身体,那么就需要换上初始的身体
        AvatarItem curItem = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(EAvatarParts.Body);
        if (null != curItem && PlayerControl.NeedReplaceInitBody(curItem.AvatarBase, part))
        {
            int nBody = m_DataLoader.GetInitAvatarBodyByModelId(m_DancePlayer.ModelId);
            AvatarItem equip = Bag.Instance.GetAvatarItem(nBody);
            if (null != equip)
            {
                lstChangeItem.Add(new AvatarEquip(equip.ItemTableID, equip.m_DiyData));
            }
        }

        if (part == EAvatarParts.Skirt)
        {
            //穿了裙子，如果穿着连袜裤，则需要脱掉连袜裤
            AvatarItem currLeg = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(EAvatarParts.Leg);
            if (null != currLeg && currLeg.AvatarBase.SkirtConflict != ESkirtConflict.None)
            {
                //穿连袜裤，脱掉
                int nLegEquipID = m_DataLoader.GetInitAvatarLegByModelId(m_DancePlayer.ModelId);
                AvatarItem legEquip = Bag.Instance.GetAvatarItem(nLegEquipID);
                if (null != legEquip)
                {
                    //穿上初始的连助裤
                    lstChangeItem.Add(new AvatarEquip(legEquip.ItemTableID, legEquip.m_DiyData));
                }
            }
        }
        else if (part == EAvatarParts.Body || part == EAvatarParts.Leg)
        {
            //穿上连袜裤，如果穿着裙子 判断身上保存的是否存在裙子
            if (baseAvatar.SkirtConflict != ESkirtConflict.None)
            {
                // When IsWeared reports a skirt for the VIP list, only the model loses it.
                // Otherwise a skirt in the regular try-on state is also deleted there.
                if (m_VipEquipList.IsWeared(EAvatarParts.Skirt, true))//试穿列表里已经试穿过裙子
                {
                    lstRemoveItem.Add(EAvatarParts.Skirt);
                }
                else
                {
                    AvatarItem skirt = m_PlayerWardrobeEquip.GetWardrobePlayerEquipByPart(EAvatarParts.Skirt);
                    if(null != skirt)
                    {
                        m_PlayerWardrobeEquip.DelWardrobePlayerEquipByItem(skirt);
                        lstRemoveItem.Add(EAvatarParts.Skirt);
                    }
                }
            }
        }

        int nCount = m_PlayerControl.ChangePlayerAspect(m_DancePlayer, lstChangeItem, lstRemoveItem, false);
        if (nCount > 0 && bShowLoading && m_DynamicUI.WardrobeNewMainUI != null)
        {
            m_PlayerControl.ControlPlayer.LoadAspectProgress = 0;
            m_DynamicUI.WardrobeNewMainUI.VisiableLoadAsset(true);
        }
        m_DancePlayer.PlayChangeAvatarAnim(baseAvatar);
    }

    public void SendChangeVipAvatar()
    {
        // Nothing is sent when the VIP list reports no change. Otherwise the whole part dictionary
        // with its DIY data goes out in one message.
        if (!m_VipEquipList.IsChanged())
        {
            return;
        }
        Dictionary<int, AvatarDiyArea> lstSaveParts = m_VipEquipList.GetDic();
        CSPutOnVIPAvatarMsg msg = new CSPutOnVIPAvatarMsg();
        msg.VipAvatars = lstSaveParts;
        m_NetWork.StartSendMsg(msg);
    }

    #region 赠送愤怒
    /// <summary>
    /// 赠送物品
    /// </summary>
    public void OpenSendGiftUI()
    {
        if (SelectItem == null)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.BAG_SEND_GIFT_NULL, 2.0f);
            return;
        }

        // Gifting needs a selection whose base data allows gifts, whose instance passes IsCanGive
        // and which is not overdue. Item types other than avatar and prop stay refused, and the
        // select-target UI opens in the wardrobe gift mode.
        bool bIsCan = false;
        if (SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseAvatar)
        {
            AvatarItem avatar = (AvatarItem)SelectItem.BagItem;
            if (avatar != null && avatar.AvatarBase != null)
            {
                bIsCan = avatar.AvatarBase.CanGift;
            }
            bIsCan = SelectItem.BagItem.IsCanGive() && bIsCan;
        }
        if (SelectItem.BagItem.Type == EBagItemType.EBagItemType_BaseItem)
        {
            PropsItem item = (PropsItem)SelectItem.BagItem;
            if (item != null && item.ItemBase != null)
            {
                bIsCan = item.ItemBase.CanGift;
            }
            bIsCan = SelectItem.BagItem.IsCanGive() && bIsCan;
        }

        bIsCan = bIsCan && !SelectItem.IsOverDue;

        if (!bIsCan)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.BAG_NOT_SEND_GIFT, 2.0f);
            return;
        }

        GUISelectTarget.SetType(ESelectTargetType.WARDROBESENDGIFT);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
    }

    public void OpenSendGiftUI(long charID)
    {
        if (SelectItem == null  || SelectItem.BagItem == null)
        {
            return;
        }
        // Packs target, instance ID, table ID and stack size for the shared present UI.
        GUICommonSendPresent.PresentItem item = new GUICommonSendPresent.PresentItem();   

        item.m_lTargetID = charID;

        item.m_lPresentID = SelectItem.BagItem.ID;
        item.m_eType = GUICommonSendPresent.ESendPresentType.Wardrobe;
        item.m_nID = SelectItem.BagItem.ItemTableID;
        item.m_nMaxCount = SelectItem.BagItem.Count;
        if (item.m_nMaxCount == 0)//只有一个物品的时候 Count 默认为 0 ，但就只有一个
        {
            item.m_nMaxCount = 1;
        }

        GUICommonSendPresent.CreateUI(item);
    }

    public void SendPresent(long targetId, long lItemId, int nCount, string strDesc)
    {
        // A zero count shows an error tip and sends nothing. Otherwise a worn avatar is taken off
        // and the change sent before the donate request.
        if (nCount == 0)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_ERROR, 2.0f);
            return;
        }

        ProcessGiveSellDel();

        CSDonateItemMsg msg = new CSDonateItemMsg();
        msg.Count = nCount;
        msg.InstanceId = lItemId;
        msg.TargetCharId = targetId;
        msg.Content = strDesc;

        if (nCount == 0)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
#endregion
    
    public void Send_CSUseItemConditionMsg(int itemId)
    {
        CSUseItemConditionMsg msg = new CSUseItemConditionMsg();
        msg.ItemId = itemId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    
    public void Recv_SCUseItemConditionMsg(ZenmeTec.SCUseItemConditionMsg msg)
    {
        // The condition text is rebuilt from scratch on each reply. Conditions whose message text
        // is empty are skipped, and each line is formatted with the current value and the required
        // value.
        m_szUseItemConditions = string.Empty;
        
        if (null != msg && null != msg.Conditions)
        {
            for (int i =0; i != msg.Conditions.Count; ++i)
            {
                string szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msg.Conditions[i].MsgId);
                if (!string.IsNullOrEmpty(szMsg))
                {
                    if (!string.IsNullOrEmpty(m_szUseItemConditions))
                    {
                        m_szUseItemConditions += "\n";
                    }
                    m_szUseItemConditions += string.Format(szMsg, msg.Conditions[i].CurrentValue, msg.Conditions[i].ConditionValue);
                }
            }
        }
       
        // Each reply flips the detail state, so a second ShowDetail round trip closes the panel
        // again.
        IsShowDetail = !IsShowDetail;
    }
    
}
