/*
 * Caches NGUI labels, sprites and the instruction panel found under a root path. It then fills
 * them from a wardrobe item: validity text built from message strings, plus the name and
 * description for base items or avatars. Init must run before SetDetailInfo. Any object that is
 * not found leaves its field null, and the private setters skip null targets.
 */
using UnityEngine;

public class UIWardrobeItemDetail
{
	/// <summary>
	/// The arrays have three slots, but Init fills only index 0 (Time1) and index 2 (Time2); index
	/// 1 stays null.
	/// </summary>
	UILabel[] m_MoneyLabel = new UILabel[3];				
	UISprite[] m_MoneySprite = new UISprite[3];				
	UILabel m_NameLabel;
	UILabel m_CharmLabel;
	UILabel m_PupularityLabel;
	UILabel m_InfoLabel;
	UILabel m_ValiedLabel;
	
	/// <summary>
	/// Init saves the panel's position and clip, and every SetDetailInfo call restores them,
	/// undoing any change made since Init.
	/// </summary>
	Vector3 m_vPanelPos;
	Vector4 m_PanelClip;
	UIPanel m_Panel;

	/// <summary>
	/// These properties are write-only, and each one drops the value when Init did not find its
	/// target.
	/// </summary>
	private string SpriteSeven
	{
		set
		{
			if(m_MoneySprite[0] != null)
			{
				m_MoneySprite[0].spriteName = value;
			}
		}
	}
	private string SpriteForever
	{
		set
		{
			if(m_MoneySprite[2] != null)
			{
				m_MoneySprite[2].spriteName = value;
			}
		}
	}
	private string MoneySeven
	{
		set
		{
			if(m_MoneyLabel[0] != null)
			{
				m_MoneyLabel[0].text= value;
			}
		}
	}
	private string MoneyForever
	{
		set
		{
			if(m_MoneyLabel[2] != null)
			{
				m_MoneyLabel[2].text= value;
			}
		}
	}

	private string Name
	{
		set
		{
			if(m_NameLabel != null)
			{
				m_NameLabel.text = value;
			}
		}
	}
	private string Charm
	{
		set
		{
			if(m_CharmLabel != null)
			{
				m_CharmLabel.text = value;
			}
		}
	}
	private string Pupularity
	{
		set
		{
			if(m_PupularityLabel != null)
			{
				m_PupularityLabel.text = value;
			}
		}
	}
	private string Info
	{
		set
		{
			if(m_InfoLabel != null)
			{
				m_InfoLabel.text = value;
			}
		}
	}
	private string Valied
	{
		set
		{
			if(m_ValiedLabel != null)
			{
				m_ValiedLabel.text = value;
			}
		}
	}

