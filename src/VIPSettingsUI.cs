/*
 * Builds and tears down the icon entries of a scrollable VIP settings list. VIPSettingsItemListUI
 * must first get its root through Init, which finds the drag panel and the Grid child. After that,
 * AddItem clones a template into a VIPSettingsItemUI under that grid, GetItem looks entries up by
 * id, and Destroy releases them all. Each item loads its icon through HeadIconLoader and hands it
 * back in its own Destroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class VIPSettingsItemUI
{
    public int _iId;
    public string _szIconPkgName;
    public GameObject _objMain;
    public UITexture _texIcon;
    public SysSettingsVipEvent _eventVip;
    public GameObject _LockObj;

	/// <summary>
	/// Returns early, with every field unset, when the template or drag panel is missing.
	/// </summary>
	public VIPSettingsItemUI(GameObject objCopy, UIDraggablePanel dragPanel, Transform transRoot, int iId, EVipResStyle eStyle, string szAssetIconPkgName, bool bHasRight, int nIndex)
    {
        if (null == objCopy || null == dragPanel)
            return;

        _iId = iId;

        _objMain            = Object.Instantiate(objCopy) as GameObject;
        _objMain.transform.parent = transRoot;
        _objMain.transform.localPosition = Vector3.zero;
        _objMain.transform.localScale = Vector3.one;
        // Appends a three-digit index, so index 7 adds "007" and every clone gets a distinct name
        // in add order.
        _objMain.name += nIndex.ToString("D3");
        _objMain.SetActive(true);
        _LockObj = NGUITools.FindChild(_objMain, "Lock");
        
        UIDragPanelContents content = _objMain.GetComponent<UIDragPanelContents>();
        if (null != content)
        {
            // Hooking the drag panel lets dragging on an item scroll the list.
            content.draggablePanel = dragPanel;
        }

        _texIcon            = NGUITools.FindChildComponent<UITexture>(_objMain, "Tex");
        if( null != _texIcon )
        {
            HeadIconLoader.Instance.LoadIcon(szAssetIconPkgName, _texIcon);
            // The package name is stored only when an icon texture exists; Destroy passes it back
            // to the loader.
            _szIconPkgName   = szAssetIconPkgName;
        }

        _eventVip           = _objMain.GetComponent<SysSettingsVipEvent>();
        if( null != _eventVip )
        {
            _eventVip.ID        = iId;
            _eventVip.Style		= eStyle;
        }

        if(null != _LockObj)
        {
            // The lock overlay is visible when bHasRight is false.
            _LockObj.SetActive(!bHasRight);
        }
    }

    public void Destroy()
    {
        if( null != _objMain )
        {
            // DestroyImmediate removes the object at once rather than at the end of the frame.
            Object.DestroyImmediate( _objMain );
        }

        HeadIconLoader.Instance.Delete(_szIconPkgName, _texIcon);
    }
}

public class VIPSettingsItemListUI
{
    private GameObject _objMain;
    private UIDraggablePanel _dragPanel;
    private UIGrid _grid;
    private List<VIPSettingsItemUI> _itemLst;

    public VIPSettingsItemListUI()
    {

    }

    public void Init(GameObject objMain)
    {
        if (null == objMain)
            return;

        _objMain = objMain;

        _dragPanel = _objMain.GetComponent<UIDraggablePanel>();
        _grid = NGUITools.FindChildComponent<UIGrid>(_objMain, "Grid");

        _itemLst = new List<VIPSettingsItemUI>();
    }

    public void AddItem(GameObject objCopy, EVipResStyle eStyle, int iId, string szAssetIconPkgName, bool bHasRight)
	{
		if(
			(null == _itemLst)
			||
			(null == objCopy)
			||
			(null == _grid)
		)
		{
			return ;
		}

		// The current count becomes the name index, so indices run 0, 1, 2 in add order.
		VIPSettingsItemUI item = new VIPSettingsItemUI(objCopy, _dragPanel, _grid.transform, iId, eStyle, szAssetIconPkgName, bHasRight, _itemLst.Count);
		_itemLst.Add(item);
    }

	/// <summary>
	/// Linear scan that returns the first non-null entry with a matching id, or null.
	/// </summary>
	public VIPSettingsItemUI GetItem(int iId)
	{
		if(
			(null == _itemLst)
		)
        {
            return null;
        }

        for (int i = 0; i < _itemLst.Count; i++)
        {
            if (
            	(null == _itemLst[i])
            	||
            	(_itemLst[i]._iId != iId)
            )
            {
                continue;
            }

            return _itemLst[i];
        }

        return null;
    }

    public void Reposition()
    {
        if (null == _grid )
            return;

        // Only sets a flag; the grid lays itself out on its next update.
        _grid.repositionNow = true;
    }

    public void Destroy()
    {
        if (null != _itemLst)
        {
            for (int i = 0; i < _itemLst.Count; i++ )
            {
                if (null == _itemLst[i])
                    continue;

                _itemLst[i].Destroy();
                _itemLst[i] = null;
            }
            _itemLst.Clear();            
            // After this the list is null, so AddItem and GetItem do nothing until Init is called
            // again.
            _itemLst = null;
        }


    }
}
