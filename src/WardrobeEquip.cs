/*
 * Keeps the wardrobe screen's working state apart from the bag. WardrobeItemData and
 * WardrobeSmallPageData describe the cells of one grid page. PlayerWardrobeEquip holds copies of
 * what the player has on. It is filled from the bag when the wardrobe opens, then edited part by
 * part as outfits are put on or taken off. WardrobeSellItem remembers sell requests that have been
 * sent but not yet answered. It drops each one once it is more than five seconds old, if nothing
 * has removed it first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WardrobeItemData
{
    private Item m_Item;
    private bool m_bEquiped; 
    private ECellType m_eCellType;
    private int m_nIndex;
    private bool m_bOverDue = false;
    /// <summary>
    /// Builds an item cell. CreateItem reuses this constructor with a null item and then overrides
    /// the cell type, so a cell of any other type carries no Item.
    /// </summary>
    public WardrobeItemData(Item item,bool bEquip, int nIndex)
    {
        m_bEquiped = bEquip;
        m_Item = item;
        m_eCellType = ECellType.Item;
        m_nIndex = nIndex;
    }
    public bool IsOverDue
    {
        set
        {
            m_bOverDue = value;
        }
        get
        {
            return m_bOverDue;
        }
    }
    public int Index
    {
        get
        {
            return m_nIndex;
        }
        set
        {
            m_nIndex = value;
        }
    }

    public static WardrobeItemData CreateItem(ECellType eType, int nIndex)
    {
        return new WardrobeItemData(null,false,nIndex) { CellType = eType };
    }

    public ECellType CellType
    {
        get
        {
            return m_eCellType;
        }
        set
        {
            m_eCellType = value;
        }
    }
    public bool IsEquiped
    {
        get
        {
            return m_bEquiped;
        }
        set
        {
            m_bEquiped = value;
        }
    }
    public Item BagItem 
    {
        get
        {
            return m_Item;
        }
        set
        {
            m_Item = value;
        }
    }
}

public class WardrobeSmallPageData
{
    private List<WardrobeItemData> m_lstItem = new List<WardrobeItemData>();
    public WardrobeSmallPageData()
    {

    }

    public void AddItem(WardrobeItemData Data)
    {
        m_lstItem.Add(Data);
    }

    /// <summary>
    /// Returns the live list, not a copy, so adding or removing through it changes the page itself.
    /// </summary>
    public List<WardrobeItemData> ItemList
    {
        get
        {
            return m_lstItem;
        }
    }
}

public class PlayerWardrobeEquip
{
    //所有已穿戴衣橱的外装ID列表
    private List<AvatarItem> m_lstPlayerWardrobeEquip = new List<AvatarItem>();
    public PlayerWardrobeEquip()
    {

    }

    //初始化玩家已穿戴道具的副本(打开衣橱窗口时调用)
    public void InitPlayerWardrobeEquip()
    {
        if (null == m_lstPlayerWardrobeEquip)
        {
            m_lstPlayerWardrobeEquip = new List<AvatarItem>();
        }
        // Rebuilds the snapshot from scratch, so each call drops earlier edits. It reads slots 0
        // through 50 of Bag.Instance.EquipsAvatar and skips empty slots and IDs of zero or less.
        m_lstPlayerWardrobeEquip.Clear();
        for (int i = 0; i < 51; i++)
        {
            if (Bag.Instance.EquipsAvatar[i] == null)
            {
                continue;
            }
            if (Bag.Instance.EquipsAvatar[i].ID <= 0)
            {
                continue;
            }
            AvatarItem tmpAvatarEquip = new AvatarItem();
            // Each slot is copied through DepthCopy into a fresh AvatarItem, rather than storing
            // the bag's own object.
            Bag.Instance.EquipsAvatar[i].DepthCopy(ref tmpAvatarEquip);
            m_lstPlayerWardrobeEquip.Add(tmpAvatarEquip);
        }
    }

    public void ResetPlayerWardrobe()
    {
        m_lstPlayerWardrobeEquip.Clear();
    }

    //isWeared
    public bool IsWeared(long lId)
    {
        if (null == m_lstPlayerWardrobeEquip)
        {
            return false;
        }
        // Linear search by ID that skips null entries; an empty snapshot gives false.
        for (int i = 0; i < m_lstPlayerWardrobeEquip.Count; i++)
        {
            if (null == m_lstPlayerWardrobeEquip[i])
            {
                continue;
            }
            if (m_lstPlayerWardrobeEquip[i].ID == lId)
            {
                return true;
            }
        }

        return false;
    }

    //获得部件道具信息
    public AvatarItem GetWardrobePlayerEquipByID(long id)
    {
        if (null == m_lstPlayerWardrobeEquip)
        {
            return null;
        }

        for (int i = 0; i < m_lstPlayerWardrobeEquip.Count; i++)
        {
            if( null == m_lstPlayerWardrobeEquip[i])
            {
                continue;
            }
            if (m_lstPlayerWardrobeEquip[i].ID == id)
            {
                // Returns the stored entry itself, so a caller that changes it changes the
                // snapshot.
                return m_lstPlayerWardrobeEquip[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 获取部件道具数据id
    /// </summary>
    /// <returns></returns>
    public List<long> GetAvatarIds()
    {
        if (null == m_lstPlayerWardrobeEquip)
        {
            return null;
        }

        List<long> ids = new List<long>();
        // Only entries that Bag.IsAvatarValid accepts add an ID. When none qualify, the result is
        // an empty list, not null.
        for (int i = 0; i < m_lstPlayerWardrobeEquip.Count; i++)
        {
            if (Bag.IsAvatarValid(m_lstPlayerWardrobeEquip[i]))
            {
                ids.Add(m_lstPlayerWardrobeEquip[i].ID);
                Debug.LogError(m_lstPlayerWardrobeEquip[i].ID.ToString());
            }
        }


        return ids;
    }

    //获得部件
    public AvatarItem GetWardrobePlayerEquipByPart(EAvatarParts ePart)
    {
        if (null == m_lstPlayerWardrobeEquip)
        {
            return null;
        }

        // Returns the first entry whose base avatar sits on ePart. UpdateWardrobePlayerEquip uses
        // this to find the entry it overwrites for a part.
        for (int i = 0; i < m_lstPlayerWardrobeEquip.Count; i++)
        {
            if ( null == m_lstPlayerWardrobeEquip[i])
            {
                continue;
            }

            if ( null == m_lstPlayerWardrobeEquip[i].AvatarBase )
            {
                continue;
            }

            if (ePart == m_lstPlayerWardrobeEquip[i].AvatarBase.ePart)
            {
                return m_lstPlayerWardrobeEquip[i];
            }
        }

        return null;
    }
    //服装列表数据改变代码

    //检测被删除的数据，打开衣橱，检查外装是否被全部卸下时(增加改变外装操作!)
    public void DelWardrobePlayerEquip(WardrobeItemData Data)
    {
        // A cell without an item has nothing to remove, so the call does nothing.
        if (null == Data || null == Data.BagItem)
        {
            return;
        }
        DelWardrobePlayerEquipByItem(Data.BagItem);        
    }

    public void DelWardrobePlayerEquipByItem(Item Data)
    {
        if (null == Data)
        {
            return;
        }
        // Matches on ID and removes only the first match. Returning right after RemoveAt also
        // stops the loop from reading the shifted indexes.
        for (int i = 0; i < m_lstPlayerWardrobeEquip.Count; i++)
        {
            if (null == m_lstPlayerWardrobeEquip[i])
            {
                continue;
            }
            if ( m_lstPlayerWardrobeEquip[i].ID == Data.ID )
            {
                m_lstPlayerWardrobeEquip.RemoveAt(i);
                return;
            }
        }        
    }

    //消息通知列表数据
    //当前为空直接添加到列表中
    //不为空时，清空该项后重新复制
    public void UpdateWardrobePlayerEquip(AvatarItem Avatar)
    {
        // Items with no table ID, no base data, or that have expired never enter the snapshot.
        if (null == Avatar || (Avatar.ItemTableID == 0) || null == Avatar.AvatarBase )
        {
            return;
        }
        if (Avatar.IsOverDue())
        {
            return;
        }
        // Keeps one entry per part. Putting on a new top when the snapshot already holds a top
        // overwrites that entry instead of adding a second one.
        AvatarItem tmpAvatar = GetWardrobePlayerEquipByPart(Avatar.AvatarBase.ePart);
        if (null == tmpAvatar)
        {
            AvatarItem tmpAvatarEquip = new AvatarItem();
            Avatar.DepthCopy(ref tmpAvatarEquip);
            m_lstPlayerWardrobeEquip.Add(tmpAvatarEquip);
        }
        else
        {
            // The existing object is cleared and refilled in place, so anything already holding
            // this AvatarItem from the lookup methods sees the new item.
            tmpAvatar.Clear();
            Avatar.DepthCopy(ref tmpAvatar);           
        }        
    }

}

public class WardrobeSellItem
{
    /// <summary>
    /// One pending sell request: the item ID and the realtimeSinceStartup value when it was sent.
    /// </summary>
    public class SeqSellItem
    {
        public long id = 0;
        public float time = 0.0f;
    }
    private List<SeqSellItem> m_lstReqSellItem = new List<SeqSellItem>();
    public WardrobeSellItem()
    {

    }

    /// <summary>
    /// Stamps the request with real time, which keeps running when Time.timeScale is zero. The same
    /// ID can be added twice and then needs two removals.
    /// </summary>
    public void AddSqlSell(long id)
    {
        SeqSellItem item = new SeqSellItem();
        item.id = id;
        item.time = Time.realtimeSinceStartup;
        m_lstReqSellItem.Add(item);
    }
    /// <summary>
    /// True while a request for this ID is pending, that is, added but not yet removed or timed
    /// out.
    /// </summary>
    public bool IsSeqSell(long id)
    {
        for (int i = 0; i < m_lstReqSellItem.Count; i++)
        {
            if (null == m_lstReqSellItem[i])
            {
                continue;
            }
            if (m_lstReqSellItem[i].id == id)
            {
                return true;
            }  
        }
        return false;
    }
    public void RemoveSellItem(long id)
    {
        for (int i = 0; i < m_lstReqSellItem.Count; i++)
        {
            if (null == m_lstReqSellItem[i])
            {
                continue;
            }
            if (m_lstReqSellItem[i].id == id)
            {
                m_lstReqSellItem.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// Removes at most one request per call: the first one in insertion order that is more than 5
    /// seconds old. A request sent at 10.0 and checked at 15.2 has a gap of 5.2 and is removed;
    /// checked at exactly 15.0 it stays. Several stale requests therefore clear over successive
    /// calls, because of the break after RemoveAt.
    /// </summary>
    public void UpdateSellItemTimeOut()
    {
        if (null == m_lstReqSellItem)
        {
            return;
        }
        if (m_lstReqSellItem.Count <= 0)
        {
            return;
        }
        float fRealTime = Time.realtimeSinceStartup;
        for (int i = 0; i < m_lstReqSellItem.Count; i++)
        {
            if (null == m_lstReqSellItem[i])
            {
                continue;
            }
            if (fRealTime - m_lstReqSellItem[i].time > 5.0f)
            {
                m_lstReqSellItem.RemoveAt(i);
                break;
            }
        }
    }
    public void Clear()
    {
        m_lstReqSellItem.Clear();
    }
}
