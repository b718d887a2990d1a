/*
 * Fills an item slot found under a root path with the item's icon, name and an optional price
 * line, and releases the loaded icon again in Destory. Init must run before the other methods;
 * parts not found under the root stay null and their setters skip them.
 */
using UnityEngine;

public class UIItemIcon
{
    public void Init(string strRoot, int nItemID, int nPriceType, int nPrice)
    {
        m_Obj = GameObject.Find(strRoot);
        m_objPrice = NGUITools.FindChild( m_Obj, "Price" );
        m_Tex = NGUITools.FindChildComponent<UITexture>(m_Obj, "Texture");
        m_NameLabel = NGUITools.FindChildComponent<UILabel>( m_Obj, "NewName" );
        m_PriceLabel = NGUITools.FindChildComponent<UILabel>(m_Obj, "Price/Label");
        m_PriceSprite = NGUITools.FindChildComponent<UISprite>( m_Obj, "Price/GoldCoin" );

        m_nItemID = nItemID;

        // A price of 0 hides the price group entirely instead of showing 0.
        if (nPrice == 0)
        {
            VisiablePrice = false;
        }
        else
        {
            VisiablePrice = true;
            SetPrice( nPriceType, nPrice );
        }

        SetItemName(Item.GetItemName(nItemID));

        // Icons are only requested for positive item IDs, and Destory applies the same check
        // before deleting.
        if(m_nItemID > 0)
            ItemIconLoader.Instance.LoadIcon(nItemID, m_Tex, null, null);
    }

    public void Destory()
    {
        if (m_nItemID > 0)
        {
            ItemIconLoader.Instance.Delete(m_nItemID);
        }
    }

    public void SetPrice( int nPriceType, int nPrice )
    {
        if ( null != m_PriceLabel )
        {
            m_PriceLabel.text = nPrice.ToString();
        }

        if ( null != m_PriceSprite )
        {
            string strSpriteName = string.Empty;
            // Types 0 and 2 both show GoldCoin, 1 shows Ticket and 3 shows Charm; any other type
            // sets an empty sprite name.
            switch ( nPriceType )
            {
                case 0:
                    strSpriteName = "GoldCoin";
                    break;
                case 1:
                    strSpriteName = "Ticket";
                    break;
                case 2:
                    strSpriteName = "GoldCoin";
                    break;
                case 3:
                    strSpriteName = "Charm";
                    break;
            }

            m_PriceSprite.spriteName = strSpriteName;
        }
    }

    public bool VisiablePrice
    {
        set
        {
            if ( null == m_objPrice )
                return;

            m_objPrice.SetActive(value);
        }
    }

    public void SetItemName(string strName)
    {
        if ( null == m_NameLabel )
            return;

        m_NameLabel.text = strName;
    }

    GameObject m_Obj;
    // 物品信息
    UITexture		m_Tex;
	GameObject		m_objPrice;
	UILabel			m_NameLabel;
    UILabel			m_PriceLabel;
    UISprite		m_PriceSprite;
	int				m_nItemID;
}
