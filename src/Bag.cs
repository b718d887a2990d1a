/*
 * Client-side, single-instance inventory for the local player. It holds prop stacks, unworn avatar
 * items, one worn avatar item per body part, VIP avatar slots, currency balances and bag cell
 * limits. Server messages and Add/Del calls keep these collections in sync, and lookups search
 * them by instance ID or by table ID. Using an item is a two-phase chain: a pre-use function
 * sequence runs before CSUseItemMsg is sent, and a result sequence runs when the server reply
 * arrives. Each phase keeps its own step index, and -1 means finished. The class also builds
 * default solo dance step lists from config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class Bag
{
    /// <summary>
    /// Created by the static initializer the first time the class is touched, so the constructor's
    /// scene lookup for the data loader runs at that moment and only once.
    /// </summary>
    private static readonly Bag s_Instance = new Bag();
    public static Bag Instance { get { return s_Instance; } }
    public const int MAX_SUIT_COUNT = 3;
	public enum EItemTarget
    {
        Self,
        Other,
    }

    /// <summary>
    /// Set only in the constructor; stays null for the singleton's whole life if the GameLogic
    /// object was absent when the class was first touched, and then AddProps and
    /// AddAvatar(AvatarItemInfo) return BagError_UnKnow.
    /// </summary>
    private ClientDataLoader m_DataLoader = null;

    //VIP装扮
    AvatarEquip[] m_VipAvatars = new AvatarEquip[(int)EAvatarParts.EAvatarParts_Num];

    //VIP装扮
    public AvatarEquip[] VipAvatars
    {
        get
        {
            return m_VipAvatars;
        } 
    }

    /// <summary>
    /// Discards every VIP slot by swapping in a fresh array from AvatarEquip.CreateInstance, sized
    /// to the body-part count, rather than clearing each entry.
    /// </summary>
    public void ClearVipAvatar()
    {
        m_VipAvatars = AvatarEquip.CreateInstance((int)EAvatarParts.EAvatarParts_Num);
    }

    /// <summary>
    /// Counts VIP slots holding a real avatar, meaning nAvatarID above zero; null or zero-ID slots
    /// are skipped, so the result ranges from 0 to the part count.
    /// </summary>
    public int VipAvatarCount
    {
        get
        {
            int nCount = 0;
            foreach (AvatarEquip Equip in m_VipAvatars)
            {
                if (Equip == null)
                {
                    continue;
                }

                if (Equip.nAvatarID > 0)
                {
                    nCount++;
                }
            }
            return nCount;
        }
    }

    /// <summary>
    /// Indexes the array directly by the part's enum value, with no range check, unlike
    /// GetEquipItem(EAvatarParts).
    /// </summary>
    public AvatarEquip GetVipAvatarByPart(EAvatarParts ePart)
    {
        return m_VipAvatars[(int)ePart];
    }

    public void SetVipAvatarByPart(EAvatarParts ePart, int nID)
    {
        m_VipAvatars[(int)ePart].Set(nID, null);
    }

    public void RemoveVipAvatarByPart(EAvatarParts ePart)
    {
        m_VipAvatars[(int)ePart].Clear();
    }
    
    /// <summary>
    /// Each entry is an avatar template ID; its body part comes from the base avatar table and
    /// decides the slot. IDs with no table entry are skipped. Slots not named in the message keep
    /// their previous value because nothing is cleared first.
    /// </summary>
    public void RecvVipAvatar(SCVIPAvatarListMsg msg)
    {
        if (msg == null || msg.ItemList == null)
        {
            return;
        }

        foreach (int ii in msg.ItemList)
        {
            BaseAvatar BaseData = m_DataLoader.GetBaseAvatar(ii);
            if (BaseData == null)
            {
                continue;
            }
            SetVipAvatarByPart(BaseData.ePart, ii);
        }
    }

    /// <summary>
    /// Success uses a large distinct value, 10000000, so it cannot be confused with the small
    /// failure codes starting at 0.
    /// </summary>
    public enum EBagError
    {
        BagError_UnKnow = 0,
        BagError_Full,
        BagError_NoBaseData,
        BagError_Scuess = 10000000,
    }

    /// <summary>
    /// Prop stacks, each identified by a server instance ID; the AddProps path updates an existing
    /// instance instead of adding a duplicate.
    /// </summary>
    private List<PropsItem> m_lstProps = new List<PropsItem>();
    private List<AvatarItem> m_lstAvatar = new List<AvatarItem>();

    //默认换装检测。
    private List<AvatarItem> m_lstDefaultAvatar = new List<AvatarItem>();

    //装备列表
    AvatarItem[] m_EquipsAvatars = new AvatarItem[(int)EAvatarParts.EAvatarParts_Num];

    //总个数
    private int m_nMaxCellCount = 60;
    /// <summary>
    /// Unlocked cells, kept no higher than MaxCellCount by the CellCount setter.
    /// </summary>
    private int m_nCellCount = 18;
    private int m_nUnlockCose = 100;
    /// <summary>
    /// Default stack limit; the constructor replaces it with the "wrap" key of the Item_Config
    /// section when the data loader is available, and keeps 60000 if that key is missing.
    /// </summary>
    private int m_nMaxWrap = 60000;

    //绑定钻石
    private int m_nBindDiamond = 0;

    //非绑定钻石
    private int m_nDiamond = 0;

    //银币
    private int m_nGlod = 0;

    //当前素材
    private PropsItem m_CurrProp = null;
    //目标玩家
    private List<long> m_lstTarget = new List<long>();
    //参数
    private List<ZenmeTec.FuncParam> m_lstParam = new List<FuncParam>();

    #region 素材

    /// <summary>
    /// How many of m_CurrProp to consume; set by UseItem or UseItemDirect and reset to 1 by
    /// CancelUseItem.
    /// </summary>
    private int m_nUseItemCount = 1;

    //索引
    private int m_nFuncIndex = 0;


    /// <summary>
    /// Step position in the result-side function chain; HandleFuncExec returns the next value, and
    /// -1 ends the chain through EndRecvFunc.
    /// </summary>
    private int m_nRecvFuncIndex = 0;

    /// <summary>
    /// Server reply kept while the result chain is running, so ProcessRecvFuncExec can be called
    /// again and continue with the same targets and response parameters.
    /// </summary>
    private ZenmeTec.SCUseItemResultMsg m_RecvMsg = null;

    /// <summary>
    /// Prop named by the reply's instance ID; kept apart from m_CurrProp so the pre-use state and
    /// the result state do not overwrite each other.
    /// </summary>
    private PropsItem m_RecvUseItem = null;

    #endregion

    //总个数
    public int MaxCellCount
    {
        set { m_nMaxCellCount = value; }
        get { return m_nMaxCellCount; }
    }

    public int MaxWrapCount
    {
        get { return m_nMaxWrap; }
    }

    public int UnlockCost
    {
        set { m_nUnlockCose = value; }
        get { return m_nUnlockCose; }
    }

    /// <summary>
    /// Counts entries, not stack sizes: one per prop stack, one per bag avatar, plus each worn slot
    /// whose ID is above zero. For example, 3 stacks of 10, 2 avatars and 4 worn items give 9.
    /// </summary>
    public int CurrItemsCount
    {
        get { return PropsCount + AvatarCount + EquipCount; }
    }

    /// <summary>
    /// The setter caps the value at MaxCellCount. Setting 70 while the maximum is 60 stores 60.
    /// Values below zero are stored unchanged.
    /// </summary>
    public int CellCount
    {
        set
        {
            m_nCellCount = value;
            if (m_nCellCount > MaxCellCount)
            {
                m_nCellCount = MaxCellCount;
            }
        }
        get { return m_nCellCount; }
    }

    //绑定钻石
    public int BindDiamond
    {
        // Negative values are stored as 0, so a balance of 10 minus a cost of 15 ends at 0, not
        // -5; Diamond and Gold follow the same rule.
        set { m_nBindDiamond = (value < 0) ? 0 : value; }
        get { return m_nBindDiamond; }
    }

    //钻石
    public int Diamond
    {
        set { m_nDiamond = (value < 0) ? 0 : value; }
        get { return m_nDiamond; }
    }

    //黄磨菇和紫磨菇
    private int m_nNonPointDiamond = 0;
    public int NoPointDiamond
    {
        set { m_nNonPointDiamond = value; }
        get { return m_nNonPointDiamond; }
    }

    //银币
    public int Gold
    {
        set { m_nGlod = (value < 0) ? 0 : value; }
        get { return m_nGlod; }
    }



    /// <summary>
    /// 根据购买或消耗的货币类型，获得飘字需要的messageId
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public MESSAGE_ID GetCurrencyTypeMsgId(int type)
    {
        // Maps the integer currency type to the message ID used for floating text; Charlie and any
        // unrecognised type both yield Game_Card.
        switch (type)
        {
            case (int)ECurrencyType.Pay:
                return MESSAGE_ID.GAME_DIAMOND;

            case (int)ECurrencyType.Charlie:
                return MESSAGE_ID.Game_Card;

            case (int)ECurrencyType.Diamond:
                return MESSAGE_ID.GAME_FREEDIAMOND;

            case (int)ECurrencyType.Integral:
                return MESSAGE_ID.GAME_POINT;

            default:
                return MESSAGE_ID.Game_Card;
        }
    }
    /// <summary>
    /// 根据购买或消耗的货币类型，获得货币的描述信息
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetCurrencyTypeDesc(int type)
    {
        // Reuses the floating-text message ID as the lookup key, so the description text always
        // matches the currency named by GetCurrencyTypeMsgId.
        MESSAGE_ID msgId = GetCurrencyTypeMsgId(type);
        return GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msgId);
    }

    #region 背包 素材

    /// <summary>
    /// Private, so only the static instance exists; the data loader is found through the fixed
    /// scene path /CommonScript/GameLogic.
    /// </summary>
    private Bag()
    {
        GameObject pGameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != pGameLogic)
        {
            m_DataLoader = pGameLogic.GetComponent<ClientDataLoader>();
        }

        m_VipAvatars = AvatarEquip.CreateInstance((int)EAvatarParts.EAvatarParts_Num);

       
        
        // Every worn slot starts as an empty AvatarItem rather than null; ClearEquips and DelEquip
        // later put nulls in slots, so readers of the array check for null.
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ii++)
        {
            m_EquipsAvatars[ii] = new AvatarItem();
        }

        if (null != m_DataLoader)
        {
            m_nMaxWrap = m_DataLoader.DefaultIniReader.GetInt("Item_Config", "wrap", 60000);
        }
    }

    public void ClearProps()
    {
        if (null == m_lstProps)
        {
            return;
        }
        m_lstProps.Clear();
    }

    public List<PropsItem> PropsItemList
    {
        get { return m_lstProps; }
    }

    public int PropsCount
    {
        get
        {
            if (null == m_lstProps)
            {
                return 0;
            }
            return m_lstProps.Count;
        }
    }
    /// <summary>
    /// The template must exist in the item table before anything is stored. An existing instance ID
    /// is updated in place, and only a new ID adds a stack. The result is Success in all three
    /// storing paths.
    /// </summary>
    public EBagError AddProps(BaseItemInfo Info)
    {
        if (null == m_DataLoader || Info == null)
        {
            return EBagError.BagError_UnKnow;
        }

        BaseItem pItem = m_DataLoader.GetBaseItem(Info.TemplateId);

        if (null == pItem)
        {
            return EBagError.BagError_NoBaseData;
        }
        PropsItem FindItem = GetPropItem(Info.InstanceId);
        // For a stackable ("Wrap") item already held, only the count is replaced with the server
        // value; bind state and valid time stay as they were.
        if (FindItem != null && PropsItem.IsAtrr(FindItem.ItemBase, PropsItem.EItemAttr.Wrap))
        {
            FindItem.Count = Info.Count;
            return EBagError.BagError_Scuess;
        }
        // A non-stackable item already held gets bind state, valid time and count all replaced
        // from the server info.
        if (FindItem != null)
        {
            FindItem.BindState = Info.Bind;
            FindItem.ValidTime = Info.ValidTime;
            FindItem.Count = Info.Count;
            return EBagError.BagError_Scuess;
        }
        // New stacks carry both the instance ID, which is unique per stack, and the table ID,
        // which names the template; lookups use one or the other.
        PropsItem item = new PropsItem();
        item.BindState = Info.Bind;
        item.ID = Info.InstanceId;
        item.ItemTableID = Info.TemplateId;
        item.ItemBase = pItem;
        item.ValidTime = Info.ValidTime;
        item.Count = Info.Count;
        item.Type = EBagItemType.EBagItemType_BaseItem;
        m_lstProps.Add(item);

        return EBagError.BagError_Scuess;
    }
    /// <summary>
    /// Returns the first stack whose template ID matches, so with two stacks of the same template
    /// only the earlier one is found.
    /// </summary>
    public PropsItem GetPropItemByTableID(int nID)
    {
        foreach (PropsItem info in m_lstProps)
        {
            if (null == info)
                continue;

            if (info.ItemTableID == nID)
            {
                return info;
            }
        }

        return null;
    }

    /// <summary>
    /// Searches by server instance ID; null entries are skipped and a miss returns null.
    /// </summary>
    public PropsItem GetPropItem(long lID)
    {
        foreach (PropsItem info in m_lstProps)
        {
            if (null == info)
                continue;
            if (info.ID == lID)
            {
                return info;
            }
        }
        return null;
    }
    /// <summary>
    /// Table ID 0 returns 0 straight away. Item.GetBagType decides whether the ID names a prop or
    /// an avatar, and any other type counts as 0.
    /// </summary>
    public int GetItemCount(int nID, bool bContainEquip)
    {
        if (nID == 0)
        {
            return 0;
        }

        EBagItemType Type = Item.GetBagType(nID);
        if (Type == EBagItemType.EBagItemType_BaseItem)
        {
            return GetPropItemCount(nID);
        }
        else if (Type == EBagItemType.EBagItemType_BaseAvatar)
        {
            // With bContainEquip, worn slots whose template matches and whose ID is above zero
            // count one each. For example, 2 in the bag plus 1 worn gives 3, and 2 without the
            // flag.
            if (bContainEquip)
            {
                int nEquip = 0;
                foreach (AvatarItem equip in m_EquipsAvatars)
                {
                    if (null != equip && equip.ID > 0 && equip.ItemTableID == nID)
                    {
                        ++nEquip;
                    }
                }
                return GetAvatarCount(nID) + nEquip;
            }
            else
            {
                return GetAvatarCount(nID);
            }
        }
        return 0;
    }

    public int GetPropItemCount(ItemFirstType type)
    {
        int nCount = 0;
        foreach (PropsItem item in m_lstProps)
        {
            if (null == item)
                continue;
            if (item.ItemBase.EFirstType == type)
            {
                nCount += item.Count;
            }
        }
        return nCount;
    }

    /// <summary>
    /// Sums the stack Count of every prop whose base item ID matches, so stacks of 5 and 7 of one
    /// template give 12.
    /// </summary>
    public int GetPropItemCount(int iTabelId)
    {
        int nCount = 0;
        foreach (PropsItem item in m_lstProps)
        {
            if (null == item)
                continue;
            if (item.ItemBase.NId == iTabelId)
            {
                nCount += item.Count;
            }
        }
        return nCount;
    }

    public int GetAvatarCount(int iTabelId)
    {
        int iCount = 0;
        foreach (AvatarItem item in m_lstAvatar)
        {
            if (null == item)
                continue;
            if (item.AvatarBase.nId == iTabelId)
            {
                iCount += item.Count;
            }
        }
        return iCount;
    }
    /// <summary>
    /// The count is read once before the loop; this holds because the method returns immediately
    /// after the single RemoveAt, so only the first matching instance is removed.
    /// </summary>
    public bool DelProp(long lID)
    {
        int nCount = PropsCount;
        for (int ii = 0; ii < nCount; ++ii)
        {
            if (m_lstProps[ii] == null)
                continue;
            if (m_lstProps[ii].ID == lID)
            {
                m_lstProps.RemoveAt(ii);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Leaves every slot null, unlike the constructor's empty objects; RecvSyncBodyAvatar calls
    /// this before refilling the slots from the server list.
    /// </summary>
    public void ClearEquips()
    {
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ii++)
        {
            m_EquipsAvatars[ii] = null;
        }
    }

    public AvatarItem[] EquipsAvatar
    {
        get { return m_EquipsAvatars; }
    }

    /// <summary>
    /// Every returned slot is a new AvatarItem. Slots that were null stay as empty objects, and the
    /// others are filled by DepthCopy, so the result has no null entries.
    /// </summary>
    public AvatarItem[] CloneEquips()
    {
        AvatarItem[] Equips = new AvatarItem[(int)EAvatarParts.EAvatarParts_Num];
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ii++)
        {
            Equips[ii] = new AvatarItem();
            if (null == m_EquipsAvatars[ii])
            {
                continue;
            }
            m_EquipsAvatars[ii].DepthCopy(ref Equips[ii]);
        }
        return Equips;
    }

    /// <summary>
    /// Builds one AvatarEquip per body part from the worn slots, in part order, so index i of the
    /// result matches EAvatarParts value i.
    /// </summary>
    public AvatarEquip[] GetAvatarEquip()
    {
        AvatarEquip[] equips = new AvatarEquip[(int)EAvatarParts.EAvatarParts_Num];
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ++ii)
        {
            equips[ii] = new AvatarEquip();
            equips[ii].Set(m_EquipsAvatars[ii]);
        }
        return equips;
    }

    /// <summary>
    /// Same per-part conversion as GetAvatarEquip, returned as a list whose length always equals
    /// the part count.
    /// </summary>
    public List<AvatarEquip> GetAvatarEquipList()
    {
        List<AvatarEquip> lstEquip = new List<AvatarEquip>();
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ++ii)
        {
            AvatarEquip item = new AvatarEquip();
            item.Set(m_EquipsAvatars[ii]);
            lstEquip.Add(item);
        }

        return lstEquip;
    }

    /// <summary>
    /// A worn slot counts only when non-null with an ID above zero, the same test IsAvatarValid
    /// applies.
    /// </summary>
    public int EquipCount
    {
        get
        {
            int nCount = 0;
            foreach (AvatarItem item in m_EquipsAvatars)
            {
                if (null == item)
                {
                    continue;
                }
                if (item.ID > 0)
                {
                    nCount++;
                }
            }
            return nCount;
        }
    }
    /// <summary>
    /// Parts outside 0 to EAvatarParts_Num minus one return null instead of indexing the array.
    /// </summary>
    public AvatarItem GetEquipItem(EAvatarParts ePart)
    {
        int index = (int)ePart;
        if (index < 0 || index >= (int)EAvatarParts.EAvatarParts_Num)
        {
            return null;
        }

        return m_EquipsAvatars[index];
    }

    /// <summary>
    /// Matches the instance ID against worn slots only; bag avatars are searched by GetAvatarItem.
    /// </summary>
    public AvatarItem GetEquipItem(long lID)
    {
        foreach (AvatarItem info in m_EquipsAvatars)
        {
            if (null == info)
            {
                continue;
            }
            if (info.ID == lID)
            {
                return info;
            }
        }
        return null;
    }

    public AvatarItem GetEquipItem(int nID)
    {
        foreach (AvatarItem info in m_EquipsAvatars)
        {
            if (null == info)
            {
                continue;
            }
            if (info.ItemTableID == nID)
            {
                return info;
            }
        }
        return null;
    }


    //卸下所有的Item
    public void AddAllEquipToBag()
    {
        // Adds every non-null worn slot to the bag list through AddAvatar, without checking its ID
        // and without clearing the worn slots.
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ii++)
        {
            if (null == m_EquipsAvatars[ii])
            {
                continue;
            }
            AddAvatar(m_EquipsAvatars[ii]);
        }
    }

    public AvatarItem GetPlayerEquip(EAvatarParts Type)
    {
        return m_EquipsAvatars[(int)Type];
    }
    /// <summary>
    /// The slot is chosen by the base avatar's part, so it replaces whatever was worn there. An
    /// unknown template makes the call return with nothing changed.
    /// </summary>
    public void AddPlayerEquip(AvatarItemInfo Info)
    {
        if (null == Info)
        {
            return;
        }
        BaseAvatar item = m_DataLoader.GetBaseAvatar(Info.TemplateId);
        if (null == item)
        {
            return;
        }
        AvatarItem info = new AvatarItem();
        info.ID = Info.InstanceId;
        info.Count = Info.Count;
        info.ItemTableID = Info.TemplateId;
        info.AvatarBase = item;
        info.ValidTime = Info.ValidTime;
        info.m_DiyData = Info.DiyAreas;
        info.BindState = Info.Bind;
        info.Type = EBagItemType.EBagItemType_BaseAvatar;
        info.SetDetail(Info.ChangedPoses);
        m_EquipsAvatars[(int)item.ePart] = info;
    }
    /// <summary>
    /// Stores a new AvatarItem filled by DepthCopy, not the passed object, in the slot for the
    /// item's part; items without AvatarBase are ignored.
    /// </summary>
    public void AddPlayerEquip(AvatarItem item)
    {
        if (null == item || null == item.AvatarBase)
        {
            return;
        }
        AvatarItem target = new AvatarItem();
        item.DepthCopy(ref target);
        m_EquipsAvatars[(int)item.AvatarBase.ePart] = target;
    }
    /// <summary>
    /// Sets the first slot with the matching instance ID to null and reports whether one was found.
    /// </summary>
    public bool DelEquip(long lID)
    {
        for (int ii = 0; ii < (int)EAvatarParts.EAvatarParts_Num; ii++)
        {
            if (null == m_EquipsAvatars[ii])
            {
                continue;
            }
            if (m_EquipsAvatars[ii].ID == lID)
            {
                m_EquipsAvatars[ii] = null;
                return true;
            }
        }
        return false;
    }

    public void ClearAvatars()
    {
        if (null == m_lstAvatar)
        {
            return;
        }
        m_lstAvatar.Clear();
    }

    public List<AvatarItem> AvatarItemList
    {
        get { return m_lstAvatar; }
    }

    public int AvatarCount
    {
        get
        {
            if (null == m_lstAvatar)
            {
                return 0;
            }
            return m_lstAvatar.Count;
        }
    }

    /// <summary>
    /// The bag list receives a new AvatarItem filled by DepthCopy, not the caller's object;
    /// RecvSyncBodyAvatar relies on this when moving worn items into the bag before the slots are
    /// cleared.
    /// </summary>
    public void AddAvatar(AvatarItem item)
    {
        if (null == item)
        {
            return;
        }
        AvatarItem newItem = new AvatarItem();
        item.DepthCopy(ref newItem);

        m_lstAvatar.Add(newItem);
    }
    /// <summary>
    /// Unlike AddProps, this never looks for an existing instance ID, so repeated calls with the
    /// same info add repeated entries.
    /// </summary>
    public EBagError AddAvatar(AvatarItemInfo Info)
    {
        if (null == m_DataLoader || Info == null)
        {
            return EBagError.BagError_UnKnow;
        }

        BaseAvatar pItem = m_DataLoader.GetBaseAvatar(Info.TemplateId);
        if (null == pItem)
        {
            return EBagError.BagError_NoBaseData;
        }

        AvatarItem item = new AvatarItem();
        item.BindState = Info.Bind;
        item.ID = Info.InstanceId;
        item.ItemTableID = Info.TemplateId;
        item.AvatarBase = pItem;
        item.ValidTime = Info.ValidTime;
        item.Count = Info.Count;
        item.Type = EBagItemType.EBagItemType_BaseAvatar;
        item.m_DiyData = Info.DiyAreas;
        item.SetDetail(Info.ChangedPoses);
        m_lstAvatar.Add(item);

        return EBagError.BagError_Scuess;
    }
    /// <summary>
    /// Searches the bag avatar list by instance ID; the int overload below matches template IDs
    /// instead.
    /// </summary>
    public AvatarItem GetAvatarItem(long lID)
    {
   
        foreach (AvatarItem info in m_lstAvatar)
        {
            if (null == info)
                continue;

            if (info.ID == lID)
            {
                return info;
            }
        }

        return null;
    }

    public AvatarItem GetAvatarItem(int nID)
    {
        foreach (AvatarItem info in m_lstAvatar)
        {
            if (null == info)
                continue;
            if (info.ItemTableID == nID)
            {
                return info;
            }
        }
        return null;
    }
    /// <summary>
    /// An avatar counts as real only when present with an instance ID above zero, the test
    /// EquipCount also uses.
    /// </summary>
    public static bool IsAvatarValid(AvatarItem item)
    {
        if (null == item)
        {
            return false;
        }

        if (item.ID <= 0)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// The count is read once, which holds because the loop returns right after removing the first
    /// matching entry.
    /// </summary>
    public bool DelAvatar(long lID)
    {
        int nCount = AvatarCount;
        for (int ii = 0; ii < nCount; ++ii)
        {
            if (null == m_lstAvatar[ii])
            {
                continue;
            }

            if (m_lstAvatar[ii].ID == lID)
            {
                m_lstAvatar.RemoveAt(ii);
                return true;
            }
        }
        return false;
    }

    //装扮变化后，更新，同步最新数据
    bool IsHasEquipSync(List<AvatarItemInfo> lstAvatar, long id)
    {
        // A null list reports no match, so callers treat every worn item as absent from the sync.
        if (null == lstAvatar) return false;

        for (int Loop = 0; Loop < lstAvatar.Count; Loop++)
        {
            if (null == lstAvatar[Loop])
            {
                continue;
            }

            if (lstAvatar[Loop].InstanceId == id)
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Replaces the worn set and the VIP set from a server sync. Either part may be absent in the
    /// message and is then left alone. The wardrobe is told to refresh in every non-null case.
    /// </summary>
    public void RecvSyncBodyAvatar(SCSyncBodyAvatarMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        // The order matters. Worn items missing from the new list go back to the bag. Items in the
        // new list leave the bag. Only then are the slots cleared and refilled, so nothing is lost
        // or held twice.
        if (null != msg.BodyAvatars)
        {
            //将穿着的装扮放入包裹
            foreach (AvatarItem equipObj in this.EquipsAvatar)
            {
                if (null == equipObj) continue;
                if (equipObj.ID <= 0) continue;

                // Items still worn after the sync stay out of the bag; only items actually taken
                // off are added.
                if (IsHasEquipSync(msg.BodyAvatars, equipObj.ID)) 
                {
                    continue;
                }

                this.AddAvatar(equipObj);
            }

            // Removes the newly worn instances from the bag list; an instance that was not there
            // is skipped by DelAvatar returning false.
            foreach (AvatarItemInfo equipObj in msg.BodyAvatars)
            {
                if (null == equipObj)  continue;

                this.DelAvatar(equipObj.InstanceId);
            }


            Bag.Instance.ClearEquips();


            // Each entry goes into its part's slot. If two entries share a part the later one
            // wins, and entries with an unknown template leave that slot null.
            for (int Loop = 0; Loop < msg.BodyAvatars.Count; Loop++)
            {
                AddPlayerEquip(msg.BodyAvatars[Loop]);  		//身体装备装扮
            }
        }

        // VIP slots are rebuilt from scratch, unlike RecvVipAvatar, so parts missing from the
        // message end up empty.
        if (null != msg.VipAvatars)
        {
            this.ClearVipAvatar();

            foreach (AvatarInfo equipObj in msg.VipAvatars)
            {
                if (null == equipObj) continue;

                BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(equipObj.TemplateId);
                if (null == avatar)
                {
                    continue;
                }

                SetVipAvatarByPart(avatar.ePart, equipObj.TemplateId);
            }
        }

		// Runs after both the worn and VIP updates, including when either list was absent from the
		// message.
		Wardrobe.Instance.ChangeAvatarScuess();
    }

    /// <summary>
    /// Looks in the bag first, then in worn slots, so a bag entry wins if both share an instance
    /// ID.
    /// </summary>
    public AvatarItem GetAvatarFormAll(long id)
    {
        AvatarItem item = null;
        item = GetAvatarItem(id);
        if (item != null)
        {
            return item;
        }
        item = GetEquipItem(id);
        return item;
    }

    public AvatarItem GetAvatarFormAll(int nID)
    {
        AvatarItem item = null;
        item = GetAvatarItem(nID);
        if (item != null)
        {
            return item;
        }
        item = GetEquipItem(nID);
        return item;
    }

    /// <summary>
    /// Chooses the collection by template type: avatars search bag then worn slots, props return
    /// the first stack of that template, and other types give null.
    /// </summary>
    public Item FindItem(int  nID)
    {
        EBagItemType type = Item.GetBagType(nID);
        if(type ==  EBagItemType.EBagItemType_BaseAvatar)
        {
            return GetAvatarFormAll(nID);
        }
        else if(type == EBagItemType.EBagItemType_BaseItem)
        {
            return GetPropItemByTableID(nID);
        }
        return null;
    }

    /// <summary>
    /// Search order is bag avatars, worn avatars, then props; the first hit by instance ID is
    /// returned.
    /// </summary>
    public Item FindItem(long lID)
    {
        Item item = null;
        item = GetAvatarItem(lID);
        if (item != null)
        {
            return item;
        }
        item = GetEquipItem(lID);
        if (item != null)
        {
            return item;
        }
        item = GetPropItem(lID);
        return item;
    }

    /// <summary>
    /// Overwrites count and valid time on whichever item FindItem(long) returns; an unknown ID
    /// changes nothing.
    /// </summary>
    public void UpdateItem(long id,int count,int validTime)
    {
        Item item = FindItem(id);
        if (item == null)
        {
            return;
        }
        item.Count = count;
        item.ValidTime = validTime;
    }

    /// <summary>
    /// Tries props, bag avatars, then worn slots, and stops at the first collection that removes
    /// the ID.
    /// </summary>
    public void DelItem(long instanceid)	
    {	
        if (DelProp(instanceid))	
        {	
            return;	
        }	
        if (DelAvatar(instanceid))	
        {	
            return;	
        }	
        if (DelEquip(instanceid))	
        {	
            return;	
        }
    }
    #region 素材
    /// <summary>
    /// Reads m_CurrProp, m_lstTarget and m_nUseItemCount, so it must run before CancelUseItem
    /// resets them, as ProcessPreUseItem does.
    /// </summary>
    private void SendUseItem()
    {
        if (null == m_CurrProp)
        {
            ClientLog.Instance.LogErrorEx("SendUseItem m_CurrProp is null");
            return;
        }
        CSUseItemMsg msg = new CSUseItemMsg();
        msg.InstanceId = m_CurrProp.ID;
        msg.TargetCharIds = m_lstTarget;
        msg.Count = m_nUseItemCount;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    /// <summary>
    /// Resolves the controlled player as the user and each target char ID to a player, then runs
    /// the item's use function from nIndex with the pre-use flag true and no item; returns the next
    /// index, or -1.
    /// </summary>
    private int HandleFunc(int nIndex)
    {
        if (null == m_CurrProp)
        {
            return -1;
        }

        DancePlayer pHostPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;

        List<DancePlayer> lstPlayer = new List<DancePlayer>();
        for (int ii = 0; ii < m_lstTarget.Count; ii++)
        {
            lstPlayer.Add(GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(m_lstTarget[ii]));
        }

        HandleTarget target = new HandleTarget(pHostPlayer, lstPlayer);

        return FuncMethods.HandleFuncExec(target, m_CurrProp.ItemBase.NUseFuncId, m_lstParam, true, nIndex, null);
    }
    /// <summary>
    /// Each call advances the pre-use chain one stage from the stored index. When the chain reports
    /// -1, the use request is sent and all use state is reset. Otherwise the index is kept for a
    /// later call.
    /// </summary>
    public void ProcessPreUseItem()
    {
        if (null == m_CurrProp)
        {
            return;
        }

        m_nFuncIndex = HandleFunc(m_nFuncIndex);

        if (-1 == m_nFuncIndex)
        {
            SendUseItem();
            CancelUseItem();
        }
    }
    /// <summary>
    /// A given target list is kept by reference, not copied. A null list clears the current
    /// targets, and each start resets the step index and collected parameters before running the
    /// first stage.
    /// </summary>
    public void StartUseItem(List<long> lstTarget)
    {
        if (null == m_CurrProp || null == m_CurrProp.ItemBase)
        {
            ClientLog.Instance.LogErrorEx("Item : StartUseItem use item is not exist!");
            return;
        }

        if (null != lstTarget)
        {
            m_lstTarget = lstTarget;
        }
        else
        {
            m_lstTarget.Clear();
        }

        m_nFuncIndex = 0;

        m_lstParam.Clear();

        ProcessPreUseItem();

       

    }
    // 在装扮界面通过drag和双击 使用道具
    public void UseItemDirect(long itemID,int nCount)
    {
        // Same checks as UseItem: the item must exist, hold at least nCount, and have the CanUse
        // attribute. Each failure is logged and leaves m_CurrProp set.
        m_CurrProp = GetPropItem(itemID);
        if (null == m_CurrProp || null == m_CurrProp.ItemBase)
        {
            ClientLog.Instance.LogErrorEx("Item : use item is not exist!");
            return;
        }

        if (nCount > m_CurrProp.Count)
        {
            ClientLog.Instance.LogErrorEx("Item : use item count is not enough!");
            return;
        }

        if (!PropsItem.IsAtrr(m_CurrProp.ItemBase, PropsItem.EItemAttr.CanUse))
        {
            ClientLog.Instance.LogErrorEx("Item : use item Attr!");
            return;
        }

        m_nUseItemCount = nCount;

        // UseTarget 0 means no target, so use starts at once. UseTarget 1 opens target selection
        // except for race items, which also start at once. Any other value starts nothing.
        if (0 == m_CurrProp.ItemBase.UseTarget)
        {
            StartUseItem(null);
        }
        else if (1 == m_CurrProp.ItemBase.UseTarget)
        {
            if (ItemFirstType.ItemFirstType_Race == m_CurrProp.ItemBase.EFirstType)
            {
                StartUseItem(null);
            }
            else
            {
                GUISelectTarget.SetType(ESelectTargetType.UseItem);

                GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
            }
        }

    }
    /// <summary>
    /// Checks the item, then hands several item types to their own UI or manager and stops there.
    /// The remaining types, including Horn, continue to the target-based use flow below.
    /// </summary>
    public void UseItem(long itemID, int nCount)
    {
        m_CurrProp = GetPropItem(itemID);
        if (null == m_CurrProp || null == m_CurrProp.ItemBase)
        {
            ClientLog.Instance.LogErrorEx("Item : use item is not exist!");
            return;
        }

        if (nCount > m_CurrProp.Count)
        {
            ClientLog.Instance.LogErrorEx("Item : use item count is not enough!");
            return;
        }

        if (!PropsItem.IsAtrr(m_CurrProp.ItemBase, PropsItem.EItemAttr.CanUse))
        {
            ClientLog.Instance.LogErrorEx("Item : use item Attr!");
            return;
        }

        // Branches that end in return never set m_nUseItemCount or start the function chain; only
        // Horn breaks out and goes on.
        switch (m_CurrProp.ItemBase.EFirstType)
        {
            // Opens the speaker chat channel and then falls through to the normal use path.
            case ItemFirstType.ItemFirstType_Horn:
                PlayerChat.Instance.OpenChat(ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER, EChatType.Friend);
                break;
            case ItemFirstType.ItemFirstType_Rename:
                CreatePlayerLogic.Instance.ShowChangeNameUI();
                return;
            case ItemFirstType.ItemFirstType_GuildRename:
                {
                    // 公会更名，只有帮主能用
                    if (GuildLogicMain.Instance.IsGuildLeader())
                    {
                        GuildLogicMain.Instance.ShowChangeNameUI();
                    }
                    else
                    {                             
                        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_RENAME_NOT_LEADER, 3.0f);
                    }
                    return;
                }	
            case ItemFirstType.ItemFirstType_WeddingRoom:
            {
				if (!ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.WeddingRoom))
				{
					MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ServerRoomNotOpen, 1.0f);
					return;
				}
                WeddingProcessLogic.Instance.ShowCreateWeddingRoomMsg();
                return;
            }	
            case ItemFirstType.ItemFirstType_LotteryMale:
            case ItemFirstType.ItemFirstType_LotteryFemale:
            case ItemFirstType.ItemFirstType_Lottery:
            {
                LotteryMgr.Instance.UseLotteryItem(m_CurrProp.ItemTableID);
                return;
            }
            case ItemFirstType.ItemFirstType_FruitSlots:
            {
                FruitSlotsMgr.Instance.UseItemOpenUI(m_CurrProp.ItemTableID);
                return;
            }
            case ItemFirstType.ItemFirstType_GiftBox:
            {
                GiftBoxMgr.Instance.ShowGiftBoxUI(m_CurrProp.ItemBase.NId, itemID);
                return;
            }
        }
        // Count is stored only here, after type dispatch, so it applies only to items that reach
        // the chain.
        m_nUseItemCount = nCount;
        if (0 == m_CurrProp.ItemBase.UseTarget)
        { 
            StartUseItem(null);
        }
        else if (1 == m_CurrProp.ItemBase.UseTarget)
        {
			if (ItemFirstType.ItemFirstType_Race == m_CurrProp.ItemBase.EFirstType)
			{
				StartUseItem(null);
			}
			else
			{
            	GUISelectTarget.SetType(ESelectTargetType.UseItem);

                GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SelectTarget, GUIBase.EUIShowType.Child);
			}
        }
    }

    /// <summary>
    /// Clearing m_lstTarget empties the list object StartUseItem stored, which may be the one the
    /// caller passed in.
    /// </summary>
    public void CancelUseItem()
    {
        m_CurrProp = null;
        m_nUseItemCount = 1;
        m_nFuncIndex = 0;
        m_lstParam.Clear();
        m_lstTarget.Clear();
    }

    /// <summary>
    /// On failure the server's message ID and arguments are turned into text, which is shown only
    /// when non-empty. On success the result chain starts from index 0.
    /// </summary>
    public void RecvUseItemResult(SCUseItemResultMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        if (!msg.Result)
        {
            string[] lstArgv = null;
            if (null != msg.Argv)
            {
                lstArgv = msg.Argv.ToArray();
            }

            MessageTxt tipMsg = null;

            string strMsg = ClientNetwork.MakeClientInfo(msg.FailMessageId, lstArgv, ref tipMsg);

            if (!string.IsNullOrEmpty(strMsg))
            {
                MessageBox.Instance.CreateTipBox(strMsg, tipMsg);
            }
            return;
        }

        // If the instance is no longer in the bag, for example removed by a prior sync, the method
        // returns before the success tip and no result chain runs.
        m_RecvUseItem = GetPropItem(msg.InstanceId);
        if (null == m_RecvUseItem || null == m_RecvUseItem.ItemBase)
        {
            return;
        }

        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ITEM_USE_SCUESS, 5.0f);
        m_RecvMsg = msg;
        m_nRecvFuncIndex = 0;
        ProcessRecvFuncExec();
    }

    /// <summary>
    /// The user and targets come from the reply's char IDs rather than local state, and the
    /// server's response parameters feed the function with the pre-use flag false and the used
    /// item.
    /// </summary>
    public void ProcessRecvFuncExec()
    {
        if (null == m_RecvMsg || null == m_RecvUseItem || null == m_RecvUseItem.ItemBase)
        {
            return;
        }

        DancePlayer pHostPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(m_RecvMsg.UserCharId);

        List<DancePlayer> lstPlayer = new List<DancePlayer>();
        for (int ii = 0; ii < m_RecvMsg.TargetCharIds.Count; ii++)
        {
            lstPlayer.Add(GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(m_RecvMsg.TargetCharIds[ii]));
        }

        HandleTarget target = new HandleTarget(pHostPlayer, lstPlayer);

        m_nRecvFuncIndex = FuncMethods.HandleFuncExec(target, m_RecvUseItem.ItemBase.NUseFuncId, m_RecvMsg.FuncRespParamList, false, m_nRecvFuncIndex, m_RecvUseItem);
        // Any value other than -1 is stored so a later call continues from that step.
        if (-1 == m_nRecvFuncIndex)
        {
            EndRecvFunc();
        }
    }

    /// <summary>
    /// Clears only the result-side state; the pre-use state in m_CurrProp is untouched.
    /// </summary>
    private void EndRecvFunc()
    {
        m_RecvMsg = null;
        m_nRecvFuncIndex = 0;
        m_RecvUseItem = null;
    }
    #endregion
    #endregion

    //获取默认装扮的个数。
    public int GetDefaultAvatarCount()
    {
        // Reflects the last InitDefaultEquip call; it stays 0 until that has run.
        return m_lstDefaultAvatar.Count;
    }

    //取默认装扮。
    public void InitDefaultEquip()
    {
        // Rebuilds the default avatar list from the controlled player's model. Each non-zero
        // avatar ID is looked up in the bag first, then in worn slots, and IDs found in neither
        // are logged and skipped. With no controlled player the list is left empty.
        if (null != m_lstDefaultAvatar)
        {
            m_lstDefaultAvatar.Clear();


            if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                return;
            }
            // 根据模型ID拿到装备信息 

            // 默认换装
            AvatarEquip[] avatarEquips = OfflinePlay.GetModel(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ModelId);

            if (null == avatarEquips)
            {
                return;
            }


            foreach (AvatarEquip avate in avatarEquips)
            {
                if (null == avate || 0 == avate.nAvatarID)
                {
                    continue;
                }

                AvatarItem item = GetAvatarItem(avate.nAvatarID);
                if (null != item)
                {
                    m_lstDefaultAvatar.Add(item);
                }
                else
                {
                    //说明这个装扮可能被换下来了，所以要从Equip里面找。
                    item = GetEquipItem(avate.nAvatarID);
                    if (null !=  item)
                    {
                        m_lstDefaultAvatar.Add(item);
                    }
                    else
                    {
                        ClientLog.Instance.LogErrorEx("Default mode id : " + avate.nAvatarID.ToString() + "  in bag no find");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Matches the instance ID within the default list only.
    /// </summary>
    public AvatarItem GetDefaultAvatarByID(long nID)
    {
        foreach (AvatarItem it in m_lstDefaultAvatar)
        {
            if (null == it) continue;

            if (it.ID == nID)
            {
                return it;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first default avatar of the given part, skipping entries without base data.
    /// </summary>
    public AvatarItem GetDefaultAvatarByType(EAvatarParts ePart)
    {
        foreach (AvatarItem it in m_lstDefaultAvatar)
        {
            if (null == it) continue;
            if (null == it.AvatarBase) continue;

            if (it.AvatarBase.ePart == ePart)
            {
                return it;
            }
        }
        return null;
    }

    #region solo
    /// <summary>
    /// One default solo card: a speed and one or two solo IDs, the second being the join ID when
    /// the table gives a non-zero one; Count is therefore 1 or 2.
    /// </summary>
    public class SoloCardGroup
    {
        private EDanceSoloSpeed m_eSpeed;
        private List<int> m_lstSolo = new List<int>();
        public SoloCardGroup()
        {
        }
        public int Count
        {
            get
            {
                return m_lstSolo.Count;
            }
        }

        public List<int> SoloIDList
        {
            get
            {
                return m_lstSolo;
            }
            set
            {
                m_lstSolo = value;
            }
        }

        public EDanceSoloSpeed Speed
        {
            get
            {
                return m_eSpeed;
            }
            set
            { 
                m_eSpeed = value; 
            }
        }
    }
    /// <summary>
    /// Working pool of default cards; GetSoloCardGroup removes cards as they are consumed, and
    /// MakeDefaultSoloGroup refills it.
    /// </summary>
    List<SoloCardGroup> m_lstDefaultSoloCardGroup = new List<SoloCardGroup>();
    /// <summary>
    /// Returns the first card with the given size and speed, removing it when bRemove is set, so
    /// repeated calls hand out different cards until none match.
    /// </summary>
    SoloCardGroup GetSoloCardGroup(EDanceSoloSpeed eSpeed, int nCount, bool bRemove)
    {
        for (int ii = 0; ii < m_lstDefaultSoloCardGroup.Count; ii++)
        {
            SoloCardGroup item = m_lstDefaultSoloCardGroup[ii];
            if (null == item)
            {
                continue;
            }

            if (item.Count == nCount && item.Speed == eSpeed)
            {
                if (bRemove)
                {
                    m_lstDefaultSoloCardGroup.RemoveAt(ii);
                }
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Rebuilds the pool from the config's default solo IDs, keeping only Normal-type entries with
    /// table data.
    /// </summary>
    public void MakeDefaultSoloGroup()
    {
        BaseCfg Cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
        if (null == Cfg)
        {
            return;
        }
        List<int> lstSoloID = Cfg.DanceSolo.NDefaultDanceSoloID;
        // A missing config or an empty ID list returns before Clear, so the pool keeps whatever
        // was there.
        if (null == lstSoloID || lstSoloID.Count <= 0)
        {
            return;
        }

        m_lstDefaultSoloCardGroup.Clear();

        foreach (int ii in lstSoloID)
        {
            DanceSoloList info = GlobalScriptInstanceMgr.Instance._DataLoader.GetDanceSoloList(ii);
            if (null == info)
            {
                continue;
            }

            if (info.EDanceSoloType != EDanceSoloType.EDanceSoloType_Normal)
            {
                continue;
            }
            SoloCardGroup group = new SoloCardGroup();
            group.Speed = info.EDanceSoloSpeed;
            group.SoloIDList.Add(info.NDanceSoloID);
            if (info.NDanceSoloJoinID != 0)
            {
                group.SoloIDList.Add(info.NDanceSoloJoinID);
            }
            m_lstDefaultSoloCardGroup.Add(group);
        }
    }

    /// <summary>
    /// Refills the pool each call, then takes two-solo cards for half the count and single cards
    /// for the rest. For a count of 5: two pairs leave 1, and one single is taken. Each solo adds
    /// its dance ID to the result.
    /// </summary>
    public List<int> GetSoloDanceSteps(EDanceSoloSpeed eSpeed, int nCount)
    {
        MakeDefaultSoloGroup();

        List<int> lstStep = new List<int>();

        // With 4 requested but only one two-solo card at that speed, the pair loop stops after one
        // card, leaving 2, and the single loop then tries two singles.
        int nGroupCount = nCount / 2;
        while (nGroupCount > 0)
        {
            SoloCardGroup group = GetSoloCardGroup(eSpeed, 2, true);
            if (null == group)
            {
                break;
            }
            nCount -= 2;
            nGroupCount--;

            for (int ii = 0; ii < group.SoloIDList.Count; ii++)
            {
                DanceSoloList solo = GlobalScriptInstanceMgr.Instance._DataLoader.GetDanceSoloList(group.SoloIDList[ii]);
                if (null != solo)
                {
                    lstStep.Add(solo.NDanceID);
                }
            }
        }

        // Stops early when no single card of that speed is left, so the list can be shorter than
        // requested.
        while (nCount > 0)
        {
            SoloCardGroup group = GetSoloCardGroup(eSpeed, 1, true);
            if (null == group)
            {
                break;
            }
            nCount--;

            for (int ii = 0; ii < group.SoloIDList.Count; ii++)
            {
                DanceSoloList solo = GlobalScriptInstanceMgr.Instance._DataLoader.GetDanceSoloList(group.SoloIDList[ii]);
                if (null != solo)
                {
                    lstStep.Add(solo.NDanceID);
                }
            }
        }


        return lstStep;
    }
    #endregion
}
