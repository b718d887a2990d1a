
/*
 * Builds the row widgets of the exchange screen by cloning a hidden template under a grid parent.
 * ActiveExchangeItem shows one card or prize. Its first constructor looks up the name and icon of
 * a bag item by id and writes an owned-against-needed count. Its second constructor takes a ready
 * name and head-icon asset instead. ActiveExchangeGift is a selectable tab with a byte id, copied
 * into its ActiveExchangeEvent component, plus a background sprite for highlighting and a mark
 * object. Each instance owns its clone, and Destroy removes that clone and releases the icon.
 */
using UnityEngine;

/// <summary>
/// One shown card or prize row; which icon loader Destroy releases through depends on whether
/// _szIconAssetName was set.
/// </summary>
public class ActiveExchangeItem
{
	public GameObject _MainObj;
	public int _iItemId;
	public EBagItemType _eBagItemType;
	public UITexture _TexItem;
	public string _szIconAssetName;
	public UILabel _LabCount;
	public UILabel _LabName;


	/// <summary>
	/// Bag-item row. If the template or the parent is null, the object stays empty with _MainObj
	/// null. An iTotalCount above zero shows progress against a requirement; otherwise the row
	/// shows a plain quantity.
	/// </summary>
	public ActiveExchangeItem( GameObject objCopy, Transform transRoot, int iIndex, int iItemId, int iCount, int iTotalCount )
	{
		if ( null == objCopy || null == transRoot )
		{
			return;
		}

		_MainObj = GameObject.Instantiate( objCopy ) as GameObject;
		_MainObj.transform.parent = transRoot;
		_MainObj.transform.localPosition = Vector3.zero;
		_MainObj.transform.localScale = Vector3.one;
		// The zero-padded index keeps clone names distinct; for example, index 7 appends "007".
		_MainObj.name += iIndex.ToString( "D3" );
		_MainObj.SetActive( true );

		_iItemId = iItemId;
		_eBagItemType = Item.GetBagType( iItemId );
		string szName = string.Empty;
		// Item types other than the two handled cases leave the name label empty.
		switch ( _eBagItemType )
		{
			case EBagItemType.EBagItemType_BaseItem:
			{
				BaseItem ItemInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem( _iItemId );
				if ( ItemInfo != null )
				{
					szName = ItemInfo.SzName;
				}
			}
			break;
			case EBagItemType.EBagItemType_BaseAvatar:
			{
				BaseAvatar AvataInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar( _iItemId );
				if ( AvataInfo != null )
				{
					szName = AvataInfo.szName;
				}
			}
			break;
		}

		_TexItem = NGUITools.FindChildComponent<UITexture>( _MainObj, "Group/ItemImage" );
		if ( null != _TexItem )
		{
			ItemIconLoader.Instance.LoadIcon( _eBagItemType, _iItemId, _TexItem, null, null );
		}

		_LabName = NGUITools.FindChildComponent<UILabel>( _MainObj, "Group/NewName" );
		if ( null != _LabName )
		{
			_LabName.text = szName;
		}

		_LabCount = NGUITools.FindChildComponent<UILabel>( _MainObj, "Group/CountLabel" );
		if ( null != _LabCount )
		{
			string szDes = string.Empty;
			if ( iTotalCount > 0 )
			{
				// Example: iCount 3 with iTotalCount 5 picks COST_CARD_NOT_ENOUGH and shows that
				// message text followed by "3[-]/5"; "[-]" is NGUI markup that ends a colour span.
				MESSAGE_ID iMsgId = iCount >= iTotalCount ? MESSAGE_ID.COST_CARD_ENOUGH : MESSAGE_ID.COST_CARD_NOT_ENOUGH;
				string szMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtString( iMsgId );
				szDes = szMsg + iCount.ToString() + "[-]/" + iTotalCount.ToString();
			}
			else
			{
				szDes = "x" + iCount.ToString();
			}
			_LabCount.text = szDes;
		}
	}