	/************************************************************************/
	/* 初始化                                                                     */
	/************************************************************************/
	public void Init(string strRoot)
	{
		GameObject go = null;
		
		// Each lookup stands alone: a missing child leaves only its own field unset.
		go = GameObject.Find(strRoot + "/Name");
		if(go != null)
		{
			m_NameLabel = go.GetComponent<UILabel>();
		}
		go = GameObject.Find(strRoot + "/Charm/Label");
		if(go != null)
		{
			m_CharmLabel = go.GetComponent<UILabel>();
		}
		go = GameObject.Find(strRoot + "/Pupularity/Label");
		if(go != null)
		{
			m_PupularityLabel = go.GetComponent<UILabel>();
		}
		go = GameObject.Find(strRoot + "/Time/Time1/GoldPrice/CoinLabel");
		if(go != null)
		{
			m_MoneyLabel[0] = go.GetComponent<UILabel>();
		}
		go = GameObject.Find(strRoot + "/Time/Time1/GoldPrice/GoldCoin");
		if(go != null)
		{
			m_MoneySprite[0] = go.GetComponent<UISprite>();
		}
		go = GameObject.Find(strRoot + "/Time/Time2/GoldPrice/CoinLabel");
		if(go != null)
		{
			m_MoneyLabel[2] = go.GetComponent<UILabel>();
		}
		go = GameObject.Find(strRoot + "/Time/Time2/GoldPrice/GoldCoin");
		if(go != null)
		{
			m_MoneySprite[2] = go.GetComponent<UISprite>();
		}
		go = GameObject.Find(strRoot + "/Time/Valied");
		if(go != null)
		{
			m_ValiedLabel = go.GetComponent<UILabel>();
		}
		
		go = GameObject.Find(strRoot + "/InstructionPanel/Instruction");
		if(go != null)
		{
			m_InfoLabel = go.GetComponent<UILabel>();
		}
		
		// The transform position and clipRange are captured once here as the baseline that
		// SetDetailInfo restores.
		go = GameObject.Find(strRoot + "/InstructionPanel");
		if(go != null)
		{
			m_vPanelPos = go.transform.localPosition;
			m_Panel = go.GetComponent<UIPanel>();
			if(m_Panel != null)
			{
				m_PanelClip = m_Panel.clipRange;
			}
			
		}
	}
	/************************************************************************/
	/* 详细信息处理                                                                     */
	/************************************************************************/
	public void SetDetailInfo(WardrobeItemData item, string szConditions)
	{
		// The restore runs before the null checks, so even a null item resets the panel.
		if(m_Panel != null)
		{
			m_Panel.gameObject.transform.localPosition = m_vPanelPos;
			m_Panel.clipRange = m_PanelClip;
		}
		// With no item or no bag item, the labels keep whatever the previous call wrote.
		if(null == item || null == item.BagItem )
		{
			return;
		}
		if(null != item && item.IsOverDue)
		{
			string strText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ITEM_TIMEOUT);
			Valied = strText;
		}
		else if(-1 == item.BagItem.ValidTime)
		{
			// A ValidTime of -1 selects the permanent-validity message.
			Valied = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.FOREVER_TEST);
		}
		else
		{
			string strText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.VALIED_DATA);
			// The decimal digits of ValidTime are read as two-digit fields. Dividing by 10^8 gives
			// the year offset from 2000, each later modulo and divide pair takes the next two
			// digits for month, day and hour, and the last two digits are dropped.
			uint nYear = 2000 + (uint)item.BagItem.ValidTime/100000000;
			uint nMonth = ((uint)item.BagItem.ValidTime%100000000)/1000000;
			uint nDay = (((uint)item.BagItem.ValidTime%100000000)%1000000)/10000;
			uint nHour = ((((uint)item.BagItem.ValidTime%100000000)%1000000)%10000)/100;
			string strDateTime = string.Empty;
			// If the format message is missing, the validity label is set to an empty string.
			if(null != strText)
			{
				strDateTime = StringFormat.Format(strText, nYear, nMonth, nDay, nHour);
			}
			Valied = strDateTime;
		}

		// The item's Type picks the cast; any other type leaves name, charm, popularity and info
		// unchanged.
		if(EBagItemType.EBagItemType_BaseItem == item.BagItem.Type)
		{
			// The explicit cast throws InvalidCastException when the object is not a PropsItem, so
			// Type must match the runtime class.
			PropsItem PItem = (PropsItem)item.BagItem;
			if(null != PItem && null != PItem.ItemBase)
			{
				Name = PItem.ItemBase.SzName;
				// Charm and popularity are blanked for items and avatars alike, and the info text
				// joins the description and the caller's condition text with a newline.
				Charm = string.Empty;
				Pupularity = string.Empty;
				Info = PItem.ItemBase.SzDescription + "\n" + szConditions;
			}
		}
		else if(EBagItemType.EBagItemType_BaseAvatar == item.BagItem.Type)
		{
			AvatarItem AItem = (AvatarItem)item.BagItem;
			if(null != AItem && null != AItem.AvatarBase)
			{
				Name = AItem.AvatarBase.szName;
				Charm = string.Empty;
				Pupularity = string.Empty;
				Info = AItem.AvatarBase.szDescription + "\n" + szConditions;
			}
		}
	}
}
