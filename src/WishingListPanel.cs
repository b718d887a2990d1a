/*
 * Shows a scrollable table of wish rows, one WishingListSummay per wish, each cloned from a hidden
 * template row. A wish list from the Wishing_UpdateWishingList event, or from a direct
 * RefreshWishList call, rebuilds the table: old rows are destroyed, new rows are made in list
 * order, and after the frame ends each row is renamed by its position so that the sorted table
 * lays them out in that order. The event subscription lasts from Awake to OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("welroro/Wishing/WishingListPanel")]
public class WishingListPanel : MonoBehaviour {

	/// <summary>
	/// Holds only the cloned rows and not the template, so clearing the table never destroys the
	/// template.
	/// </summary>
	List<WishingListSummay> listWishingListSummay = new List<WishingListSummay>();
	WishingListSummay cboWishingListSummayTemplate;

	public UIDragPanelContents dragBack;

	UITable tableWish;
	UIDraggablePanel dragPanel;

	void Awake()
	{
        tableWish = NGUITools.FindChildComponent<UITable>(gameObject, "Table");
		dragPanel = gameObject.GetComponent<UIDraggablePanel>();
		cboWishingListSummayTemplate = NGUITools.FindChildComponent<WishingListSummay>(gameObject, "Table/First");
		// The template stays hidden and serves only as the source for clones.
		cboWishingListSummayTemplate.gameObject.SetActive(false);

		EventMgr.Instance.RegisterEvent(EEventType.Wishing_UpdateWishingList, OnRefreshWishList);
	}

	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.Wishing_UpdateWishingList, OnRefreshWishList);
	}

    public bool Visible {
        get
        {
            return this.gameObject.activeInHierarchy;
        }
        set
        {
            gameObject.SetActive(value);
			// On show, the shared background drag area is pointed at this panel, so drags on the
			// background scroll this list.
			if(value)
				dragBack.draggablePanel = dragPanel;
        }
    }

	WishingListSummay CreateNewSummary()
	{
		GameObject objSummary = NGUITools.AddCloneChild(tableWish.gameObject, cboWishingListSummayTemplate.gameObject);
		objSummary.SetActive(true);
		WishingListSummay presentInfoSummaryComponent = objSummary.GetComponent<WishingListSummay>();

		return presentInfoSummaryComponent;
	}

	public void RefreshWishList(List<ZenmeTec.Wish> wishList)
	{
		if (null == wishList)
		{
			return;
		}
		
		// Rows are rebuilt from scratch, and a wish id that appears twice in the list gets two
		// rows.
		ClearWishList();
		
		foreach (ZenmeTec.Wish wish in wishList)
		{
			AddWishInfo(wish);
		}
		
		// The coroutine keeps the same list instance, so if the list changes before the frame
		// ends, the names follow its new contents.
		StartCoroutine(Repostion(wishList));
	}

	void OnRefreshWishList(object param)
	{
		List<ZenmeTec.Wish> wishList = (List<ZenmeTec.Wish>)param;
		if (null == wishList)
		{
			return;
		}

		RefreshWishList(wishList);
	}

	private IEnumerator Repostion(List<ZenmeTec.Wish> wishList)
	{
		// wait a frame for changes to take effect
		yield return new WaitForEndOfFrame();

		for (int i = 0; i < wishList.Count; i++)
		{
			ZenmeTec.Wish wish = wishList[i];
			
			WishingListSummay wishSummary = GetWishInfo(wish.WishId);
			if (null == wishSummary)
			{
				continue;
			}
			// Names are zero-padded one-based positions, so the third wish becomes 0003 and
			// sorting by name matches list order. GetWishInfo returns the first row with a
			// matching id, so when ids repeat only that row is renamed.
			wishSummary.gameObject.name = StringFormat.Format("{0:0000}", i+1);
		}
		
		tableWish.sorted = true;
		tableWish.Reposition();
	}

	WishingListSummay GetWishInfo(long wishId)
	{
		foreach (WishingListSummay wishSummary in listWishingListSummay)
		{
			if (wishSummary.Wish.WishId == wishId)
			{
				return wishSummary;
			}
		}

		return null;
	}

	void DeletePresentInfo(WishingListSummay summary)
	{
		if (!listWishingListSummay.Contains(summary))
		{
			return;
		}
		
		listWishingListSummay.Remove(summary);
		// DestroyImmediate removes the row at once, so the rows added right after this are the
		// only clones under the table.
		DestroyImmediate(summary.gameObject);
	}

	public WishingListSummay AddWishInfo(ZenmeTec.Wish wish)
	{
		WishingListSummay wishSummary = CreateNewSummary();
		if (null == wishSummary)
		{
			return null;
		}
		
		listWishingListSummay.Add(wishSummary);
		wishSummary.SetWishItemList(wish);
		
		return wishSummary;
	}

	void ClearWishList()
	{
		while (listWishingListSummay.Count > 0)
		{
			// Each call removes the head from the list, so the loop ends once the list is empty.
			DeletePresentInfo(listWishingListSummay[0]);
		}
	}
	
	void OnDragFinished()
	{

	}
}
