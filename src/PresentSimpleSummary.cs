/*
 * One present slot in a list or grid. It holds a Wish and shows the first item's name, an "X"
 * count and an icon loaded through ItemIconLoader. When the slot switches items, the old item id
 * is queued and deleted when the next icon load calls back. OnDestroy deletes the current id and
 * all queued ids. A click fires the tip event with this slot when SendClickMsg is on.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/PresentSimpleSummary")]
public class PresentSimpleSummary : OptListCtrl.OptListSummary {
	private ZenmeTec.Wish presentInfo;
	private UILabel txtName;
	private UITexture texIcon;
	private UILabel txtCount;

	private int currItemId;
	/// <summary>
	/// Ids of earlier icons waiting to be released, oldest first.
	/// </summary>
	private System.Collections.Generic.List<int> listDelId = new System.Collections.Generic.List<int>();

	/// <summary>
	/// On by default. Grid widgets turn it off.
	/// </summary>
	private bool sendClickMsg = true;

	public bool SendClickMsg {
		get {
			return sendClickMsg;
		}
		set {
			sendClickMsg = value;
		}
	}

	/// <summary>
	/// 0 when no wish is set.
	/// </summary>
	public override long UniqueId {
		get {
			return (null == PresentInfo ? 0 : PresentInfo.WishId);
		}
	}
	
	public ZenmeTec.Wish PresentInfo {
		get {
			return presentInfo;
		}
	}
	
	/// <summary>
	/// Only the first item of the wish is used. Null when there is none.
	/// </summary>
	public ZenmeTec.SimpleMallItem PresentItem {
		get {
			if (null == presentInfo || null == presentInfo.Items || presentInfo.Items.Count == 0)
				return null;
			return presentInfo.Items[0];
		}
	}
	
	public bool Show {
		set {
			gameObject.SetActive(value);
		}
	}
	
	public UITexture TexWidget {
		get {
			return texIcon;
		}
	}
	
	public void SetPresent(ZenmeTec.Wish info) {
		// Null is ignored, so the previous wish stays.
		if (null == info)
			return;
		presentInfo = info;
	}
	
	public void LoadIcon() {
		if (null == presentInfo || null == texIcon)
			return;
		ZenmeTec.SimpleMallItem item = PresentItem;
		if (null == item)
			return;
		LoadIcon(item.ItemId, item.Count);
	}
	
	public void LoadIcon(int itemId, int count) {
		// Loading 10 then 20 leaves listDelId [10] and current 20. When 20's icon calls back, 10
		// is deleted. A first load, with currItemId 0, queues nothing.
		if (currItemId > 0)
			listDelId.Add(currItemId);
		currItemId = itemId;

		string szName = "";
		// Base avatars and other items come from different tables. An unknown id returns before
		// the labels and icon change, but currItemId has already moved.
		EBagItemType ebit = Item.GetBagType(itemId);
		if (ebit == EBagItemType.EBagItemType_BaseAvatar) {
			BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(itemId);
			if (null == baseAvatar)
				return;
			szName = baseAvatar.szName;
		} else {
			BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(itemId);
			if (null == baseItem)
				return;
			szName = baseItem.SzName;
		}
		if (null != txtName)
			txtName.text = szName;
		// 设置数量
		if (null != txtCount)
			txtCount.text = "X" + count.ToString();
		// 加载图片
		ItemIconLoader.Instance.LoadIcon(itemId, texIcon, OnLoadCallBack);
	}
	
	// Use this for initialization
	void Awake () {
		txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Back/NewName");
		txtCount = NGUITools.FindChildComponent<UILabel>(gameObject, "Back/Count");
		texIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Back/Icon");
	}

	void OnDestroy() {
		ItemIconLoader.Instance.Delete(currItemId);
		for (int i = 0; i < listDelId.Count; ++i)
			ItemIconLoader.Instance.Delete(listDelId[i]);
		listDelId.Clear();
	}

	void OnLoadCallBack(object param) {
		if (null == listDelId || listDelId.Count == 0)
			return;
		// Releases one queued id per completed load, oldest first.
		ItemIconLoader.Instance.Delete(listDelId[0]);
		listDelId.RemoveAt(0);
	}
	
	public override void OnClick() {
		if (SendClickMsg)
			EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentSimpleTip, this);
	}
	public override void OnSelectItem(bool select) {
	}
	public override void OnLoadData(OptListCtrl.OptListItem item) {
		// A direct cast: another item type throws.
		PresentDetailPanel.PresentData data = (PresentDetailPanel.PresentData)item;
		if (null == data)
			return;
		SetPresent(data.wish);
		LoadIcon();
	}
}
