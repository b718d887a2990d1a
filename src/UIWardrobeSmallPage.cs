/*
 * Manages one small page of the wardrobe grid: a GameObject cloned from a template plus the list
 * of WardrobeItemBase slots shown on it. Callers create the page with CreateSmallPage, fill
 * ItemList, and set IsLoaded, whose setter hides or shows the page's loading indicator. Lookups
 * search the list by slot index, bag item ID or VIP item ID, and Clear tears the slots down,
 * optionally destroying the page object too.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIWardrobeSmallPage
{
    private GameObject m_objItem;
    private bool m_bLoaded = false;
    private List<WardrobeItemBase> m_lstPageItem = new List<WardrobeItemBase>();
    private GameObject m_objLoading = null;

    public List<WardrobeItemBase> ItemList
    {
        get
        {
            return m_lstPageItem;
        }
    }

    /// <summary>
    /// Returns the first UIWardrobePageItem whose SlotIndex equals nIndex. Unassigned slots (-1)
    /// and other subclasses are skipped, so an index of -1 never matches.
    /// </summary>
    public UIWardrobePageItem GetUIItemByIndex( int nIndex )
    {
        if( null == m_lstPageItem )
        {
            return null;
        }
        foreach( WardrobeItemBase itemObject in m_lstPageItem )
        {
            if( null == itemObject )
            {
                continue;
            }
            if( itemObject.SlotIndex == -1 )
            {
                continue;
            }
            if( itemObject.SlotIndex == nIndex )
            {
                if( itemObject is UIWardrobePageItem )
                {
                    return itemObject as UIWardrobePageItem;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null straight away while the VIP wardrobe is active; otherwise it matches the bag
    /// item's instance ID.
    /// </summary>
    public UIWardrobePageItem GetUIItemByID( long id )
    {
        if( null == m_lstPageItem || Wardrobe.Instance.IsVipWardrobe )
        {
            return null;
        }
        foreach( WardrobeItemBase itemObject in m_lstPageItem )
        {
            UIWardrobePageItem Item = itemObject as UIWardrobePageItem;
            if( null == Item )
            {
                continue;
            }

            if( null == Item.Data || null == Item.Data.BagItem )
            {
                continue;
            }
            if( Item.Data.BagItem.ID == id )
            {
                return Item;
            }
        }
        return null;
    }

    /// <summary>
    /// Mirror of GetUIItemByID for the VIP wardrobe: it matches VipWardrobeItem by item ID and
    /// returns null when the VIP wardrobe is not active.
    /// </summary>
    public VipWardrobeItem GetVipItemByID( int nID )
    {
        if( null == m_lstPageItem || Wardrobe.Instance.IsVipWardrobe == false )
        {
            return null;
        }
        foreach( WardrobeItemBase itemObject in m_lstPageItem )
        {
            VipWardrobeItem Item = itemObject as VipWardrobeItem;
            if( null == Item )
            {
                continue;
            }

            if( null == Item.Data || null == Item.Data.Item )
            {
                continue;
            }
            if( Item.Data.Item.ItemId == nID )
            {
                return Item;
            }
        }
        return null;
    }

    /// <summary>
    /// Forwards the progress to every slot; each slot ignores names other than the asset it is
    /// loading.
    /// </summary>
    public void UpdateItemDownloadProgress(string strName, float fProgress)
    {
        foreach (WardrobeItemBase itemObject in m_lstPageItem)
        {
            if (null == itemObject)
            {
                continue;
            }
            itemObject.SetDownloadProgress(strName, fProgress);
        }
    }

    void ShowLoading( bool bShow )
    {
        if( null == m_objLoading )
        {
            return;
        }
        m_objLoading.SetActive( bShow );
    }

	public GameObject ObjSmallPage
	{
		get
		{
			return m_objItem;
		}
	}

    /// <summary>
    /// Setting false shows the loading indicator and setting true hides it.
    /// </summary>
    public bool IsLoaded
    {
        get 
        {
            return m_bLoaded;
        }
        set 
        {
            m_bLoaded = value;
            ShowLoading( !m_bLoaded );
        }
    }

    /// <summary>
    /// Clones the template under objParent at local origin with unit scale and names it by a
    /// four-digit padded index, so 7 gives SmallPage0007. The loading indicator is then found by a
    /// scene path built from that name, so strRoot has to be objParent's path for the lookup to
    /// succeed.
    /// </summary>
    public void CreateSmallPage(GameObject objItemCopy, GameObject objParent, GameObject objCopy, string strRoot, int nIndex)
    {
        if (null == objItemCopy || null == objParent)
        {
            return;
        }
        m_objItem = Object.Instantiate(objItemCopy) as GameObject;
        if (null != m_objItem)
        {
            m_objItem.SetActive(true);
            m_objItem.transform.parent = objParent.transform;
            m_objItem.transform.localPosition = Vector3.zero;
            m_objItem.transform.localScale = Vector3.one;
            m_objItem.name = "SmallPage" + nIndex.ToString().PadLeft(4, '0');
            m_objLoading = GameObject.Find(strRoot + "/" + m_objItem.name + "/Loading");
        }
    }

    /// <summary>
    /// Destroys every slot and empties the list. The page object itself is destroyed only when
    /// bReal is true; otherwise it is kept so the page can be refilled in place. Ends by resetting
    /// IsLoaded to false.
    /// </summary>
    public void Clear(bool bReal)
    {
        foreach (WardrobeItemBase item in m_lstPageItem)
        {
            if (null == item)
            {
                continue;
            }
            item.Destory();
        }
        m_lstPageItem.Clear();
        if (null != m_objItem && bReal)
        {
            Object.DestroyImmediate(m_objItem);
            m_objItem = null;
        }

        IsLoaded = false;
    }
}
