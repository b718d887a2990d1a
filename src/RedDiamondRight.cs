/*
 * A singleton that keeps the VIP wardrobe list in 30-item blocks fetched from the server and lets
 * a player model try items on. Pages of 5 map onto blocks: SendRedDiamondWardrobe queries a block
 * that has not been fetched yet, or fires grid events if it has been. RecvRedWardrobe and
 * RecvRedWardrobeVersion fill and invalidate the block list, keyed by the server's version and
 * total size. OnClickSlot and ChangeAwartar swap the clicked item onto m_DiamondPlayer, or revert
 * it on a second click, while resolving body and skirt conflicts.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;

public class RedDiamondRight
{
    //当前页索引
    int m_nCurrPage = 0;

    //当前 版本号
    short m_sVersion = 0;

    //当前 总数
    int m_nTotalSize = 0;

    /// <summary>
    /// Block size in items, for both the server query and the cache.
    /// </summary>
    const int DEFAULT_SIZE = 30;

    //data saver
    List<RedDiamondWardrobeItemCache> m_lstCache = new List<RedDiamondWardrobeItemCache>();


    /// <summary>
    /// Makes sure the init-grid events fire before the first update from SendRedDiamondWardrobe.
    /// </summary>
    bool m_bInitGrid = false;

    //---------状态记录-------------------------

    //当前选择的 Item
    RedDiamondWardtobeItem m_SelectItem;

    //试衣模特
    DancePlayer m_DiamondPlayer = null;


    public class RedDiamondWardtobeItem
    {
        ZenmeTec.MallItem m_MallItem = null;
        public RedDiamondWardtobeItem()
        { }

        public ZenmeTec.MallItem Item
        {
            get { return m_MallItem; }
            set { m_MallItem = value; }
        }
    }

    /// <summary>
    /// One 30-item block of the list, with its request state.
    /// </summary>
    public class RedDiamondWardrobeItemCache
    {
        /// <summary>
        /// none means not yet requested, send means a query is pending, and recv means items have
        /// been filled in.
        /// </summary>
        public enum EState
        { 
            send,
            recv,
            none
        }

        List<RedDiamondWardtobeItem> m_lstItem = new List<RedDiamondWardtobeItem>();

        EState m_bState = EState.none;

        public RedDiamondWardrobeItemCache()
        {}

        public EState NetState
        {
            get { return m_bState; }
            set { m_bState = value; }
        }

        public List<RedDiamondWardtobeItem> ItemList
        {
            get { return m_lstItem; }
        }
    }



    public RedDiamondRight()
    { }

    //-------------------------------------------------
    static readonly RedDiamondRight s_Instance = new RedDiamondRight();
    public static RedDiamondRight Instance
    {
        get { return s_Instance; }
    }
    //--------------public 函数-------------------------------
    public void Init()
    {
        // The try-on model is the player's currently controlled character, so try-ons change that
        // character's shown avatar.
        m_DiamondPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        if (null != m_DiamondPlayer)
        {
            m_DiamondPlayer.PlayNormalIdle();
            m_DiamondPlayer.CanFlyUp = true;
        }

        m_bInitGrid = false;

        m_nCurrPage = 0;

        m_SelectItem = null;
        SendWardrobeVersion();
        // Requests block 0 if it is not cached; otherwise this just fires the grid events for page
        // 0.
        SendRedDiamondWardrobe(0, 5);
    }

    public void Reset()
    {
        // The cached blocks and version survive a Reset, so reopening can reuse them.
        m_bInitGrid = false;

        m_nCurrPage = 0;

        m_SelectItem = null;

        m_DiamondPlayer = null;
    }

    //翻页
    public void Moved(int nIndex)
    {
        m_nCurrPage = nIndex;

        SendRedDiamondWardrobe(nIndex, 5);
    }

    public int GetCurrPage()
    {
        return m_nCurrPage;
    }

    RedDiamondWardrobeItemCache GetRedWardrobeCache(int nIndex)
    {
        // Returns null for an index outside the list, including an empty list before any reply,
        // which makes callers treat the block as unfetched.
        if (null == m_lstCache || nIndex < 0 || nIndex >= m_lstCache.Count)
        {
            return null;
        }

        return m_lstCache[nIndex];
    }

    //取得列表
    public List<RedDiamondWardtobeItem> GetItems(int nPage, int PageSize)
    {
        List<RedDiamondWardtobeItem> lstItem = new List<RedDiamondWardtobeItem>();

        // For example, nPage 7 with PageSize 5 gives item 35, block 35/30 = 1, start 35%30 = 5, so
        // items 5–9 of block 1 are returned.
        int nSmallPageIndex = (nPage * PageSize);

        int index = nSmallPageIndex / DEFAULT_SIZE;

        int start = nSmallPageIndex % DEFAULT_SIZE;

        RedDiamondWardrobeItemCache cache = GetRedWardrobeCache(index);
        if (null != cache && cache.ItemList != null)
        {
            // Only one block is read. Pages of 5 divide 30 evenly, so with that size a page never
            // crosses into the next block.
            for (int i = start; i < cache.ItemList.Count && i < (PageSize + start); i++)
            {
                lstItem.Add(cache.ItemList[i]);
            }
        }

        return lstItem;
    }

    //---------------获得总页数------------------------
    public int MaxPage
    {
        get
        {
            // Page count for 5-item pages, as computed by CommonHeader.CalcShowPage.
            return CommonHeader.CalcShowPage(m_nTotalSize, 5);
        }
    }

    public int GetTotalSize()
    {
        return m_nTotalSize;
    }

    //---------------------衣柜统一发包------------------
    public void SendRedDiamondWardrobe(int nSmallPage, int nSize)
    {
        bool needSend = false;

        // Evaluated left to right, so page 7 of size 5 gives 35/30 = 1 and block 1 is requested.
        int index = nSmallPage * nSize / DEFAULT_SIZE;

        RedDiamondWardrobeItemCache cache = GetRedWardrobeCache(index);
        // A pending (send) block is not queried again.
        if (cache == null || cache.NetState == RedDiamondWardrobeItemCache.EState.none)
        {
            needSend = true;
        }

        if (needSend)
        {
            // 发送初始化包
            CSQueryVipAlmirahMsg msgQueryList = new CSQueryVipAlmirahMsg();
            // Always queries the whole block, for example StartIndex 30 and Size 30 for block 1.
            msgQueryList.StartIndex = index * DEFAULT_SIZE;
            msgQueryList.Size = DEFAULT_SIZE;

            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msgQueryList);
            // The state can only be marked when the block exists. Before the first reply builds
            // the list, every call sends a query.
            if (null != cache)
            {
                cache.NetState = RedDiamondWardrobeItemCache.EState.send;
            }

        }
        else
        {
            // A cached block is shown at once, firing both grid-init events once per Init/Reset
            // cycle.
            if (!m_bInitGrid)
            {
                EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_INITGRID, null);
                EventMgr.Instance.FireEvent(EEventType.Wardrobe_InitGrid, 0);
                m_bInitGrid = true;
            }

            EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateGrid, nSmallPage);
            EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_UPDATE, nSmallPage);
        }
    }

    //服务器消息响应处理
    public void RecvRedWardrobe(SCVipAlmirahListMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // A new version empties the cache and zeroes the total. A nonzero TotalSize then always
        // enters the rebuild branch below.
        if (m_sVersion != msg.Version)
        {
            m_sVersion = msg.Version;
            m_lstCache.Clear();
            m_nTotalSize = 0;
        }

        //如果总数发生变化,需要重新通知一次
        if (m_nTotalSize != msg.TotalSize)
        {
            // Re-queries the version whenever the total changes.
            SendWardrobeVersion();

            m_nTotalSize = msg.TotalSize;
            m_lstCache.Clear();

            // One empty block per 30 items, as counted by CalcShowPage; each block starts as none.
            int nMaxPage = CommonHeader.CalcShowPage(msg.TotalSize, 30);

            for (int i = 0; i < nMaxPage; i++)
            {
                RedDiamondWardrobeItemCache cache = new RedDiamondWardrobeItemCache();
                m_lstCache.Add(cache);
            }


            // The grid is rebuilt for the new item count before this reply's block is filled.
            EventMgr.Instance.FireEvent(EEventType.Wardrobe_InitGrid, 0);
            EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_INITGRID, null);
            m_bInitGrid = true;
        }

        // Uses integer division, so a reply starting at item 60 fills block 2.
        int nIndex = msg.StartIndex / DEFAULT_SIZE;

        if (null == msg.Items)
        {
            return;
        }

        // Replies for blocks past the rebuilt list are dropped, for example after a version change
        // with a total of 0.
        if (nIndex < 0 || nIndex >= m_lstCache.Count)
        {
            return;
        }

        RedDiamondWardrobeItemCache item = m_lstCache[nIndex];
        item.ItemList.Clear();
        for (int i = 0; i < msg.Items.Count; i++)
        {
            // The state is set inside the loop, so an empty item list clears the block but leaves
            // its state unchanged.
            item.NetState = RedDiamondWardrobeItemCache.EState.recv;

            RedDiamondWardtobeItem temp = new RedDiamondWardtobeItem();
            temp.Item = msg.Items[i];

            item.ItemList.Add(temp);
        }

        // The two listeners are refreshed with different page sources, Wardrobe's current small
        // page and this class's m_nCurrPage.
        EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateGrid, Wardrobe.Instance.CurrShowSmallPage);
        EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_UPDATE, m_nCurrPage);

    }

    //向服务器查询版本信息
    void SendWardrobeVersion()
    {
        CSQueryVipAlmirahVersionMsg versionmsg = new CSQueryVipAlmirahVersionMsg();

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(versionmsg);
    }

    //服务器相应版本信息
    public void RecvRedWardrobeVersion(SCVipAlmirahVersionMsg msg)
    {
        if (msg == null)
        {
            return;
        }

        // Dropping the blocks and the total makes the next list reply rebuild the grid. Later page
        // requests also refetch, because lookups now return null.
        if (m_sVersion != msg.Version)
        {
            m_lstCache.Clear();
            m_nTotalSize = 0;
        }
        m_sVersion = msg.Version;
    }

    //----------------------点击处理--------------------------
    public void OnClickSlot(RedDiamondWardtobeItem redItem)
    {
        if (null == redItem || null == redItem.Item || null == m_DiamondPlayer)
        {
            return;
        }

        // Compares references, so only a second click on the same item object counts as a repeat.
        bool bSameSelect = false;
        if (m_SelectItem == redItem)
        {
            bSameSelect = true;
        }

        // Recorded before the avatar lookup, so an item without avatar data still becomes the
        // selection and fires no event.
        m_SelectItem = redItem;

        // 在此设置 玩家身上的装备
        BaseAvatar itemAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(redItem.Item.ItemId);
        if (null == itemAvatar)
        {
            return;
        }

        //如果选的相同的 ，则取消选择
        if (bSameSelect)
        {
            // A repeat click deselects, and the event below then carries null.
            m_SelectItem = null;

            AvatarItem avataritem = Bag.Instance.GetDefaultAvatarByType(itemAvatar.ePart);
            BaseAvatar defaultAvatar = null;
            if (avataritem != null)
            {
                defaultAvatar = avataritem.AvatarBase;
            }

            // Without a default from the bag, the part is removed. Skirt, necklace and head go
            // through the aspect's remove list, and other parts are detached.
            if (null == defaultAvatar)
            {
                if (itemAvatar.ePart == EAvatarParts.Skirt ||
                      itemAvatar.ePart == EAvatarParts.Necklace ||
                      itemAvatar.ePart == EAvatarParts.Head)
                {
                    List<EAvatarParts> needRemove = new List<EAvatarParts>();
                    needRemove.Add(itemAvatar.ePart);

                    List<AvatarEquip> defaultAvatarList = new List<AvatarEquip>();

                    GlobalScriptInstanceMgr.Instance._PlayerControl.ChangePlayerAspect(m_DiamondPlayer, defaultAvatarList, needRemove, false);
                }
                else
                {
                    GlobalScriptInstanceMgr.Instance._PlayerControl.UpdatePlayerAttach(m_DiamondPlayer, itemAvatar.ePart, null);
                }
                
            }
            else
            {
                // Puts back the bag's default avatar for that part.
                ChangeAwartar(defaultAvatar, false);
            }

            
        }
        else
        {
            ChangeAwartar(itemAvatar, false);
        }


        // Fires on both select and deselect, but not on the early returns above.
        EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_SELECT, this.m_SelectItem);
    }

    void ChangeAwartar(BaseAvatar Avatar, bool bCover)
    {
        if (null == Avatar || null == m_DiamondPlayer)
            return;

        List<AvatarEquip> equipList = new List<AvatarEquip>();
        List<EAvatarParts> removeList = new List<EAvatarParts>();

        // If the player owns this avatar, its table id and DIY data are used; otherwise the plain
        // avatar id is used.
        AvatarItem equipitem = Bag.Instance.GetEquipItem(Avatar.nId);

        AvatarEquip defaultAvatar = new AvatarEquip();
                                          
        if (equipitem != null)
        {
            defaultAvatar.nAvatarID = equipitem.ItemTableID;

            defaultAvatar.m_DiyData = equipitem.m_DiyData;
        }
        else
        {
            defaultAvatar.nAvatarID = Avatar.nId;
        }

        equipList.Add(defaultAvatar);

        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        BaseAvatar bodyAvatar = dataLoader.GetBaseAvatar(m_DiamondPlayer.GetShowAvatar(EAvatarParts.Body).nAvatarID);
        // Some body avatars must fall back to the model's initial body when this part is worn, so
        // that body is added to the same change.
        if (PlayerControl.NeedReplaceInitBody(bodyAvatar, Avatar.ePart))
        {
            int defaultId = dataLoader.GetInitAvatarBodyByModelId(m_DiamondPlayer.ModelId);
            AvatarEquip avatarEquip = new AvatarEquip();
            avatarEquip.nAvatarID = defaultId;
            equipList.Add(avatarEquip);
        }

        // A skirt replaces a conflicting leg avatar with the model's initial leg.
        if (Avatar.ePart == EAvatarParts.Skirt)
        {
            BaseAvatar legAvatar = dataLoader.GetBaseAvatar(m_DiamondPlayer.GetShowAvatar(EAvatarParts.Leg).nAvatarID);
            if (legAvatar != null && legAvatar.SkirtConflict != (int)ESkirtConflict.None)
            {
                int defaultId = dataLoader.GetInitAvatarLegByModelId(m_DiamondPlayer.ModelId);
                AvatarEquip avatarEquip = new AvatarEquip();
                avatarEquip.nAvatarID = defaultId;
                equipList.Add(avatarEquip);
            }
        }
        else if (Avatar.ePart == EAvatarParts.Body || Avatar.ePart == EAvatarParts.Leg)
        {
            // A body or leg that conflicts with skirts takes off the shown skirt, if one is worn
            // (id 0 means none).
            if (Avatar.SkirtConflict != (int)ESkirtConflict.None)
            {
                int nSkrit = m_DiamondPlayer.GetShowAvatar(EAvatarParts.Skirt).nAvatarID;
                if (nSkrit != 0)
                {
                    removeList.Add(EAvatarParts.Skirt);
                }
            }
        }

        // The returned size decides whether the loading indicator is shown. Progress is reset
        // either way.
        int size = GlobalScriptInstanceMgr.Instance._PlayerControl.ChangePlayerAspect(m_DiamondPlayer, equipList, removeList, bCover);

        m_DiamondPlayer.LoadAspectProgress = 0f;

        if (size > 0)
        {
            EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_VISIABLE_LOADING, true);
        }

        m_DiamondPlayer.PlayChangeAvatarAnim(Avatar);
    }


    /// <summary>
    /// Matches the page size of 5 written as a literal in Init, Moved and MaxPage.
    /// </summary>
    public const int RIGHT_CLOTH_SIZE = 5;

}
