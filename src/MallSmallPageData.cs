/*
 * Holds one small mall page's received flag and its item list. Callers set IsRecved and fill the
 * exposed list in place, because the list reference never changes.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class MallSmallPageData
{
    private bool m_bRecved = false;
    private List<MallItem> m_lstMallItem = new List<MallItem>();

    public bool IsRecved
    {
        get
        {
            return m_bRecved;
        }

        set
        {
            m_bRecved = value;
        }
    }

    public List<MallItem> MallItemList
    {
        get
        {
            return m_lstMallItem;
        }
    }
}