	/// <summary>
	/// Prize row built from a head-icon asset name rather than an item id, so no item table lookup
	/// happens.
	/// </summary>
	public ActiveExchangeItem( GameObject objCopy, Transform transRoot, int iIndex, string szName, string szIconAssetName, int iCount )
	{
		if ( null == objCopy || null == transRoot )
		{
			return;
		}
		
		_MainObj = GameObject.Instantiate( objCopy ) as GameObject;
		_MainObj.transform.parent = transRoot;
		_MainObj.transform.localPosition = Vector3.zero;
		_MainObj.transform.localScale = Vector3.one;
		_MainObj.name += iIndex.ToString( "D3" );
		_MainObj.SetActive( true );

		_TexItem = NGUITools.FindChildComponent<UITexture>( _MainObj, "Group/ItemImage" );
		if ( null != _TexItem )
		{
			HeadIconLoader.Instance.LoadIcon( szIconAssetName, _TexItem );
			// Stored only when the texture child exists, so Destroy releases through
			// ItemIconLoader instead when that child is missing.
			_szIconAssetName = szIconAssetName;
		}

		_LabName = NGUITools.FindChildComponent<UILabel>( _MainObj, "Group/NewName" );
		if ( null != _LabName )
		{
			_LabName.text = szName;
		}

		_LabCount = NGUITools.FindChildComponent<UILabel>( _MainObj, "Group/CountLabel" );
		if ( null != _LabCount )
		{
			_LabCount.text = "x" + iCount.ToString();
		}
	}

	/// <summary>
	/// Removes the clone immediately, then releases the icon through the loader chosen by
	/// _szIconAssetName.
	/// </summary>
	public void Destroy()
	{
		if ( null != _MainObj )
		{
			GameObject.DestroyImmediate( _MainObj );
		}

		if ( string.IsNullOrEmpty( _szIconAssetName ) )
		{
			ItemIconLoader.Instance.Delete( _eBagItemType, _iItemId );
		}
		else
		{
			HeadIconLoader.Instance.Delete( _szIconAssetName, _TexItem );
		}
	}
}

public class ActiveExchangeGift
{
	public GameObject _MainObj;
	public byte _bId;
	public UILabel _LabTitle;
	public UISlicedSprite _SprBack;
	public GameObject _objMark;
	public ActiveExchangeEvent _Event;

	/// <summary>
	/// Gift tab. The id goes into _bId, which RefreshGiftBtn compares against, and into the ID of
	/// the clone's ActiveExchangeEvent component when one is present.
	/// </summary>
	public ActiveExchangeGift( GameObject objCopy, Transform transRoot, byte bId, string szTitle )
	{
		if ( null == objCopy || null == transRoot )
		{
			return;
		}

		_MainObj = GameObject.Instantiate( objCopy ) as GameObject;
		_MainObj.transform.parent = transRoot;
		_MainObj.transform.localPosition = Vector3.zero;
		_MainObj.transform.localScale = Vector3.one;
		_MainObj.name += bId.ToString( "D3" );
		_MainObj.SetActive( true );

		_bId = bId;
		_Event = _MainObj.GetComponent<ActiveExchangeEvent>();
		if ( null != _Event )
		{
			_Event.ID = _bId;
		}

		_LabTitle = NGUITools.FindChildComponent<UILabel>( _MainObj, "Label" );
		if ( null != _LabTitle )
		{
			_LabTitle.text = szTitle;
		}

		_SprBack = NGUITools.FindChildComponent<UISlicedSprite>( _MainObj, "Background" );
		// Background and Mark may be absent, in which case HighLight and ActiveMark do nothing.
		_objMark = NGUITools.FindChild( _MainObj, "Mark" );
	}

	public void HighLight( bool bHighLight )
	{
		if ( null != _SprBack )
		{
			_SprBack.spriteName = bHighLight ? "PressedBack" : "NormalBack";
		}
	}

	public void ActiveMark( bool bActive )
	{
		if ( null != _objMark )
		{
			_objMark.SetActive( bActive );
		}
	}

	public void Destroy()
	{
		if ( null != _MainObj )
		{
			GameObject.DestroyImmediate( _MainObj );
		}
	}
}
