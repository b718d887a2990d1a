/*
 * Mall item detail panel. Init binds the labels, price rows and currency icons under a given root
 * path; call it before SetDetailInfo, since every setter ignores a missing widget. SetDetailInfo
 * fills in the item's name and description and blanks charm and popularity. For mall items it also
 * writes the seven-day and forever prices, shows only the price rows whose buy time has a
 * currency, and sets each shown row's currency icon. For limit-sale items both price rows are
 * hidden.
 */
using UnityEngine;

/// <summary>
/// 商城--道具详细
/// </summary>
public class UIMallItemDetail
{
	/// <summary>
	/// Slot 0 belongs to the seven-day row (Time1) and slot 2 to the forever row (Time2).
	/// </summary>
	private UILabel[] m_MoneyLabel = new UILabel[3];  
	private UISprite[] m_MoneySprite = new UISprite[3];  

    #region parameter
    private UILabel m_NameLabel = null;
    
    /// <summary>
    /// After the sprite name changes, the object is switched off and back on, so its disable and
    /// enable handlers run again with the new sprite.
    /// </summary>
    private string SpriteSeven
    {
        set 
        {
            if (null != m_MoneySprite[0])
            {
                m_MoneySprite[0].spriteName = value;
                m_MoneySprite[0].gameObject.SetActive(false);
                m_MoneySprite[0].gameObject.SetActive(true);
            }
            
        }
    }
    private string SpriteForever
    {
        set
        {
            if (null != m_MoneySprite[2])
            {
                m_MoneySprite[2].spriteName = value;
                m_MoneySprite[2].gameObject.SetActive(false);
                m_MoneySprite[2].gameObject.SetActive(true);
            }
        }
    }

    private string MoneySeven
    {
        set
        {          
                if (null != m_MoneyLabel[0])
                {
                    m_MoneyLabel[0].text = value;
                }             
        }
    }
    private string MoneyForever
    {
        set
        {
            if (null != m_MoneyLabel[2])
            {
                m_MoneyLabel[2].text = value;
            }
        }
    }

    private string Name
    {
        set
        {
            if (null != m_NameLabel)
            {
                m_NameLabel.text = value;
            }
        }
    }

    private UILabel m_CharmLabel = null;
    private string Charm
    {
        set
        {
            if (null != m_CharmLabel)
            {
                m_CharmLabel.text = value;
            }
        }
    }

    private UILabel m_PupularityLabel = null;
    private string Pupularity
    {
        set
        {
            if (null != m_PupularityLabel)
            {
                m_PupularityLabel.text = value;
            }
        }
    }

    private UILabel m_InfoLabel = null;
    private string Info
    {
        set
        {
            if (null != m_InfoLabel)
            {
                m_InfoLabel.text = value;
            }
        }
    }

    private GameObject m_objTime1 = null;
    private GameObject m_objTime2 = null;
    #endregion
    /// <summary>
    /// The paths are relative to strRoot. Any path that is not found leaves its field null, and the
    /// matching setter or Show call then does nothing.
    /// </summary>
    public void Init(string strRoot)
	{
        GameObject obj = null;
        obj = GameObject.Find(strRoot + @"/Name");
        if (null != obj)
        {
            m_NameLabel = obj.GetComponent<UILabel>();
        }
        obj = GameObject.Find(strRoot + @"/Charm/Label");
        if (null != obj)
        {
            m_CharmLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + @"/Pupularity/Label");
        if (null != obj)
        {
            m_PupularityLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + @"/Time/Time1/GoldPrice/CoinLabel");
        if (null != obj)
        {
            m_MoneyLabel[0] = obj.GetComponent<UILabel>();
        }

        m_objTime1 = GameObject.Find(strRoot + @"/Time/Time1");
        m_objTime2 = GameObject.Find(strRoot + @"/Time/Time2");

        obj = GameObject.Find(strRoot + @"/Time/Time1/GoldPrice/GoldCoin");
        if (null != obj)
        {
            m_MoneySprite[0] = obj.GetComponent<UISprite>();
        }
        obj = GameObject.Find(strRoot + @"/Time/Time2/GoldPrice/CoinLabel");
        if (null != obj)
        {
            m_MoneyLabel[2] = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + @"/Time/Time2/GoldPrice/GoldCoin");
        if (null != obj)
        {
            m_MoneySprite[2] = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(strRoot + @"/Instruction");
        if (null != obj)
        {
            m_InfoLabel = obj.GetComponent<UILabel>();
        }    
	}

    private void ShowTime1(bool bShow)
    {
        if (null == m_objTime1)
            return;
        m_objTime1.SetActive(bShow);
    }

    private void ShowTime2(bool bShow)
    {
        if (null == m_objTime2)
            return;
        m_objTime2.SetActive(bShow);
    }

    /// <summary>
    /// obj must box an EShopBuyTime or int. Only Seven and Forever change an icon; other values and
    /// a null m_Item do nothing. The icon name comes from the current mall item.
    /// </summary>
    private void UpdateAtlas(object obj)
    {
        if (null == obj || null == m_Item)
            return;

        EShopBuyTime eTime = (EShopBuyTime)(int)obj;

        if (eTime == EShopBuyTime.Forever)
            SpriteForever = m_Item.GetSpriteName(eTime, false);
        else if (eTime == EShopBuyTime.Seven)
            SpriteSeven = m_Item.GetSpriteName(eTime, false);
    }

    private ZenmeTec.MallItem m_Item = null;
    /// <summary>
    /// m_Item is stored before UpdateAtlas is called, because UpdateAtlas reads it. Both prices are
    /// written even for rows that end up hidden.
    /// </summary>
    public void SetDetailInfo(ZenmeTec.MallItem item)
    {
        if (null == item)
            return;
        m_Item = item;

        string strName = string.Empty;
        string strInfo = string.Empty;
        Item.GetItemInfo(item.ItemId, out strName, out strInfo);
        Name = strName;
        Info = strInfo;
        Charm = string.Empty;
        Pupularity = string.Empty;
        //金币
        MoneySeven = item.GetPrice(EShopBuyTime.Seven).ToString();
        MoneyForever = item.GetPrice(EShopBuyTime.Forever).ToString();

        ShowTime1(item.HaveCurrencyType(EShopBuyTime.Seven));
        ShowTime2(item.HaveCurrencyType(EShopBuyTime.Forever));

        // An icon is only updated for a row that is actually shown.
        if (item.HaveCurrencyType(EShopBuyTime.Seven))
        {
            UpdateAtlas(EShopBuyTime.Seven);
        }
        if (item.HaveCurrencyType(EShopBuyTime.Forever))
        {
            UpdateAtlas(EShopBuyTime.Forever);
        }
    }

    private ZenmeTec.LimitSaleItem m_LimitItem = null;
    /// <summary>
    /// No prices or icons are set here; the price rows are hidden instead, so text left from an
    /// earlier mall item stays hidden.
    /// </summary>
    public void SetDetailInfo(ZenmeTec.LimitSaleItem item)
    {
        if (null == item)
            return;
        m_LimitItem = item;
        string strName = string.Empty;
        string strInfo = string.Empty;
        Item.GetItemInfo(item.ItemId, out strName, out strInfo);
        Name = strName;
        Info = strInfo;
        Charm = string.Empty;
        Pupularity = string.Empty;

        ShowTime1(false);
        ShowTime2(false);
    }    
}
