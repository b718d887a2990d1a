/*
 * Holds the VIP try-on outfit as a list of AvatarEquip entries. Init takes them from
 * Bag.Instance.VipAvatars, and they are then edited one body part at a time. Part lookups go
 * through the data loader's BaseAvatar for each ID. UpdateVipTryList and DelVipTryList each remove
 * the first entry on the part they touch. IsChanged compares the edited list back against the bag,
 * and GetDic turns the list into a map from ID to DIY area.
 */
using System.Collections.Generic;
using ZenmeTec;

public class VipEquipList
{
    private List<AvatarEquip> m_lstAvatars = new List<AvatarEquip>();
    public VipEquipList()
    {

    }

    public void Init()
    {
        // Adds the bag's own entries to the list, skipping null slots and IDs of zero or less in
        // slots 0 through 50.
        m_lstAvatars.Clear();
        for (int i = 0; i < 51; i++)
        {
           AvatarEquip equip = Bag.Instance.VipAvatars[i];
            if (null == equip)
            {
                continue;
            }
            if (equip.nAvatarID <= 0)
            {
                continue;
            }
            m_lstAvatars.Add(equip);
        }
    }

    public bool IsChanged()
    {
        // The list counts as changed when its count differs from the bag's. With equal counts, it
        // is changed if any valid bag ID is missing from the list. Example: both hold 3 entries,
        // but the bag has ID 7 and the list does not, so the result is true.
        if (m_lstAvatars.Count != Bag.Instance.VipAvatarCount)
        {
            return true;
        }
        for (int i = 0; i < 51; i++)
        {
            AvatarEquip equip = Bag.Instance.VipAvatars[i];
            if (null == equip)
            {
                continue;
            }
            if (equip.nAvatarID <= 0)
            {
                continue;
            }
            if (!IsWeared(equip.nAvatarID))
            {
                return true;
            }
        }
        return false;
    }

    public bool IsWeared(EAvatarParts ePart, bool bRemove)
    {
        // AttachMax is never reported as worn.
        if (ePart == EAvatarParts.AttachMax)
        {
            return false;
        }
        for(int i = 0; i < m_lstAvatars.Count;i++)
        {
            if( null == m_lstAvatars[i])
            {
                continue;
            }
            if( m_lstAvatars[i].nAvatarID <= 0)
            {
                continue;
            }
            BaseAvatar baseAvat = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(m_lstAvatars[i].nAvatarID);
            if ( null == baseAvat)
            {
                continue;
            }
            if (baseAvat.ePart == ePart)
            {
                // With bRemove set, the matching entry is also removed, and the method returns at
                // once so the shifted indexes are never read.
                if (bRemove)
                { 
                    m_lstAvatars.RemoveAt(i);
                }
                return true;
            }
        }

        return false;
    }

    public bool IsWeared(int nId)
    {
        for (int i = 0; i < m_lstAvatars.Count; i++)
        {
            if (null == m_lstAvatars[i])
            {
                continue;
            }
            if (m_lstAvatars[i].nAvatarID <= 0)
            {
                continue;
            }
            if ( m_lstAvatars[i].nAvatarID == nId)
            {
                return true;
            }
        }

        return false;
    }

    public void UpdateVipTryList(BaseAvatar avatar)
    {
        if ( null == avatar )
        {
            return;
        }
        for (int i = 0; i < m_lstAvatars.Count; i++)
        {
            if (m_lstAvatars[i].nAvatarID <= 0)
            {
                continue;
            }
            BaseAvatar baseAvat = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(m_lstAvatars[i].nAvatarID);
            if (null == baseAvat)
            {
                continue;
            }
            // The first entry on the same part is dropped before the new one is added, so trying
            // on new shoes replaces the old shoes. If no entry matches, the new entry is simply
            // added.
            if (baseAvat.ePart == avatar.ePart)
            {
                m_lstAvatars.RemoveAt(i);
                break;
            }
        }
        AvatarEquip equip = new AvatarEquip();
        equip.nAvatarID = avatar.nId;
        // The new entry starts with an empty DIY area.
        equip.m_DiyData = new AvatarDiyArea();
        m_lstAvatars.Add(equip);
    }

    public void DelVipTryList( EAvatarParts ePart)
    {
        for (int i = 0; i < m_lstAvatars.Count; i++)
        {
            if (m_lstAvatars[i].nAvatarID <= 0)
            {
                continue;
            }
            BaseAvatar baseAvat = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(m_lstAvatars[i].nAvatarID);
            if (null == baseAvat)
            {
                continue;
            }
            if (baseAvat.ePart == ePart)
            {
                m_lstAvatars.RemoveAt(i);
                break;
            }
        }
    }

    public Dictionary<int, AvatarDiyArea> GetDic()
    {
        // Every ID maps to a new empty AvatarDiyArea, not to the entry's stored m_DiyData. IDs
        // must be unique, because Dictionary.Add throws on a repeated key.
        Dictionary<int, AvatarDiyArea> dic = new Dictionary<int,AvatarDiyArea>();
        for (int i = 0; i < m_lstAvatars.Count; i++)
        {
            if (m_lstAvatars[i].nAvatarID <= 0)
            {
                continue;
            }
            dic.Add(m_lstAvatars[i].nAvatarID, new AvatarDiyArea());
        }
        return dic;
    }

    public void Clear()
    {
        m_lstAvatars.Clear();
    }
}
