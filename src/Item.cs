/*
 * Holds one owned bag entry (instance ID, table ID, count, price, expiry and bind flag) and offers
 * static helpers that classify a table ID as avatar or plain item by its numeric range. The
 * helpers then fetch the matching BaseAvatar or BaseItem template from the global data loader to
 * read names, descriptions, icons and message flags. Every ID-based helper goes through GetBagType
 * first, so that range rule decides which table is searched. Missing templates give empty strings,
 * null or false rather than exceptions.
 */
using System;

public class Item
{
    public Item()
    { }

	/// <summary>
	/// Resets the stored numeric fields and bind flag to zero; Type keeps its value.
	/// </summary>
	public void Clear()
	{
		m_nID = 0;
		m_nItemTableID = 0;
		m_nCount = 0;
		m_nPrice = 0;
		m_nValidTime = 0;
		m_byBind = 0;
	}

    /// <summary>
    /// Zero means unbound; IsCanGive treats any other value as bound and not giveable.
    /// </summary>
    public byte BindState
    {
        get
        {
            return m_byBind;
        }
        set
        {
            m_byBind = value;
        }
    }

    public bool IsCanGive()
    {
        return m_byBind == 0;
    }

    public long ID
    {
        get
        {
            return m_nID;
        }
        set
        {
            m_nID = value;
        }
    }

    public int ItemTableID
    {
        get
        {
            return m_nItemTableID;
        }

        set
        {
            m_nItemTableID = value;
        }
    }

    public int Count
    {
        get
        {
            return m_nCount;
        }

        set
        {
            m_nCount = value;
        }
    }

    public int Price
    {
        get
        {
            return m_nPrice;
        }

        set
        {
            m_nPrice = value;
        }
    }

    public int ValidTime
    {
        get
        {
            return m_nValidTime;
        }

        set
        {
            m_nValidTime = value;
        }
    }

    public EBagItemType Type
    {
        get
        {
            return m_eType;
        }

        set
        {
            m_eType = value;
        }
    }

