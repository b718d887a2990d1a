/*
 * Lists donation detail entries as table rows, one per WishId, using the same row component as
 * received gifts. Awake locates the table, the draggable panel and a hidden template row, and
 * subscribes to Present_UpdateDonatesDetailList. Each event's list goes through AddPresentList,
 * which reuses or clones rows. Repostion then names the rows by their index in
 * PresentSystem.Instance.myDonateDetailList, so the sorted table shows that order.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Present/PresentSendDetailListPanel")]
public class PresentSendDetailListPanel : MonoBehaviour
{
	UIDragPanelContents	dragBack;
	UITable tabelGift;
	UIDraggablePanel dragPanel;
	
	PresentRecvInfoSummary cboPresentRecvInfoSummary;
	
	public bool Visible
	{
		get
		{
			return gameObject.activeInHierarchy;
		}
		set
		{
			gameObject.SetActive( value );
			
			// When the panel is shown and a drag background was assigned, that background is
			// handed this panel, so dragging it scrolls the list.
			if (value && dragBack)
				dragBack.draggablePanel = dragPanel;
		}
	}
	
	public UIDragPanelContents DragBack
	{
		set
		{
			dragBack = value;
		}
	}
	
	List<PresentRecvInfoSummary> listPresentRecvInfoSummary = new List<PresentRecvInfoSummary>();
	
	public void AddPresentList(List<Wish> giftList)
	{
		if (giftList == null)
			return;
		
		foreach(Wish gift in giftList)
		{
			AddPresentInfo(gift);
		}
		
		Repostion();
	}
	
	public PresentRecvInfoSummary AddPresentInfo(Wish gift)
	{
		PresentRecvInfoSummary summary = GetPresentInfo(gift.WishId, true);
		if (null == summary)
		{
			return null;
		}
		
		summary.SetRecvPresentList(gift);
		return summary;
	}
	
	/// <summary>
	/// Scans existing rows by WishId. An unknown id yields null unless createIfMissing is set; in
	/// that case a fresh row is cloned and registered before it is filled.
	/// </summary>
	PresentRecvInfoSummary GetPresentInfo(long wishId, bool createIfMissing)
	{
		foreach(PresentRecvInfoSummary summary in listPresentRecvInfoSummary)
		{
			if (summary.PresentInfo.WishId == wishId)
				return summary;
		}
		
		if (createIfMissing)
		{
			PresentRecvInfoSummary newSummary = CreateNewSummary();
			listPresentRecvInfoSummary.Add(newSummary);
			return newSummary;
		}
		
		return null;
	}
	
	void ClearPresentList()
	{
		// Each delete removes element 0, so the loop runs once per row and then stops.
		while(listPresentRecvInfoSummary.Count > 0)
		{
			DeletePresentInfo(listPresentRecvInfoSummary[0]);
		}
	}
	
	void Repostion()
	{
		List<Wish> giftList = PresentSystem.Instance.myDonateDetailList;

		for(int i=0; i < giftList.Count;i++)
		{
			Wish gift = giftList[i];
			PresentRecvInfoSummary summary = GetPresentInfo(gift.WishId, false);
			// For example, the third entry (i = 2) is named "0003", and sorting by name keeps list
			// order.
			summary.gameObject.name = StringFormat.Format("{0:0000}", i+1);
			
		}
		
		tabelGift.sorted = true;
		tabelGift.Reposition();
	}
	
	void DeletePresentInfo(PresentRecvInfoSummary summary)
	{
		if (!listPresentRecvInfoSummary.Contains(summary))
			return;
		
		listPresentRecvInfoSummary.Remove(summary);
		DestroyImmediate(summary.gameObject);
	}
	
	void Awake()
    {
		tabelGift = NGUITools.FindChildComponent<UITable>(gameObject,"PresentList/Tabel");
		dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(gameObject,"PresentList");
		cboPresentRecvInfoSummary = NGUITools.FindChildComponent<PresentRecvInfoSummary>(gameObject,"PresentList/Tabel/First");
		cboPresentRecvInfoSummary.gameObject.SetActive(false);
		
		EventMgr.Instance.RegisterEvent(EEventType.Present_UpdateDonatesDetailList, OnAddSendPresentDetailList);
    }
	
	private void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.Present_UpdateDonatesDetailList, OnAddSendPresentDetailList);
	}
	
	PresentRecvInfoSummary CreateNewSummary()
	{
		GameObject obj = NGUITools.AddCloneChild(tabelGift.gameObject, cboPresentRecvInfoSummary.gameObject);
		// Activated because the template it copies was hidden in Awake.
		obj.SetActive(true);
		PresentRecvInfoSummary result = obj.GetComponent<PresentRecvInfoSummary>();
		return result;
	}
	
	void OnAddSendPresentDetailList(object param)
	{
		List<Wish> giftList = (List<Wish>)param;
		if (giftList == null)
			return;
		
		AddPresentList(giftList);
	}
	
	void OnDragFinished()
    {
    }
}
