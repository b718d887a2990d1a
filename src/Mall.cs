/*
 * Keeps the clothing shop's browsing state, preview character and pending purchase list, and pages
 * the catalogue from the server into a cache kept per sex. A first-level, second-level,
 * third-level and sort choice are packed by MakeKey into one long key. Select calls go through
 * UpdateSelect or Moved2SmallPage into SendReqSmallPage, which asks only for small pages not yet
 * requested. RecvMallItemInfo files the reply under its key and fires grid events for the UI. A
 * version reply that differs from the stored one clears every cache, so pages are fetched again.
 * The preview is rebuilt by CreatePlayer, and ClickSlot tries items on and keeps at most one
 * pending item per part.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

//商城数据加载缓存可能出现的问题：变换性别没有即时清缓存（需要在新服务器）、
public class Mall
{
    /// <summary>
    /// Size of the window of small pages handled around the current page. The range of current page
    /// minus 2 to plus 2 used by the request code spans exactly these five, and SendReqSmallPage
    /// narrows its bounds within five steps.
    /// </summary>
    public const int SMALL_PAGE_IN_CACHE = 5;
    /// <summary>
    /// Items per small page. Page indexes become item offsets in requests (page 3 starts at item
    /// 18), and replies are split back into pages of this size.
    /// </summary>
    public const int COUNT_PER_SMALL_PAGE = 6;

    //不需要保存的状态
    private MallItem             m_SelectedMallItem;
    /// <summary>
    /// A value of 0 selects the male caches and any other value selects the female caches.
    /// ChangeSex flips it between 0 and 1.
    /// </summary>
    private int                  m_nMallSex;

    //临时变量
    private EShopUsage           m_eShopUsage;

    //界面记录
    private int                  m_nLv1Type;
    private int                  m_nLv2Type;
    private int                  m_nLv3Type;
    private int                  m_nSortType;

    private DancePlayer          m_ShopPlayer;          //商城人物
    private PlayerControl        m_PlayerControl;
    private ClientDataLoader     m_ClientDataLoader;
    private DynamicUI            m_DynamicUI;
    private int                  m_nShowSmallPage;
    private bool                 m_bUpShowDetail;       //个人中心显示详细
    private bool                 m_bShowDetail;
    //缓存
    private Dictionary<long, List<MallSmallPageData>>  m_dicCacheMale = new Dictionary<long, List<MallSmallPageData>>();
    private Dictionary<long, List<MallSmallPageData>>  m_dicCacheFemale = new Dictionary<long, List<MallSmallPageData>>();
    /// <summary>
    /// Holds the total small-page count recorded at the first reply for each key. A later reply
    /// that reports a different total makes RecvMallItemInfo ask for the catalogue version again.
    /// </summary>
    private Dictionary<long, int>  m_dicSmallPageMale = new Dictionary<long, int>();
    private Dictionary<long, int>  m_dicSmallPageFemale = new Dictionary<long, int>();
    /// <summary>
    /// Items the player has tried on and may buy. AddPayingItem keeps at most one entry per avatar
    /// part.
    /// </summary>
    private List<MallItem>          m_lstPayingAvatar = new List<MallItem>();
    private List<EThirdCategory>    m_lstLv3 = new List<EThirdCategory>();
    /// <summary>
    /// Key of the page set the grid last showed. MakeKey always leaves the low four bytes zero, so
    /// it can never return -1, and -1 forces Mall_InitGrid on the next refresh.
    /// </summary>
    private long                    m_lLastKey = -1;
    /// <summary>
    /// Catalogue version from the last version reply. It is -1 until the first reply arrives.
    /// </summary>
    private short                   m_sVersion = -1;
    private bool                    m_bBuyForever;

    //记录当前人物身上穿的服饰-取得当前身上穿的服装不可以从人物身上读取，这样产生冲突
    private List<BaseAvatar>                              m_lstCopyAvatar = new List<BaseAvatar>();

    public bool BOpenWardUI = false;
    
    /// <summary>
    /// Runs when the static instance is initialised, so GlobalScriptInstanceMgr must already hold
    /// the player control, data loader and dynamic UI before Mall.Instance is first used. The
    /// business-card handler completes the gift preview that CreatePlayer starts when it queries a
    /// card.
    /// </summary>
    public Mall()
    {
        m_PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
        m_ClientDataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;


        EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo, UpdatePlayerModel);
    }

    #region 接口
    private static readonly Mall s_Instance = new Mall();
    public static Mall Instance
    {
        get
        {
            return s_Instance;
        }
    }
    public bool BuyForever
    {
        get { return m_bBuyForever; }
        set { m_bBuyForever = value; }
    }

    /// <summary>
    /// Only replies for the character being previewed in Donate mode are used. One equipment slot
    /// is built per part. VIP entries are applied after normal ones, so a VIP item replaces a
    /// normal item of the same part. The preview is then recreated with the card's model and
    /// identity.
    /// </summary>
    void UpdatePlayerModel(object obj)
    {
        BusinessCardInfo businessCardInfo = obj as BusinessCardInfo;
        if (businessCardInfo == null)
        {
            return;
        }
        if (shopUsage != EShopUsage.Donate)
        {
            return;
        }
        if (null == ShopPlayer)
        {
            return;
        }
        if (businessCardInfo.CharId != ShopPlayer.CharId)
        {
            return;
        }

        //更新预览人物模型
        AvatarEquip[] Equip = new AvatarEquip[(int)EAvatarParts.Max];
        for (int i = 0; i < (int)EAvatarParts.Max; i++)
        {
            Equip[i] = new AvatarEquip();
        }

        foreach (AvatarInfo item in businessCardInfo.AvatarList)
        {
            if (item == null)
            {
                continue;
            }

            BaseAvatar baseAvatar = m_ClientDataLoader.GetBaseAvatar(item.TemplateId);
            if (baseAvatar == null)
            {
                continue;
            }

            Equip[(int)baseAvatar.ePart].nAvatarID = item.TemplateId;
        }
		
        // The VIP list may be null, while the normal avatar list is iterated without a null check.
        if (null != businessCardInfo.VipAvatarList)
        {
            foreach (AvatarInfo item in businessCardInfo.VipAvatarList)
            {
                if (item == null)
                {
                    continue;
                }

                BaseAvatar baseAvatar = m_ClientDataLoader.GetBaseAvatar(item.TemplateId);
                if (baseAvatar == null)
                {
                    continue;
                }

                Equip[(int)baseAvatar.ePart].nAvatarID = item.TemplateId;
            }
        }
        

        // The old preview object is deleted before the replacement is created, so only one shop
        // player is in the scene.
        DestoryPlayer();
        m_ShopPlayer = m_PlayerControl.CreateShopPlayer(businessCardInfo.ModelId, (byte)MallSex, Equip);
        m_ShopPlayer.CharId = businessCardInfo.CharId;
        m_ShopPlayer.PlayerSex = businessCardInfo.Sex;
        m_ShopPlayer.HeadIconId = businessCardInfo.HeadIconId;
		m_ShopPlayer.PlayerName = businessCardInfo.Name;
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdatePlayer);
    }

    /// <summary>
    /// Each call flips the detail flag, so two calls in a row show the detail and then hide it
    /// again. The bUp argument is only stored for readers of IsUpShowDetail.
    /// </summary>
    public void ShowDetail(bool bUp)
    {
        m_bShowDetail = !m_bShowDetail;
        IsUpShowDetail = bUp;
        EventMgr.Instance.FireEvent(EEventType.Mall_ShowDetail, m_bShowDetail);
    }

    public bool IsUpShowDetail
    {
        get { return m_bUpShowDetail; }
        set { m_bUpShowDetail = value; }
    }

    /// <summary>
    /// Searches the male cache and then the female cache linearly and returns the first item with
    /// that id. Only items on pages already received can be found; any other id gives null.
    /// </summary>
    public MallItem GetMallItem(int itemId)
    {
        MallItem item = null;
        item = GetCacheMallItem(m_dicCacheMale,itemId);
        if (item != null)
        {
            return item;
        }

        item = GetCacheMallItem(m_dicCacheFemale,itemId);
        if (item != null)
        {
            return item;
        }

        return null;
    }
    /// <summary>
    /// Walks every key, every page and every item, so the cost grows with everything cached for
    /// that sex.
    /// </summary>
    private MallItem GetCacheMallItem(Dictionary<long, List<MallSmallPageData>> dicCache , int itemId)
    {
        foreach (KeyValuePair<long, List<MallSmallPageData>> keyItem in dicCache)
        {
            foreach (MallSmallPageData spDataItem in keyItem.Value)
            {
                foreach (MallItem mallItem in spDataItem.MallItemList)
                {
                    if (mallItem.ItemId == itemId)
                    {
                        return mallItem;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the cached page for the current sex and key. It gives null when no reply has created
    /// the list for the key yet, or when the index is outside the list.
    /// </summary>
    public MallSmallPageData GetSmallPageData(int nIndex)
    {
        List<MallSmallPageData> lstCachePage = MallSmallPageList;
        if (lstCachePage == null)
        {
            return null;
        }

        if (nIndex < 0 || nIndex >= lstCachePage.Count)
        {
            return null;
        }

        return lstCachePage[nIndex];
    }

    /// <summary>
    /// Does the same lookup on the current four category values as MallSmallPageList. It returns
    /// the athletics prop pages only while SendAthlePropSmallPageData's category values are still
    /// the current ones.
    /// </summary>
    public List<MallSmallPageData> AthleticesPageData
	{
		get
		{
			Dictionary<long, List<MallSmallPageData>>    dicCache = null;
	        if (MallSex == 0)
	        {
	            dicCache = m_dicCacheMale;
	        }
	        else
	        {
	            dicCache = m_dicCacheFemale;
	        }
	
	        if (dicCache == null)
	        {
	            return null;
	        }
            long lLv2 = MakeKey((byte)m_nLv1Type, (byte)m_nLv2Type, (byte)m_nLv3Type, (byte)m_nSortType);
			if (!dicCache.ContainsKey(lLv2))
			{
				return null;
			}

			return dicCache[lLv2];
		}
	}

    /// <summary>
    /// The key is rebuilt from the current selection on every read. The result is null until
    /// RecvMallItemInfo has created the list for that key.
    /// </summary>
    public List<MallSmallPageData> MallSmallPageList
    {
        get 
        {
            Dictionary<long, List<MallSmallPageData>> dicCache = null;
            if (MallSex == 0)
            {
                dicCache = m_dicCacheMale;
            }
            else
            {
                dicCache = m_dicCacheFemale;
            }

            if (dicCache == null)
            {
                return null;
            }

            long lLv3 = MakeKey((byte)m_nLv1Type, (byte)m_nLv2Type, (byte)m_nLv3Type , (byte)m_nSortType);
            if (!dicCache.ContainsKey(lLv3))
            {
                return null;
            }

            return dicCache[lLv3];
        }
    }

    /// <summary>
    /// Gives the page total recorded at the first reply for the current key, or 0 when no reply has
    /// arrived for it.
    /// </summary>
    public int ShowTotalPage
    {
        get 
        {
            Dictionary<long, int> dicCache = null;
            if (MallSex == 0)
            {
                dicCache = m_dicSmallPageMale;
            }
            else
            {
                dicCache = m_dicSmallPageFemale;
            }

            if (dicCache == null)
            {
                return 0;
            }

            long lLv3 = MakeKey((byte)m_nLv1Type, (byte)m_nLv2Type, (byte)m_nLv3Type , (byte)m_nSortType);
            if (!dicCache.ContainsKey(lLv3))
            {
                return 0;
            }

            return dicCache[lLv3];
        }
    }

    public int ShowSmallPage
    {
        get { return m_nShowSmallPage; }
        set { m_nShowSmallPage = value; }
    }

    public List<EThirdCategory> Lv3List
    {
        get { return m_lstLv3; }
    }

    public EShopUsage shopUsage
    {
        get { return m_eShopUsage; }
    }

    public int Lv3Type
    {
        get { return m_nLv3Type; }
    }

    public int Lv2Type
    {
        get { return m_nLv2Type; }
    }

    public int Lv1Type
    {
        get { return m_nLv1Type; }
    }

    public int SortType
    {
        get { return m_nSortType; }
    }

    public DancePlayer ShopPlayer
    {
        get { return m_ShopPlayer; }
    }
    #endregion

    #region 运行逻辑
    /// <summary>
    /// The order matters. ResetData sets the sex and the first-level tab, CreatePlayer builds the
    /// preview from that sex, and SelectLv2(0) then runs through SetLv3, SelectLv3 and UpdateSelect
    /// to request the first pages.
    /// </summary>
    public void InitData()
    {
        ResetData();
        CreatePlayer(MallSex);
        SelectLv2(0);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateSex);
    }

    public void ResetData()
    {
        if (null != m_lstLv3)
        {
            m_lstLv3.Clear();
        }

        // The player control's avatar state is reset and the old preview removed before any
        // pending item or selection is cleared.
        m_PlayerControl.ResetAvatar();
        DestoryPlayer();
        ClearPayingItem();

        SelectedMallItem = null;
        // The sex is taken from the player's own character only when shopping, so gift and wish
        // sessions keep whatever MallSex was set beforehand.
        if (shopUsage == EShopUsage.Shopping)
        {
            MallSex = m_PlayerControl.ControlPlayer.PlayerSex;
        }
        // Donate sessions open on first-level tab 4, while all other usages open on 0.
        m_nLv1Type = EShopUsage.Donate == shopUsage ? (int)EFirstCategory.Gift : (int)EFirstCategory.Classic;
        m_nLv2Type = 0;
        m_nLv3Type = 0;
        m_nSortType = 0;
        m_nShowSmallPage = 0;
        // Forces the first page reply or cached refresh after a reset to reinitialise the grid.
        m_lLastKey = -1;

        m_bUpShowDetail = false;
        m_bShowDetail = false;
    }

    public void ClearData()
    {
        // Usage falls back to Shopping; OpenMallUI overwrites it for the next session.
        m_eShopUsage = EShopUsage.Shopping;
    }

    public MallItem SelectedMallItem
    {
        get { return m_SelectedMallItem; }
        set { m_SelectedMallItem = value; }
    }

    public int MallSex
    {
        get { return m_nMallSex; }
        set { m_nMallSex = value; }
    }

    public void OpenMallUI()
    {
        OpenMallUI(EShopUsage.Shopping);
    }

    /// <summary>
    /// The usage is stored first because ResetData, CreatePlayer and Return branch on it. The stage
    /// view follows MusicDemoMain.SELECTED_SEX, Return is registered as the back action, and the
    /// version query lets RecvMallVersion drop caches from an older catalogue.
    /// </summary>
    public void OpenMallUI(EShopUsage usage)
    {
        m_eShopUsage = usage;

        int mainStageView = MusicDemoMain.SELECTED_SEX == 0 ? (int)EMainStageIndex.Boy : (int)EMainStageIndex.Girl;

        StageMgr.Instance.EnterStage(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStage(),
                  GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStageLightMap(),
                  new ParamData(new LoadStageParam(EStageType.Main, mainStageView)));

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ESHOP, GUIBase.EUIShowType.Main);

        PublicUIMgr.Instance.SetPublicUIParam(Return, null, true);

        SendMallVersion();
    }

    /// <summary>
    /// Back handling is checked in a fixed priority. An invite room comes first. Then lottery and
    /// fruit slots each clear their flag and reopen their own UI. Donate closes only the shop UI
    /// and leaves the UI beneath it. Otherwise all UI is destroyed and the main scene is entered.
    /// </summary>
    public void Return()
    {
        if (MatchRoom.Instance.InInviteRoom)
        {
            MatchRoom.Instance.FromMusicSelectReturnRoom();
        }
        else if (LotteryMgr.Instance.BOpenMallUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            LotteryMgr.Instance.BOpenMallUI = false;
            LotteryMgr.Instance.RamdonItemOpenLotteryUI();
        }
        else if (FruitSlotsMgr.Instance.BOpenMallUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            FruitSlotsMgr.Instance.BOpenMallUI = false;
            FruitSlotsMgr.Instance.RandomUseSlotItemOpenUI();
        }
        else if (shopUsage == EShopUsage.Donate)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ESHOP);
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            GameMainUILogic.EnterGameMainScene();
        }
    }

    /// <summary>
    /// Picks the outfit source from usage and sex, records the worn items in m_lstCopyAvatar, and
    /// then creates the preview and fires Mall_UpdatePlayer. Nothing is built when there is no
    /// controlled player.
    /// </summary>
    private void CreatePlayer(int nSex)
    {
        if (null == m_PlayerControl || null == m_PlayerControl.ControlPlayer)
        {
            return;
        }

        int nModelID = 0;
        AvatarEquip[] Equip = new AvatarEquip[(int)EAvatarParts.Max];
        for (int i = 0; i < (int)EAvatarParts.Max; i++)
        {
            Equip[i] = new AvatarEquip();
        }

        DestoryPlayer();

        long lCharId = 0;
        byte bySex = 0;
        string name = string.Empty;
        string headiconId = string.Empty;

        if (shopUsage == EShopUsage.Donate)
        {
            // When the receiver's avatar list is known, their items are placed by part. nModelID
            // stays 0 on this path.
            if (PresentSystem.Instance.presentReciverInfo != null &&
                PresentSystem.Instance.presentReciverInfo._avatarList != null)
            {
                lCharId = PresentSystem.Instance.presentReciverInfo.charId;
                bySex = PresentSystem.Instance.presentReciverInfo.sex;
                name = PresentSystem.Instance.presentReciverInfo.name;
                headiconId = PresentSystem.Instance.presentReciverInfo.headIconId;
                foreach (AvatarEquip item in PresentSystem.Instance.presentReciverInfo._avatarList)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(item.nAvatarID);
                    if (baseAvatar == null)
                    {
                        continue;
                    }

                    Equip[(int)baseAvatar.ePart] = item;
                }
            }
            else
            {
                // Without the receiver's list, a default model is shown first and a business-card
                // query is sent. UpdatePlayerModel then replaces the preview when the card
                // arrives.
                Equip = OfflinePlay.RankDefaultModel(MallSex, ref nModelID);

                if (PresentSystem.Instance.presentReciverInfo != null)
                {
                    lCharId = PresentSystem.Instance.presentReciverInfo.charId;
                    bySex = PresentSystem.Instance.presentReciverInfo.sex;
                    name = PresentSystem.Instance.presentReciverInfo.name;
                    headiconId = PresentSystem.Instance.presentReciverInfo.headIconId;
                    BusinessCardMgr.Instance.QueryBusinessCardInfo(lCharId);
                }
            }
        }
        else
        {
            bySex = (byte)nSex;
            // Only the player's own sex shows their real model and bag equipment.
            if (nSex == m_PlayerControl.ControlPlayer.PlayerSex)
            {
                nModelID = m_PlayerControl.ControlPlayer.ModelId;
                Equip = Bag.Instance.GetAvatarEquip();
                lCharId = m_PlayerControl.ControlPlayer.CharId;
                // With the wardrobe right, any non-zero VIP item of a part replaces the bag item
                // in that slot.
                if (m_PlayerControl.ControlPlayer.IsDiamondMemberRight(EDiamondMemberRight.Wardrobe))
                {
                    for (int i = 0; i < (int)EAvatarParts.Max; i++)
                    {
                        int id = Bag.Instance.GetVipAvatarByPart((EAvatarParts)i).nAvatarID;
                        if (id != 0)
                        {
                            Equip[i].nAvatarID = id;
                        }
                    }
                }
            }
            else
            {
                Equip = OfflinePlay.RankDefaultModel(MallSex, ref nModelID);
            }
        }

        // This copy of what the preview started with is what ClickSlot restores from when an item
        // is clicked again.
        m_lstCopyAvatar.Clear();
        foreach (AvatarEquip equip in Equip)
        {
            if (equip == null)
            {
                continue;
            }
            if (equip.nAvatarID == 0)
            {
                continue;
            }

            BaseAvatar baseAvatar = m_ClientDataLoader.GetBaseAvatar(equip.nAvatarID);
            if (baseAvatar != null)
            {
                m_lstCopyAvatar.Add(baseAvatar);
            }
        }

        //创建新人物
        m_ShopPlayer = m_PlayerControl.CreateShopPlayer((short)nModelID, (byte)MallSex, Equip);
        // Identity fields are set only when the player control returned a preview.
        if (null != m_ShopPlayer)
        {
            m_ShopPlayer.CharId = lCharId;
            m_ShopPlayer.PlayerSex = bySex;
            m_ShopPlayer.PlayerName = name;
            m_ShopPlayer.HeadIconId = headiconId;
        }
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdatePlayer);
    }

    /// <summary>
    /// Returns the first item of the given part in the original outfit copy. Null means the part
    /// was empty when the preview was built.
    /// </summary>
    public BaseAvatar GetBaseAvatarFormEquip(EAvatarParts Type)
    {
        foreach (BaseAvatar Avatar in m_lstCopyAvatar)
        {
            if (Avatar == null)
            {
                continue;
            }
            if (Avatar.ePart == Type)
            {
                return Avatar;
            }
        }

        return null;
    }

    private void DestoryPlayer()
    {
        if (null == m_ShopPlayer)
        {
            return;
        }
        m_PlayerControl.DeletePlayerObject(m_ShopPlayer);
    }

    /// <summary>
    /// A first click on an avatar item tries it on and adds it to the pending list. A second click
    /// on the selected item undoes that. Action items are only selected. The detail view is always
    /// closed, and Mall_UpdateSelect fires even for other item types.
    /// </summary>
    public void ClickSlot(MallItem MallItem)
    {
        if (MallItem == null)
        {
            return;
        }

        m_bShowDetail = false;
        bool bReset = false;
        // Reference equality decides whether this is the same item clicked a second time.
        if (SelectedMallItem == MallItem)
        {
            bReset = true;
        }

        if (MallItem.ItemType == (byte)EMallItemType.Avatar)
        {
            BaseAvatar Avatar = m_ClientDataLoader.GetBaseAvatar(MallItem.ItemId);
            if (Avatar != null)
            {
                //重新点击，恢复之前人物形象
                if (bReset)
                {
                    SelectedMallItem = null;
                    BaseAvatar baseEquip = GetBaseAvatarFormEquip(Avatar.ePart);
                    // If the part was originally empty, removable skin parts are taken off through
                    // ChangePlayerAspect with an empty equip list. Other parts have their
                    // attachment cleared.
                    if (baseEquip == null)
                    {
                        if (DancePlayer.IsCanTakeoffSkinPart(Avatar.ePart))
                        {
                            List<EAvatarParts> listParts = new List<EAvatarParts>();
                            listParts.Add(Avatar.ePart);

                            List<AvatarEquip> listAvatarEquip = new List<AvatarEquip>();
                            m_PlayerControl.ChangePlayerAspect(m_ShopPlayer, listAvatarEquip, listParts, false);
                        }
                        else
                        {
                            m_PlayerControl.UpdatePlayerAttach(m_ShopPlayer, Avatar.ePart, null);
                        }
                    }
                    else
                    {
                        // Otherwise the original item of that part is put back on.
                        ChangeAwartar(baseEquip, false);
                    }

                    DelPayingItem(MallItem);
                }
                else//新装扮
                {
                    SelectedMallItem = MallItem;
                    ChangeAwartar(Avatar, false);
                    // AddPayingItem replaces any pending item of the same part, so trying two tops
                    // in turn leaves only the second one pending.
                    AddPayingItem(MallItem, Avatar);
                }
            }
        }
        else if (MallItem.ItemType == (byte)EMallItemType.Action)
        {
            SelectedMallItem = MallItem;
        }

        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateSelect);
    }

    /// <summary>
    /// Applies a stored DIY look to item id on the preview, one channel at a time for channels 0, 1
    /// and 2. With no stored data, setAvatarEquipDIY is called with 3.
    /// </summary>
    public void ChangeAwartarDIY(int id)
    {
        DIYDataManager data = DIYLogic.Instance.FindDIYDataByID(id);
        if (null == data)
        {
            DIYLogic.setAvatarEquipDIY(ShopPlayer, id, 3);
            return;
        }

        // A changed channel gets its decal texture, and its colour if the colour lookup did not
        // return -1 components. The colour's alpha comes from that channel's brightness. If only
        // the overall brightness changed, just that is applied. Otherwise the channel is passed to
        // setAvatarEquipDIY.
        if (data.bChange[0])
        {
            string texPath = DIYLogic.Instance.GetDiyTexByID(data.TexID[0]);
            Vector4 vColorAlpha = new Vector4(data.fAplha[0], data.fAplha[1], data.fAplha[2], 1);
            ShopPlayer.SetEquipDecal(id, 0,texPath,vColorAlpha);
            
            Color color = new Color(1, 1, 1, 1); //初始Color
            color = DIYLogic.Instance.GetDiyColorByID(data.ColorID[0]);
            // -1 in the colour components marks a colour id with no colour, so only the decal and
            // brightness are applied in that case.
            if (color.b != -1 && color.g != -1 && color.r != -1)
            {
                color.a = data.fBrightness[0];
                ShopPlayer.SetEquipColor(id, 0, color);
            }
			ShopPlayer.SetEquipColorBrightness(id, data.AllColorBrightness);
        }	
        else if(data.bChangeAllColorBrightness)
		{
            ShopPlayer.SetEquipColorBrightness(id, data.AllColorBrightness);
		}
        else
        {
            DIYLogic.setAvatarEquipDIY(ShopPlayer, id, 0);
        }


        // Same steps as channel 0, using index 1 for texture, colour and brightness.
        if (data.bChange[1])
        {
            string texPath = DIYLogic.Instance.GetDiyTexByID(data.TexID[1]);
            Vector4 vColorAlpha = new Vector4(data.fAplha[0], data.fAplha[1], data.fAplha[2], 1);
            ShopPlayer.SetEquipDecal(id, 1,texPath,vColorAlpha);

            Color color = new Color(1, 1, 1, 1); //初始Color
            color = DIYLogic.Instance.GetDiyColorByID(data.ColorID[1]);
            if (color.b != -1 && color.g != -1 && color.r != -1)
            {
                color.a = data.fBrightness[1];
                ShopPlayer.SetEquipColor(id, 1, color);
            }
			ShopPlayer.SetEquipColorBrightness(id, data.AllColorBrightness);
        }
        else if (data.bChangeAllColorBrightness)
        {
            ShopPlayer.SetEquipColorBrightness(id, data.AllColorBrightness);
		}
        else
        {
            DIYLogic.setAvatarEquipDIY(ShopPlayer, id, 1);
        }


        // Same steps as channel 0, using index 2.
        if (data.bChange[2])
        {
            string texPath = DIYLogic.Instance.GetDiyTexByID(data.TexID[2]);
            Vector4 vColorAlpha = new Vector4(data.fAplha[0], data.fAplha[1], data.fAplha[2], 1);
            ShopPlayer.SetEquipDecal(id, 2, texPath, vColorAlpha);

            Color color = new Color(1, 1, 1, 1); //初始Color
            color = DIYLogic.Instance.GetDiyColorByID(data.ColorID[2]);
            if (color.b != -1 && color.g != -1 && color.r != -1)
            {
                color.a = data.fBrightness[2];
                ShopPlayer.SetEquipColor(id, 2, color);
            }
			ShopPlayer.SetEquipColorBrightness(id, data.AllColorBrightness);
        }
        else if(data.bChangeAllColorBrightness)
		{
            ShopPlayer.SetEquipColorBrightness(id, data.AllColorBrightness);	
		}
        else
        {
            DIYLogic.setAvatarEquipDIY(ShopPlayer, id, 2);
        }

    }

    //更换部位初始化数据
    public void ChangeAwartar(BaseAvatar Avatar,bool bCover)
    {
        // Dresses the preview in Avatar, undressing parts that clash with it. Missing preview,
        // player control or loader makes this a no-op.
        if (Avatar == null || null == m_ShopPlayer || null == m_PlayerControl || null == m_ClientDataLoader)
        {
            return;
        }

        List<AvatarEquip> listAvatar = new List<AvatarEquip>();
        List<EAvatarParts> listReset = new List<EAvatarParts>();

        //获取满强化后的Avatar
        AvatarItem item = Bag.Instance.GetEquipItem(Avatar.nId);
        // If the player owns the item, the bag's copy is used so its DIY data shows. Otherwise the
        // plain template id is used.
        AvatarEquip avatarEquip = new AvatarEquip();
        if (item != null)
        {
            avatarEquip.nAvatarID = item.ItemTableID;
            avatarEquip.m_DiyData = item.m_DiyData;
        }
        else
        {
            avatarEquip.nAvatarID = Avatar.nId;
        }

        listAvatar.Add(avatarEquip);

        ClientDataLoader clientDataLore = GlobalScriptInstanceMgr.Instance._DataLoader;
        BaseAvatar preEquipBody = m_ClientDataLoader.GetBaseAvatar(m_ShopPlayer.GetShowAvatar(EAvatarParts.Body).nAvatarID);
        // When the new part needs the initial body back, the pending body item is dropped and the
        // model's initial body is added to the change.
        if (PlayerControl.NeedReplaceInitBody(preEquipBody, Avatar.ePart))
        {
            DelPayingItem(EAvatarParts.Body);
            int nInitBodyId = clientDataLore.GetInitAvatarBodyByModelId(m_ShopPlayer.ModelId);
            AvatarEquip initEquip = new AvatarEquip();
            initEquip.nAvatarID = nInitBodyId;
            listAvatar.Add(initEquip);

        }
        // A skirt over legs that conflict with skirts replaces the legs with the model's initial
        // legs and drops the pending leg item.
        if (Avatar.ePart == EAvatarParts.Skirt)
        {
            BaseAvatar baseLeg = clientDataLore.GetBaseAvatar(m_ShopPlayer.GetShowAvatar(EAvatarParts.Leg).nAvatarID);
            if (baseLeg != null && baseLeg.SkirtConflict != (int)ESkirtConflict.NotHave)
            {
                DelPayingItem(EAvatarParts.Leg);
                int nInitLegId = clientDataLore.GetInitAvatarLegByModelId(m_ShopPlayer.ModelId);
                AvatarEquip initEquip = new AvatarEquip();
                initEquip.nAvatarID = nInitLegId;
                listAvatar.Add(initEquip);
            }

        }
        else if (Avatar.ePart == EAvatarParts.Body || Avatar.ePart == EAvatarParts.Leg)
        {
            // A conflicting body or leg item takes off any worn skirt and drops the pending skirt.
            if (Avatar.SkirtConflict != (int)ESkirtConflict.NotHave)
            {
                int currSkirtId = m_ShopPlayer.GetShowAvatar(EAvatarParts.Skirt).nAvatarID;
                if (currSkirtId != 0)
                {
                    DelPayingItem(EAvatarParts.Skirt);
                    listReset.Add(EAvatarParts.Skirt);
                }
            }
        }

        // A positive return from ChangePlayerAspect turns on the shop's asset loading indicator.
        // The progress is reset to 0 first so the indicator starts from empty.
        int progress = m_PlayerControl.ChangePlayerAspect(m_ShopPlayer, listAvatar, listReset, bCover);
        m_ShopPlayer.LoadAspectProgress = 0f;
        if (progress > 0)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.VisiableLoadAsset(true);
        }

        // The change animation plays after the aspect change starts, whether or not assets still
        // need loading.
        m_ShopPlayer.PlayChangeAvatarAnim(Avatar);
    }

    /// <summary>
    /// Only avatar items are queued. The first pending entry of the same part is removed before the
    /// new one is appended.
    /// </summary>
    private void AddPayingItem(MallItem MallItem, BaseAvatar AvatarBase)
    {
        if (MallItem == null || AvatarBase == null || MallItem.ItemType != (byte)EMallItemType.Avatar || m_lstPayingAvatar == null)
        {
            return;
        }

        for (int i = 0; i < m_lstPayingAvatar.Count; ++i)
        {
            if (m_lstPayingAvatar[i] == null)
            {
                continue;
            }
            BaseAvatar Avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(m_lstPayingAvatar[i].ItemId);
            if (Avatar == null)
            {
                continue;
            }
            if (Avatar.ePart == AvatarBase.ePart)
            {
                m_lstPayingAvatar.RemoveAt(i);
                break;
            }
        }

        m_lstPayingAvatar.Add(MallItem);
    }

    private void ClearPayingItem()
    {
        if (m_lstPayingAvatar == null)
        {
            return;
        }
        m_lstPayingAvatar.Clear();
    }

    public int PayingAvatarListCount
    {
        get
        {
            if (m_lstPayingAvatar == null)
            {
                return 0;
            }

            return m_lstPayingAvatar.Count;
        }
    }
    /// <summary>
    /// Removes the first pending item of the part and stops there. Because AddPayingItem keeps one
    /// item per part, that is the only one.
    /// </summary>
    private void DelPayingItem(EAvatarParts ePart)
    {
        if (m_lstPayingAvatar == null)
        {
            return;
        }
        for (int i = 0; i < m_lstPayingAvatar.Count; ++i)
        {
            MallItem MallItem = m_lstPayingAvatar[i];
            if (MallItem == null)
            {
                continue;
            }
            BaseAvatar Avatar = m_ClientDataLoader.GetBaseAvatar(MallItem.ItemId);
            if (Avatar == null)
            {
                continue;
            }
            
            if (Avatar.ePart == ePart)
            {
                m_lstPayingAvatar.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Removes by reference; an item that is not pending leaves the list unchanged.
    /// </summary>
    private void DelPayingItem(MallItem MallItem)
    {
        if (MallItem == null || m_lstPayingAvatar == null)
        {
            return;
        }
        m_lstPayingAvatar.Remove(MallItem);
    }

    /// <summary>
    /// When the box is confirmed and an item is selected, sends a single-item buy for the forever
    /// duration.
    /// </summary>
    private void MsgBoxCallback(bool bOK, object obj)
    {
        if (bOK && SelectedMallItem != null)
        {
            CSBuySingleItemMsg single = new CSBuySingleItemMsg();
            single.ValidTimeType = (byte)EShopBuyTime.Forever;
            single.ItemId = SelectedMallItem.ItemId;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(single);
        }
    }

    /// <summary>
    /// With an empty cart, a tip worded for the current usage is shown for 1.5 seconds instead of
    /// the menu. Usages other than Donate and Wishing keep the shopping wording.
    /// </summary>
    public void OpenShoppingCart()
    {
        if (ShoppingCart.Instance.ShoppingCartCount <= 0)
        {
            MESSAGE_ID msgId = MESSAGE_ID.SHOPPINGCART_NO_SHOP;
            if (shopUsage == EShopUsage.Shopping)
            {
                msgId = MESSAGE_ID.SHOPPINGCART_NO_SHOP;
            }
            else if (shopUsage == EShopUsage.Donate)
            {
                msgId = MESSAGE_ID.SHOPPINGCART_NO_DONATE;
            }
            else if(shopUsage == EShopUsage.Wishing)
            {
                msgId = MESSAGE_ID.SHOPPINGCART_NO_WISH;
            }
            MessageBox.Instance.CreateTipIdBox(msgId, 1.5f);
            return;
        }
        ShoppingCart.Instance.OpenMenu();
    }

    /// <summary>
    /// Passes the live pending list, not a copy, to the cart's one-key buy menu.
    /// </summary>
    public void OneKeyBuy()
    {
        if (m_lstPayingAvatar.Count <= 0)
        {
            return;
        }
        ShoppingCart.Instance.OpenMenuWithOneKeyBuy(m_lstPayingAvatar);
    }

    /// <summary>
    /// Rebuilds the preview from the original outfit and drops every pending item and the
    /// selection.
    /// </summary>
    public void ResetPlayer()
    {
        CreatePlayer(MallSex);
        ClearPayingItem();
        SelectedMallItem = null;
        m_bShowDetail = false;
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateSelect);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateSex);
    }

    /// <summary>
    /// The caches are kept per sex, so the other sex's pages come from their own cache or from a
    /// new request.
    /// </summary>
    public void ChangeSex()
    {
        if (MallSex == 0)
        {
            MallSex = 1;
        }
        else
        {
            MallSex = 0;
        }
        ResetPlayer();
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateSex);

        // Set after ResetPlayer so that the next grid refresh fully reinitialises for the other
        // sex.
        m_lLastKey = -1;
		
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.ReturnFormLv2(0);
	    }
		
        SelectLv2(0);
    }

    /// <summary>
    /// Fills the third-level tabs for clothing and accessories. Other second-level categories get
    /// an empty list.
    /// </summary>
    public static void SetLv3(int lv2, List<EThirdCategory> lstLv3)
    {
        if (null == lstLv3)
        {
            return;
        }

        lstLv3.Clear();
        switch ((ESecondCategory)lv2)
        {
            case ESecondCategory.CLOTHING:
                lstLv3.Add(EThirdCategory.UI_Cloth_Hair);
                lstLv3.Add(EThirdCategory.UI_Cloth_Up);
                lstLv3.Add(EThirdCategory.UI_Cloth_Down);
                lstLv3.Add(EThirdCategory.UI_Cloth_Shoes);
                break;
            case ESecondCategory.ACCESSORY:
                lstLv3.Add(EThirdCategory.UI_Accessory_Cosmetics);
                lstLv3.Add(EThirdCategory.UI_Accessory_Back);
                lstLv3.Add(EThirdCategory.UI_Accessory_Hand);
                lstLv3.Add(EThirdCategory.UI_Accessory_Other);
                break;
            case ESecondCategory.PROP:
                break;
            case ESecondCategory.NEW:
                break;
            case ESecondCategory.VIP:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The score mall, first-level 3, is refused with a tip while its system switch is off.
    /// Changing the first-level tab returns the UI from the second level before SelectLv2(0)
    /// requests the first pages.
    /// </summary>
    public void SelectLv1(int lv1)
    {
        if (!ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.SocreMall) && lv1 == (int)EFirstCategory.Score)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_Not_Open,2f);
            return;
        }

        if (lv1 != m_nLv1Type)
        {
            //由第三级跳转到第一级的时候
            if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.ReturnFormLv2(0);
            }
        }
        m_nLv1Type = lv1;
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateScoreMall);
        SelectLv2(0);
    }

    /// <summary>
    /// Rebuilds the third-level tabs and then selects the first one, which triggers the request.
    /// </summary>
    public void SelectLv2(int lv2)
    {
        m_nLv2Type = lv2;
        SetLv3(m_nLv2Type, m_lstLv3);
        SelectLv3(0);
    }

    public void SelectLv3(int lv3)
    {
        m_nLv3Type = lv3;
        UpdateSelect();
    }

    /// <summary>
    /// Keeps the categories and only changes the sort, which is part of the key, so each sort has
    /// its own cache.
    /// </summary>
    public void SelectSortType(int nType)
    {
        m_nSortType = nType;
        UpdateSelect();
    }
    /// <summary>
    /// Each selection change refreshes the three tab rows, hides the style view and enables the use
    /// button before requesting pages 0 through 4 around the current small page.
    /// </summary>
    private void UpdateSelect()
    {
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateLv1);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateLv2);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateLv3);
        EventMgr.Instance.FireEvent(EEventType.Mall_ShowStyle, false);
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateUseBtn, true);

        long lKey = MakeKey((byte)m_nLv1Type, (byte)m_nLv2Type, (byte)m_nLv3Type,(byte)m_nSortType);
		SendReqSmallPage(lKey, m_nShowSmallPage, 0, 4);
    }

    /// <summary>
    /// Places the four bytes in the top of a long. On a little-endian platform, (1,2,3,4) gives
    /// 0x0102030400000000. The low four bytes are always 0, so each four-byte choice has its own
    /// key.
    /// </summary>
    public static long MakeKey(byte param1, byte param2, byte param3, byte param4)
    {
        byte[] btData = new byte[8];
        btData[0] = param1;
        btData[1] = param2;
        btData[2] = param3;
        btData[3] = param4;
		// After reversal the array is four zero bytes followed by param4, param3, param2, param1,
		// which ToInt64 reads with param1 as the most significant byte.
		System.Array.Reverse(btData);
		long lKey = System.BitConverter.ToInt64(btData, 0);
        return lKey;
    }

    /// <summary>
    /// State bit n is tested as mask 1 &lt;&lt; n. For state 2, the mask is 4; a State of 6 (binary
    /// 110) gives true.
    /// </summary>
    public static bool GetMallItemState(MallItem Item, MallItemState eStateType)
    {
        int bit = (1 << (int)eStateType);
        if ((Item.State & bit) == bit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reports whether a page index still needs to be requested.
    /// </summary>
    private bool IsNeedSend(int nIndex)
    {
        List<MallSmallPageData> lstCachePage = MallSmallPageList;
        if (lstCachePage == null)
        {
            // With no list for the key yet, every index needs sending, so the first query for a
            // selection is always sent.
            return true;
        }

        if (nIndex < 0 || nIndex >= lstCachePage.Count)
        {
            // Indexes outside the known page range and null entries never trigger a request.
            return false;
        }

        if (lstCachePage[nIndex] == null)
        {
            return false;
        }

        return !lstCachePage[nIndex].IsRecved;
    }

    /// <summary>
    /// Records the page, tells the UI, and requests the five pages centred on it. For page 7, the
    /// range is 5 through 9, before it is narrowed.
    /// </summary>
    public void Moved2SmallPage(int nSmallPage)
    {
        m_nShowSmallPage = nSmallPage;

        EventMgr.Instance.FireEvent(EEventType.Mall_UpdatePageInfo, nSmallPage);

        long lKey = MakeKey((byte)m_nLv1Type, (byte)m_nLv2Type, (byte)m_nLv3Type,(byte)m_nSortType);
        SendReqSmallPage(lKey, m_nShowSmallPage, nSmallPage - 2, nSmallPage + 2);
    }

    public void SendMallVersion()
    {
        CSQueryMallVersionMsg msg = new CSQueryMallVersionMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Any version different from the stored one clears both sexes' pages and page totals and the
    /// cart's item cache. The first reply always differs from -1, while the caches are still empty.
    /// </summary>
    public void RecvMallVersion(SCMallVersionMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        if (m_sVersion != msg.Version)
        {
            m_dicCacheMale.Clear();
            m_dicCacheFemale.Clear();
            m_dicSmallPageFemale.Clear();
            m_dicSmallPageMale.Clear();
            ShoppingCart.Instance.ClearMallItemCache();
        }

        m_sVersion = msg.Version;
        EventMgr.Instance.FireEvent(EEventType.Shop_RecvVersion);
    }

    /*打开的时候默认的跑跳的道具页面信息*/
    public void SendAthlePropSmallPageData(int nCurrPage)
    {
        //2级-道具,3级-跑跳
        m_nLv1Type = 0;
        // Overwrites the current selection with first-level 0, second-level prop, athletics and
        // automatic sort, so later cache reads and grid events use the athletics key.
        m_nLv2Type = (int)ESecondCategory.PROP;
        m_nLv3Type = (int)EThirdCategory.UI_Athlices_Prop;
        m_nSortType = (int)EShopSort.Default;
        long lKey = MakeKey((byte)m_nLv1Type, (byte)m_nLv2Type, (byte)m_nLv3Type, (byte)m_nSortType);
        SendReqSmallPage(lKey, nCurrPage, 0, 4);
    }
	
    /// <summary>
    /// 发送小页请求
    /// </summary>
    private void SendReqSmallPage(long lKey, int nCurrPage, int nMin, int nMax)
    {
        //判断是否需要发送
        bool bSend = false;
        // Scans the five pages around nCurrPage. One unrequested page is enough to send a request.
        for (int i = nCurrPage - 2; i <= nCurrPage + 2; ++i)
        {
            if (IsNeedSend(i))
            {
                bSend = true;
                break;
            }
        }
        // When everything near the page is cached, the grid is refreshed from cache. It is fully
        // reinitialised only when the key differs from the last one shown.
        if (!bSend)
        {
            if (m_lLastKey != lKey)
            {
                EventMgr.Instance.FireEvent(EEventType.Mall_InitGrid);
                SelectedMallItem = null;
                m_bShowDetail = false;
                m_lLastKey = lKey;
            }

            EventMgr.Instance.FireEvent(EEventType.Mall_UpdateGrid, nCurrPage);
            return;
        }

        //已经发送过的,不再发送
        List<MallSmallPageData> lstCachePage = MallSmallPageList;
        if (lstCachePage != null)
        {
            // Moves nMin forward to the first page within five steps that is not yet requested. If
            // none is found, nMin stays unchanged.
            for (int i = nMin; i < nMin + SMALL_PAGE_IN_CACHE && i < lstCachePage.Count; ++i)
            {
                if (i < 0 || null == lstCachePage[i])
                {
                    continue;
                }
                if (!lstCachePage[i].IsRecved)
                {
                    nMin = i;
                    break;
                }
            }

            // Moves nMax back to the last unrequested page within five steps. Index 0 is never
            // chosen by this loop.
            for (int i = nMax; i > nMax - SMALL_PAGE_IN_CACHE && i > 0; --i)
            {
                if (i >= lstCachePage.Count || null == lstCachePage[i])
                {
                    continue;
                }
                if (!lstCachePage[i].IsRecved)
                {
                    nMax = i;
                    break;
                }
            }
        }

        // The two bounds can cross after narrowing, so they are swapped and the lower one is
        // clamped to 0.
        if (nMin > nMax)
        {
            CommonHeader.Swap(ref nMin, ref nMax);
        }
        if (nMin < 0)
        {
            nMin = 0;
        }

        //标记一下，表示发送过了
        if (lstCachePage != null)
        {
            // IsRecved is set on request, not only on reply, so scrolling back and forth does not
            // ask for the same pages twice.
            for (int i = nMin; i <= nMax; ++i)
            {
                if (i < 0 || i >= lstCachePage.Count)
                {
                    continue;
                }
                if (null == lstCachePage[i])
                {
                    continue;
                }
                lstCachePage[i].IsRecved = true;
            }
        }
        

        CSQueryMallMsg req = new CSQueryMallMsg();

        // Prop pages other than athletics are always requested as the all-props tab with automatic
        // sort, and these values are also written back to the selection fields.
        if (m_nLv2Type == (int)ESecondCategory.PROP)
        {
            if (m_nLv3Type != (int)EThirdCategory.UI_Athlices_Prop)
            {
                m_nLv3Type = (int)EThirdCategory.UI_ALL;
                m_nSortType = (int)EShopSort.Default;
            }
        }

        req.FirstCategory = (byte)m_nLv1Type;
        req.SecondCategory = (byte)m_nLv2Type;
        req.ThirdCategory = (byte)m_nLv3Type;
        req.SortType = (byte)m_nSortType;
        req.Sex = (byte)MallSex;
        // Converts pages to items. First open with no cache sends start 0 and size 30. For
        // Moved2SmallPage(7) with pages 5 and 6 already received, it sends start 42 and size 18.
        req.StartIndex = nMin * COUNT_PER_SMALL_PAGE;
        req.Size = (nMax - nMin + 1) * COUNT_PER_SMALL_PAGE;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(req);
    }

    /// <summary>
    /// Files a page reply under the key built from the reply's own categories and sex, which may
    /// differ from the current selection. It then refreshes the grid and records the key as shown.
    /// </summary>
    public void RecvMallItemInfo(SCMallItemsInfoMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        if (msg.Items == null)
        {
            msg.Items = new List<MallItem>();
        }

        // The page count comes from CommonHeader.CalcShowPage on the server's total item count.
        int nTotalPage = CommonHeader.CalcShowPage(msg.TotalSize, COUNT_PER_SMALL_PAGE);
        //缓存
        Dictionary<long, List<MallSmallPageData>> dicCacheCurr = null;
        Dictionary<long, int> dicSmallPageCurr = null;
        if (msg.Sex == 0)
        {
            dicCacheCurr = m_dicCacheMale;
            dicSmallPageCurr = m_dicSmallPageMale;
        }
        else
        {
            dicCacheCurr = m_dicCacheFemale;
            dicSmallPageCurr = m_dicSmallPageFemale;
        }

        if (dicCacheCurr == null || dicSmallPageCurr == null)
        {
            return;
        }

        long lKey = MakeKey(msg.FirstCategory,msg.SecondCategory, msg.ThirdCategory, msg.SortType);
        List<MallSmallPageData> lstCachePage = null;
        // The first reply for a key records its page total and creates that many empty pages.
        // Later replies reuse the list.
        if (!dicSmallPageCurr.ContainsKey(lKey))
        {
            dicSmallPageCurr.Add(lKey, nTotalPage);
            lstCachePage = new List<MallSmallPageData>();
            for (int i = 0; i < nTotalPage; i++)
            {
                MallSmallPageData spPageData = new MallSmallPageData();
                lstCachePage.Add(spPageData);
            }
            dicCacheCurr.Add(lKey, lstCachePage);
        }
        else
        {
            lstCachePage = dicCacheCurr[lKey];
        }

        //表示Asset被更新,需要重新下载asset
        if (dicSmallPageCurr[lKey] != nTotalPage)
        {
            // A total that differs from the recorded one re-queries the version, and this reply is
            // dropped without being cached.
            SendMallVersion();
            return;
        }

        // The offset is turned back into a page index; start 42 is page 7.
        int nCurrStart = msg.StartIndex / COUNT_PER_SMALL_PAGE;
        int nPage = CommonHeader.CalcShowPage(msg.Items.Count, COUNT_PER_SMALL_PAGE);
        for (int i = 0; i < nPage && i < lstCachePage.Count; ++i)
        {
            int nIndex = nCurrStart + i;
            if (lstCachePage[nIndex] == null)
            {
                continue;
            }
            lstCachePage[nIndex].MallItemList.Clear();
            // Page i of the reply takes items i*6 through i*6+5. With start 42, page 7 gets items
            // 0 to 5 and page 8 gets items 6 to 11.
            for (int j = i * COUNT_PER_SMALL_PAGE; j < (i + 1) * COUNT_PER_SMALL_PAGE && j < msg.Items.Count; ++j)
            {
                lstCachePage[nIndex].MallItemList.Add(msg.Items[j]);
                // Every received item is also registered with the shopping cart.
                ShoppingCart.Instance.AddMallItem(msg.Items[j]);
            }
            lstCachePage[nIndex].IsRecved = true;
        }

        //更新grid
        if (m_lLastKey != lKey)
        {
            // A new key resets the grid, the selection and the detail view. Further pages for the
            // same key only update the grid.
            EventMgr.Instance.FireEvent(EEventType.Mall_InitGrid);
            SelectedMallItem = null;
            m_bShowDetail = false;
        }

        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateGrid, m_nShowSmallPage);

        // The key is passed so the scroll area can tell which selection was refreshed.
        EventMgr.Instance.FireEvent(EEventType.Mall_RecvData, lKey);//刷新滚动区域 

        m_lLastKey = lKey;
    }

    public void SendPutOnVipAvatar()
    {
        if (!GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsDiamondMemberRight(EDiamondMemberRight.Wardrobe))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.NOT_VIP_USE, 1.5f);
            return;
        }

        if (SelectedMallItem == null)
        {
            return;
        }
    }

    /// <summary>
    /// After the server confirms a VIP item, the part's normal equipment goes back to the bag and
    /// the VIP item is recorded for that part. The preview is then dressed in it.
    /// </summary>
    public void RecvPutOnVipAvatarScuess(SCPutOnSuccessMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        BaseAvatar BaseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(msg.ItemId);
        if (BaseAvatar == null)
        {
            return;
        }

        EAvatarParts ePart = BaseAvatar.ePart;

        // Bag.DelEquip and AddAvatar together move the worn item of that part back into the bag.
        AvatarItem item = Bag.Instance.GetPlayerEquip(ePart);
        if (item != null)
        {
            Bag.Instance.DelEquip(item.ID);
            Bag.Instance.AddAvatar(item);
        }
        Bag.Instance.SetVipAvatarByPart(ePart, msg.ItemId);
        //更改服装数据

        ChangeAwartar(BaseAvatar, false);
    }

    /// <summary>
    /// Compares the selected item's forever price with the player's score, and a tip for one second
    /// ends the call when the score is short.
    /// </summary>
    public void ExchangeScore()
    {
        if (SelectedMallItem == null)
        {
            return;
        }

        if (SelectedMallItem.GetPrice(EShopBuyTime.Forever) >
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Score)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_NOT_ENOUGH,1f);
            return;
        }

        // With ScoreExchangeMgr.bDebug set, the exchange window opens directly and the bind-mail
        // check is skipped.
        if (ScoreExchangeMgr.bDebug)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(
               GUIDefines.UI_ASSET_ID.Score_Mall_Exchange, GUIBase.EUIShowType.Child);

            return;
        }


        // Without a bound mail, the bind window opens with a tip. Otherwise the exchange window
        // opens.
        if (string.IsNullOrEmpty(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ScoreBindMail))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_FirstBindMail, 1f);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(
                GUIDefines.UI_ASSET_ID.Score_Mall_BindMail, GUIBase.EUIShowType.Child);
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(
               GUIDefines.UI_ASSET_ID.Score_Mall_Exchange, GUIBase.EUIShowType.Child);
        }
    }
    #endregion
}