    /// <summary>
    /// Returns false for ValidTime -1, which never expires. Otherwise it packs the server clock
    /// into the same decimal layout as ValidTime, YYMMDDhhmm: two-digit year times 10^8, month
    /// times 10^6, day times 10^4, hour times 100, plus minute. For example, month 3, day 7, hour 9
    /// and minute 5 add 3070905 below the year digits. The item counts as expired once ValidTime is
    /// at or below that value, so expiry is exact to the minute.
    /// </summary>
    public bool IsOverDue()
    {
        if (ValidTime == -1)
        {
            return false;
        }
        System.DateTime stServerDateTime = GlobalValue.ServerSysDateTime;
        int nNowTime = stServerDateTime.Minute + stServerDateTime.Hour * 100 + stServerDateTime.Day * 10000 + stServerDateTime.Month * 1000000 + stServerDateTime.Year % 100 * 100000000;
        if (ValidTime <= nNowTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// IDs 1001 to 50000 inclusive are avatars; every other value, including 0 and negatives, is a
    /// base item. For example, 1000 gives item, 1001 gives avatar and 50001 gives item.
    /// </summary>
    public static EBagItemType GetBagType(int nItemTableID)
    {
        if (nItemTableID >= 1001 && nItemTableID <= 50000)
        {
            return EBagItemType.EBagItemType_BaseAvatar;
        }
        return EBagItemType.EBagItemType_BaseItem;		
    }

    public static bool IsAvatar(int nItemTableID)
    {
        return GetBagType(nItemTableID) == EBagItemType.EBagItemType_BaseAvatar;
    }

    /// <summary>
    /// Because GetBagType has only two outcomes, this is exactly the negation of IsAvatar.
    /// </summary>
    public static bool IsItem(int nItemTableID)
    {
        return GetBagType(nItemTableID) == EBagItemType.EBagItemType_BaseItem;
    }

    /// <summary>
    /// Searches the template table matching the ID's range; both outputs stay empty when the lookup
    /// returns null, so callers never receive null strings.
    /// </summary>
    public static void GetItemInfo( int nID, out string strName, out string strDesc )
    {
        strName = string.Empty;
        strDesc = string.Empty;
        EBagItemType eType = GetBagType(nID);
        switch( eType )
        {
            case EBagItemType.EBagItemType_BaseAvatar:
                {
                    BaseAvatar stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar( nID );
                    if( stAvatar != null )
                    {
                        strName = stAvatar.szName;
                        strDesc = stAvatar.szDescription;
                    }
                }
                break;
            case EBagItemType.EBagItemType_BaseItem:
                {
                    BaseItem stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem( nID );
                    if( stAvatar != null )
                    {
                        strName = stAvatar.SzName;
                        strDesc = stAvatar.SzDescription;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Same lookup as GetItemInfo, returning only the name, or an empty string when no template
    /// exists.
    /// </summary>
    public static string GetItemName( int nID )
    {
        EBagItemType eType = GetBagType(nID);
        switch (eType)
        {
            case EBagItemType.EBagItemType_BaseAvatar:
                {
                    BaseAvatar stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nID);
                    if (stAvatar != null)
                    {
                        return stAvatar.szName;
                    }
                }
                break;
            case EBagItemType.EBagItemType_BaseItem:
                {
                    BaseItem stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(nID);
                    if (stAvatar != null)
                    {
                        return stAvatar.SzName;
                    }
                }
                break;
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns the template typed as object; the object overloads below tell BaseAvatar and
    /// BaseItem apart by runtime type.
    /// </summary>
    public static object GetRealItem(int nID)
    {
        if (IsAvatar(nID))
        {
            return GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nID);
        }
        else if (IsItem(nID))
        {
            return GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(nID);
        }
        return null;
    }

    public static string GetItemIcon(int nID)
    {
        object obj = Item.GetRealItem(nID);
        return GetItemIcon(obj);
    }

    /// <summary>
    /// Null input or any type other than the two templates yields null, unlike the ID-based
    /// GetItemName, which yields an empty string.
    /// </summary>
    public static string GetItemIcon(object item)
    {
        if (item is BaseAvatar)
        {
            return (item as BaseAvatar).szIcon;
        }
        else if(item is BaseItem)
        {
            return (item as BaseItem).SzIcon;
        }
        return null;
    }

    public static string GetItemName(object item)
    {
        if (item is BaseAvatar)
        {
            return (item as BaseAvatar).szName;
        }
        else if (item is BaseItem)
        {
            return (item as BaseItem).SzName;
        }
        return null;
    }

    public static string GetItemDesc(object item)
    {
        if (item is BaseAvatar)
        {
            return (item as BaseAvatar).szDescription;
        }
        else if (item is BaseItem)
        {
            return (item as BaseItem).SzDescription;
        }
        return null;
    }

    /// <summary>
    /// Reads CanLeaveMsg from whichever template the ID's range selects; an ID with no template
    /// gives false.
    /// </summary>
    public static bool IsCanLeaveMsg( int nID )
    {
        EBagItemType eType = GetBagType(nID);
        switch( eType )
        {
            case EBagItemType.EBagItemType_BaseAvatar:
                {
                    BaseAvatar stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar( nID );
                    if( stAvatar != null )
                    {
                        return stAvatar.CanLeaveMsg;
                    }
                }
                break;
            case EBagItemType.EBagItemType_BaseItem:
                {
                    BaseItem stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem( nID );
                    if( stAvatar != null )
                    {
                        return stAvatar.CanLeaveMsg;
                    }
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Same pattern as IsCanLeaveMsg, reading CanBroadcast instead.
    /// </summary>
    public static bool IsCanBroadMsg( int nID )
    {
        EBagItemType eType = GetBagType( nID );
        switch( eType )
        {
            case EBagItemType.EBagItemType_BaseAvatar:
                {
                    BaseAvatar stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar( nID );
                    if( stAvatar != null )
                    {
                        return stAvatar.CanBroadcast;
                    }
                }
                break;
            case EBagItemType.EBagItemType_BaseItem:
                {
                    BaseItem stAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem( nID );
                    if( stAvatar != null )
                    {
                        return stAvatar.CanBroadcast;
                    }
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// m_nValidTime holds either -1 or the YYMMDDhhmm value that IsOverDue compares against the
    /// server clock.
    /// </summary>
    long m_nID;
    int m_nItemTableID;
    int m_nCount;
    int m_nPrice;
    int m_nValidTime;
    EBagItemType m_eType;
    byte m_byBind;
}
