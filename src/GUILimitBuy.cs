/*
 * Drives the limited-sale panel: a left list of activities, a grid of sale items for the chosen
 * activity, and a pop-up detail box for the selected item. OnInitMainUI hides the template
 * objects, registers handlers for the detail and selection events, selects activity index 0, and
 * reports load completion to LimitBuyMgr. SetActivityLiftInfo and SetItemListInfo rebuild their
 * grids from data. Choosing an activity fills its description and time labels and sends a request
 * for its items by ID. Selection and detail placement are read from LimitBuyMgr.Instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using ZenmeTec;

public class GUILimitBuy : GUIBase
{

	//--------------------------------------------------------
	private GameObject m_objItemDetail = null;			// 选中时，道具详细信息
	/// <summary>
	/// Both positions are copied from the DetailUp and DetailDown marker objects, and stay at zero
	/// when a marker is missing.
	/// </summary>
	private Vector3 m_DetailUpShowPos = Vector3.zero;	// 上方显示时详细信息的显示位置
	private Vector3 m_DetailDownShowPos = Vector3.zero;	// 下方方显示时详细信息的显示位置
	private UIMallItemDetail m_UIMallItemDetail = new UIMallItemDetail();   //MallItem详细

	/// <summary>
	/// Hidden template cloned once per sale item.
	/// </summary>
	private GameObject m_SmallItemObj;
    /// <summary>
    /// Holds the same rows as m_lstUISmallPage, but lookups use only m_lstUISmallPage, which
    /// ClearActivityList also empties.
    /// </summary>
    private List<UILimitBuyItem> m_SmallItemList = new List<UILimitBuyItem>();
    private UIGrid m_ItemPageGrid;
    
	//------------------------活动列表------------------------------
	private UIGrid m_ActivityListGrid;
	private GameObject m_ActivityItemObj;
	private List<GameObject> m_ActivityItemList = new List<GameObject>();
	/// <summary>
	/// Row whose buy button is currently shown, so the next selection can hide it.
	/// </summary>
	private UILimitBuyItem m_LastSelectMallItem = null; //最后一个选择的ui
    private List<UILimitBuyItem> m_lstUISmallPage = new List<UILimitBuyItem>();
    private UISlicedSprite m_CurrentSelActivity;
    /// <summary>
    /// Collects item IDs across every SetItemListInfo call and is never cleared. OnDestroyUI
    /// deletes an icon for each entry.
    /// </summary>
    private List<int> m_ItemList = new List<int>();
    private UILabel m_activityDesLbl;
    private UILabel m_activityTimeLbl;
	
	public GUILimitBuy()
	{
		
	}
	
	public override void OnInitMainUI(AssetBundle AssetData)
    {
		// Without the UI object, nothing is bound or registered, and no request is sent.
		if (null == m_UIObject)
		{
			return;
		}
		
		m_objItemDetail = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailInfo");

		m_UIMallItemDetail.Init(m_strUIRoot + "/Main/ItemSlot/DetailInfo");
		
		if (null != m_objItemDetail)
		{
			m_objItemDetail.SetActive(false);
		}
		
		GameObject tmpObject = null;
		// 获取详细信息显示位置
		tmpObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailUp");
		if (null != tmpObject)
		{
			m_DetailUpShowPos = tmpObject.transform.localPosition;
		}
		
		tmpObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailDown");
		if (null != tmpObject)
		{
			m_DetailDownShowPos = tmpObject.transform.localPosition;
		}

        //小按钮
        m_SmallItemObj = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/ItemCopy");
        if (m_SmallItemObj != null)
        {
            m_SmallItemObj.SetActive(false);
        }
        tmpObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/Grid");
        if (tmpObject != null)
        {
            m_ItemPageGrid = tmpObject.GetComponent<UIGrid>();
        }
        //////////////////////活动列表//////////////////////
        m_ActivityItemObj = GameObject.Find(m_strUIRoot + "/Main/LeftList/List0");
        if (m_ActivityItemObj != null)
        {
            m_ActivityItemObj.SetActive(false);
        }
        tmpObject = GameObject.Find(m_strUIRoot + "/Main/LeftList/Grid");
        if (tmpObject != null)
        {
            m_ActivityListGrid = tmpObject.GetComponent<UIGrid>();
        }

        tmpObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Instruction");
        if (tmpObject != null)
        {
            m_activityDesLbl = tmpObject.GetComponent<UILabel>();
        }
        //Time
        tmpObject = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Time");
        if (tmpObject != null)
        {
            m_activityTimeLbl = tmpObject.GetComponent<UILabel>();
        }

        // Handlers are registered before the first selection. At that point the activity list is
        // usually empty, so index 0 falls back to activity ID 0.
        EventMgr.Instance.RegisterEvent(EEventType.LimitBuy_ShowDetail, ShowMallItemDetail);
        EventMgr.Instance.RegisterEvent(EEventType.LimitBuy_UpdateSelect, UpdateSelect);
        //打开后选择第一页
        OnActivityItemClick(0);
        LimitBuyMgr.Instance.UiLoadFinish();
	}
    
    public override void OnDestroyUI()
    {
        foreach (int itemID in m_ItemList)
        {
            EBagItemType type = Item.GetBagType(itemID);
            ItemIconLoader.Instance.Delete(type, itemID);
        }
        EventMgr.Instance.UnRegisterEvent(EEventType.LimitBuy_ShowDetail, ShowMallItemDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.LimitBuy_UpdateSelect, UpdateSelect);
    }
    
    public override void OnFocus(object obj)
    {

    }

    public override GUIBase.EBackgroundState showBackgroundState
    {
        get
        {
            return GUIBase.EBackgroundState.Show;
        }
    }
	
	/// <summary>
	/// obj must be a boxed bool. The up or down position is reapplied on every call, even when the
	/// box is already showing.
	/// </summary>
	private void ShowMallItemDetail(object obj)
	{
		if (null == obj || null == m_objItemDetail)
		{
			return;
		}
		bool bIsShow = (bool)obj;
		
		if ( LimitBuyMgr.Instance.IsUpShowDetail )
		{
			m_objItemDetail.transform.localPosition = m_DetailUpShowPos;
		}
		else
		{
			m_objItemDetail.transform.localPosition = m_DetailDownShowPos;
		}
		
		if (bIsShow)
		{
			// Showing an already active box returns without restarting the tween or refreshing its
			// contents.
			if (m_objItemDetail.activeSelf) 
			{
				return;
			}
			m_objItemDetail.SetActive(true);
			TweenScale.Begin(m_objItemDetail, 0.2f, Vector3.one, OnShowMallItemDetailFinished, bIsShow);
			UpdateItemDetail();
		}
		else
		{
			// Hiding tweens to zero scale and leaves the object active, so the finish callback has
			// to deactivate it.
			TweenScale.Begin(m_objItemDetail, 0.2f, Vector3.zero, OnShowMallItemDetailFinished, bIsShow);
		}
	}
	
	public void OnShowMallItemDetailFinished(UITweener tween)
	{
		// mUserParam carries the bool passed to TweenScale.Begin, so it tells a finished show
		// apart from a finished hide.
		if (null == tween || null == tween.mUserParam || null == m_objItemDetail )
		{
			return;
		}
		bool bIsShow = (bool)tween.mUserParam;
		if (bIsShow)
		{
			// After a show, the scale is snapped to exactly one so the box ends at full size.
			m_objItemDetail.transform.localScale = Vector3.one;
		}
		m_objItemDetail.SetActive(bIsShow);
	}
	
	//刷新详细
	private void UpdateItemDetail()
	{
		// The detail contents always come from the manager's current selection.
		if (m_UIMallItemDetail == null)
		{
			return;
		}
        m_UIMallItemDetail.SetDetailInfo(LimitBuyMgr.Instance.SelectedMallItem);
	}

    public void ClearItemList()
    {
        //清空
        if (m_ItemPageGrid!=null)
        {
            // Child 0 is taken repeatedly. DestroyImmediate detaches it at once so childCount
            // drops, whereas a deferred Destroy would leave the count unchanged and the loop would
            // never end.
            while (m_ItemPageGrid.transform.childCount != 0)
            {
                Transform child = m_ItemPageGrid.transform.GetChild(0);
                if (child != null)
                {
                    DestroyImmediate(child.gameObject);
                }
            }
        }
        m_SmallItemList.Clear();
        m_lstUISmallPage.Clear();
    }

    /// <summary>
    /// Rebuilds the item grid from scratch, and the first failed Instantiate stops the build before
    /// the grid is repositioned.
    /// </summary>
    public void SetItemListInfo(List<LimitSaleItem> infoList)
    {
        ClearItemList();
        if (m_ItemPageGrid == null)
            return;

        foreach(var info in infoList)
        {
            GameObject item = Instantiate(m_SmallItemObj) as GameObject;
            if (item == null)
            {
                return;
            }
            item.SetActive(true);
            item.transform.parent = m_ItemPageGrid.transform;
            // Rows start at the template's position and scale, and the grid repositions them once
            // all are added.
            item.transform.localPosition = m_SmallItemObj.transform.localPosition;
            item.transform.localScale = m_SmallItemObj.transform.localScale;

            UILimitBuyItem uiItem = new UILimitBuyItem(item);
            uiItem.SetInfo(info);
            m_ItemList.Add(info.ItemId);
            m_lstUISmallPage.Add(uiItem);
            m_SmallItemList.Add(uiItem);
        }

        m_ItemPageGrid.repositionNow = true;
    }

    //活动列表
    public void ClearActivityList()
    {
        // The same immediate-destroy loop as ClearItemList is used for the activity rows.
        if (m_ActivityListGrid != null)
        {
            while (m_ActivityListGrid.transform.childCount != 0)
            {
                Transform child = m_ActivityListGrid.transform.GetChild(0);
                if (child != null)
                {
                    DestroyImmediate(child.gameObject);
                }
            }
        }
        // The item lookup list is emptied here too, so GetUIMallItem finds nothing until
        // SetItemListInfo runs again.
        m_lstUISmallPage.Clear();
        m_ActivityItemList.Clear();
        m_CurrentSelActivity = null;
        
    }


    public void SetActivityLiftInfo(List<LimitSaleActivity> actList)
    {
        ClearActivityList();
        if (m_ActivityListGrid == null)
            return;
        int index = 0;
        foreach (var act in actList)
        {
            GameObject item = Instantiate(m_ActivityItemObj) as GameObject;
            if (item == null)
            {
                return;
            }
            item.SetActive(true);
            item.transform.parent = m_ActivityListGrid.transform;
            item.transform.localPosition = m_ActivityItemObj.transform.localPosition;
            item.transform.localScale = m_ActivityItemObj.transform.localScale;
            // Pads one-digit indices: index 3 gives List03 and 12 gives List12, so names from 0 to
            // 99 compare in index order.
            string strName = index.ToString();
            if (index < 10)
            {
                strName = "0" + index.ToString();
            }
            item.name = "List" + strName;
            m_ActivityItemList.Add(item);

            UILabel lbl = NGUITools.FindChildComponent<UILabel>(item, "Label");
            if (lbl != null)
            {
                if (act.Name != null)
                {
                    lbl.text = act.Name;
                }
                else
                {
                    lbl.text = string.Empty;
                }
            }

            LimitBuyUIEvent liEvent = item.GetComponent<LimitBuyUIEvent>();
            if (liEvent != null)
            {
                // The activity ID is stored on the row's event component, and OnActivityItemClick
                // reads it back.
                liEvent.mActivityId = act.ActivityId;
                liEvent.nActivityIndex = index;
            }
            ++index;
        }
        m_ActivityListGrid.Reposition();
        // After a rebuild, the first activity is selected, which also requests its items.
        OnActivityItemClick(0);
    }
    
    /// <summary>
    /// An out-of-range index or a row without LimitBuyUIEvent falls back to an empty activity with
    /// ID 0, and the request below is still sent.
    /// </summary>
    public void OnActivityItemClick(int nIndex)
    {
        if(m_CurrentSelActivity != null)
        {
            // The previous highlight is reset before looking up the new one, so at most one row
            // shows the pressed sprite.
            m_CurrentSelActivity.spriteName = "NormalBack";
            m_CurrentSelActivity = null;
        }
        LimitSaleActivity info = null;
        if (m_ActivityItemList != null && m_ActivityItemList.Count > nIndex && m_ActivityItemList[nIndex] != null)
        {
            GameObject obj = m_ActivityItemList[nIndex];
            if (obj != null)
            {
                LimitBuyUIEvent liEvent = obj.GetComponent<LimitBuyUIEvent>();
                if (liEvent != null)
                {
                    info = LimitBuyMgr.Instance.GetActivityInfoByActivityId(liEvent.mActivityId);
                    // The child is found by its name NormalBack. Only its sprite changes to
                    // PressedBack, and the name stays, so later lookups still find it.
                    UISlicedSprite slicedSprite = NGUITools.FindChildComponent<UISlicedSprite>(obj, "NormalBack");
                    if (slicedSprite != null)
                    {
                        slicedSprite.spriteName = "PressedBack";
                        m_CurrentSelActivity = slicedSprite;
                    }
                }
            }
        }
        if (info == null)
        {
            info = new LimitSaleActivity();
            info.ActivityId = 0;
            info.Description = string.Empty;
            info.Name = string.Empty;
        }

        //说明
        if (m_activityDesLbl != null)
        {
            // A null description shows as an empty label.
            if (info.Description != null)
            {
                m_activityDesLbl.text = info.Description;
            }
            else
            {
                m_activityDesLbl.text = string.Empty;
            }
        }
        //时间
        if (m_activityTimeLbl != null)
        {
            // Only the first time window is shown, as "start -- end". A null first entry shows an
            // empty label.
            if (info.LimitTime != null && info.LimitTime.Any())
            {
                string strTime = string.Empty;
                if (info.LimitTime[0] != null)
                {
                    strTime = info.LimitTime[0].StartTime + " -- " + info.LimitTime[0].EndTime;
                }
                m_activityTimeLbl.text = strTime;
            }
            else
            {
                m_activityTimeLbl.text = string.Empty;
            }
        }

        //发送消息
        LimitBuyMgr.Instance.Send_LimitSaleActivityItemMsg(info.ActivityId);
    }

    /// <summary>
    /// 获得小ui
    /// </summary>
    /// <param name="itemID"></param>
    /// <returns></returns>
    private UILimitBuyItem GetUIMallItem(int itemID)
    {
        // Returns the first row whose item ID matches, or null when there is none.
        if (m_lstUISmallPage == null)
        {
            return null;
        }
        foreach (UILimitBuyItem mallItem in m_lstUISmallPage)
        {
            if (mallItem == null)
            {
                continue;
            }
            if (mallItem.GetItemID() == itemID)
            {
                return mallItem;
            }
        }
        return null;
    }

    private void HideLastSelectMallItem()
    {
        if (m_LastSelectMallItem == null)
        {
            return;
        }
        // Firing LimitBuy_ShowDetail with false reaches ShowMallItemDetail through the registered
        // handler, which starts the hide tween. m_LastSelectMallItem is kept, so later calls hide
        // the same row again.
        m_LastSelectMallItem.ShowBuyButton(false);
        EventMgr.Instance.FireEvent(EEventType.LimitBuy_ShowDetail, false);
    }

    public void UpdateSelect(object obj)
    {
        // The previous selection is always hidden first. The new row's buy button is shown only
        // when a selection exists and its row is in the current grid.
        HideLastSelectMallItem();
        if (m_lstUISmallPage == null)
        {
            return;
        }
        if (LimitBuyMgr.Instance.SelectedMallItem == null)
        {
            return;
        }
        UILimitBuyItem mallItem = GetUIMallItem(LimitBuyMgr.Instance.SelectedMallItem.ItemId);
        if (mallItem == null)
        {
            return;
        }
        mallItem.ShowBuyButton(true);
        m_LastSelectMallItem = mallItem;
    }
}
