/*
 * Shows donors as grid rows, one per CharId. Awake finds the grid, its draggable panel and a
 * hidden template row, and subscribes to Present_UpdatePresentSendList. OnAddPresentList sorts
 * each incoming List<Donate> in place. AddPresentList then reuses or clones a row per donor, fills
 * it through SetPresentInfo and repositions the grid. Reposition instead names the rows by their
 * index in PresentSystem.Instance.myDonateList for a sorted layout.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Present/PresentSendListPanel")]
public class PresentSendListPanel : MonoBehaviour
{
	public UIDragPanelContents	dragBack;
	UIGrid	gridList;
	UIDraggablePanel dragPanel;
	
	PresentSendInfoSummary cboPresentSendInfoSummary;
	
	public bool Visible
	{
		get
		{
			return gameObject.activeInHierarchy;
		}
		set
		{
			gameObject.SetActive( value );
			
			// Showing the panel hands its draggable panel to dragBack, a public field here, so
			// dragBack must be assigned before Visible is set to true.
			if (value)
				dragBack.draggablePanel = dragPanel;
		}
	}
	
	List<PresentSendInfoSummary> listPresentSendInfoSummary = new List<PresentSendInfoSummary>();
	
	public void AddPresentList(List<Donate> listDonate)
	{
		if (listDonate == null)
			return;
		
		foreach(Donate present in listDonate)
		{
			AddPresentInfo(present);
		}
		
		gridList.Reposition();
	}
	
	public PresentSendInfoSummary AddPresentInfo(Donate present)
	{
		// Rows are keyed by CharId, so two donations from one player share a row, and the later
		// donation's values overwrite the earlier.
		PresentSendInfoSummary summary = GetPresentInfo(present.CharId, true);
		if (null == summary)
		{
			return null;
		}
		
		summary.SetPresentInfo(present);
		return summary;
	}
	
	PresentSendInfoSummary GetPresentInfo(long charId, bool createIfMissing)
	{
		foreach(PresentSendInfoSummary summary in listPresentSendInfoSummary)
		{
			if (summary.PresentInfo.CharId == charId)
				return summary;
		}
		
		if (createIfMissing)
		{
			PresentSendInfoSummary newSummary = CreateNewSummary();
			listPresentSendInfoSummary.Add(newSummary);
			return newSummary;
		}
		
		return null;
	}
	
	void ClearPresentList()
	{
		while(listPresentSendInfoSummary.Count > 0)
		{
			DeletePresentInfo(listPresentSendInfoSummary[0]);
		}
	}
	
	void DeletePresentInfo(PresentSendInfoSummary summary)
	{
		if (!listPresentSendInfoSummary.Contains(summary))
			return;
		
		listPresentSendInfoSummary.Remove(summary);
		DestroyImmediate(summary.gameObject);
	}
	
	void Reposition()
	{
		List<Donate> listDonate = PresentSystem.Instance.myDonateList;
		
		for(int i=0; i < listDonate.Count;i++)
		{
			Donate present = listDonate[i];
			PresentSendInfoSummary summary = GetPresentInfo(present.CharId, false);
			// Index 4 becomes "0005"; with sorted set, the grid orders rows by these names.
			summary.gameObject.name = StringFormat.Format("{0:0000}", i+1);
		}
		
		gridList.sorted = true;
		gridList.Reposition();
	}	
	
	void Awake()
    {
		gridList = NGUITools.FindChildComponent<UIGrid>(gameObject,"PresentList/Grid");
		dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(gameObject,"PresentList");
		cboPresentSendInfoSummary = NGUITools.FindChildComponent<PresentSendInfoSummary>(gameObject,"PresentList/Grid/Present");
		// Template row: hidden so it never shows as a donor, and cloned by CreateNewSummary.
		cboPresentSendInfoSummary.gameObject.SetActive(false);
		
		EventMgr.Instance.RegisterEvent(EEventType.Present_UpdatePresentSendList, OnAddPresentList);
    }
	
	private void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.Present_UpdatePresentSendList, OnAddPresentList);
	}
	
	PresentSendInfoSummary CreateNewSummary()
	{
		GameObject obj = NGUITools.AddCloneChild(gridList.gameObject, cboPresentSendInfoSummary.gameObject);
		obj.SetActive(true);
		PresentSendInfoSummary result = obj.GetComponent<PresentSendInfoSummary>();
		return result;
	}
	
	void OnAddPresentList(object param)
	{
		List<Donate> listGift = (List<Donate>)param;
		if (listGift == null)
			return;
		
		// Sorting happens in the event's own list, so the sender's reference sees the new order
		// too.
		listGift.Sort(SortDonate);
		
		AddPresentList(listGift);
	}
	
	/// <summary>
	/// Orders ascending by Ib, then Coupon, then Point. Donors with Ib 3 and 5 come out with 3
	/// first; on equal Ib, Coupon decides, and only all three equal gives 0.
	/// </summary>
	int SortDonate(Donate donate1, Donate donate2)
    {
        if (donate1.Ib > donate2.Ib)
            return 1;
        else if (donate1.Ib < donate2.Ib)
            return -1;
        else if (donate1.Coupon > donate2.Coupon)
            return 1;
        else if (donate1.Coupon < donate2.Coupon)
            return -1;
        else if (donate1.Point > donate2.Point)
            return 1;
        else if (donate1.Point < donate2.Point)
            return -1;
        else
            return 0;
    }
	
	void OnDragFinished()
    {
    }
}
