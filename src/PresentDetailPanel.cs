/*
 * A scrolling list of present records that grows page by page. Each
 * BusinessCardInfo_ShowPresentDetailList event brings a batch, which updates the loading tip,
 * appends wishes not already held and refreshes the OptListCtrl with the whole list. When the
 * loading tip asks for more after a drag, OnDragFinished requests the next batch for the page
 * PresentSystem is showing.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/PresentDetailPanel")]
public class PresentDetailPanel : MonoBehaviour {
	/// <summary>
	/// List item wrapping one Wish. Its UniqueId is the WishId, or 0 without a wish.
	/// </summary>
	public class PresentData : OptListCtrl.OptListItem {
		public ZenmeTec.Wish wish;
		public PresentData(ZenmeTec.Wish w) {
			wish = w;
		}
		public long UniqueId {
			get {
				if (null == wish)
					return 0;
				return wish.WishId;
			}
		}
	}

	/// <summary>
	/// Accumulates across batches. Nothing in this class removes entries.
	/// </summary>
	private System.Collections.Generic.List<PresentData> listPresentData = new System.Collections.Generic.List<PresentData>();

	private OptListCtrl presentListCtrl;	// 滚动列表
	private UIDraggablePanel dragPanel;
	private UIDragPanelLoadTip loadingTip;

	public bool Visible {
		get {
			return gameObject.activeInHierarchy;
		}
		set {
			gameObject.SetActive(value);
		}
	}

	// 为列表添加礼物信息
	public void AddPresentList(System.Collections.Generic.List<ZenmeTec.Wish> giftList) {
		if (null == giftList)
			return;
		foreach (ZenmeTec.Wish elem in giftList) {
			AddPresentInfo(elem);
		}
		// 重刷数据
		if (null != presentListCtrl)
			presentListCtrl.UpdateItemList(listPresentData.ConvertAll<OptListCtrl.OptListItem>(delegate(PresentData data) {
				return data;
			}), false);
	}
	
	// 添加一条礼物信息
	public void AddPresentInfo(ZenmeTec.Wish gift) {
		// 检测参数
		if (null == gift)
			return;
		// 检查是否有重复数据
		if (null != GetPresentInfo(gift.WishId))
			return;
		// 添加新数据
		listPresentData.Add(new PresentData(gift));
	}
	
	// 获取一条礼物信息
	private PresentData GetPresentInfo(long wishId) {
		int index;
		PresentData card;
		for (index = 0; index < listPresentData.Count; index++) {
			card = listPresentData[index];
			// Null entries are skipped.
			if (null != card && card.UniqueId == wishId)
				return card;
		}
		return null;
	}
	
	void Awake() {
		presentListCtrl = gameObject.GetComponent<OptListCtrl>();
		if (null != presentListCtrl) {
			// 设置背景自动填充屏幕
			presentListCtrl.BackgroundFillPanel = true;
		}
		dragPanel = gameObject.GetComponent<UIDraggablePanel>();
		if (null != transform.parent) {
			// LoadingTip is looked up under the parent, as a sibling of this list.
			loadingTip = NGUITools.FindChildComponent<UIDragPanelLoadTip>(transform.parent.gameObject, "LoadingTip");
			if (null != loadingTip) {
				// 设置拉去回掉
				loadingTip.OnWatingLoadCallBack = OnDragFinished;
			}
		}
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_ShowPresentDetailList, OnAddSendPresentDetailList);
	}

	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_ShowPresentDetailList, OnAddSendPresentDetailList);
	}

	void OnAddSendPresentDetailList(object param)
	{
		// A direct cast: a null parameter returns below, and a non-list parameter throws.
		System.Collections.Generic.List<ZenmeTec.Wish> gList = (System.Collections.Generic.List<ZenmeTec.Wish>)param;
		if (null == gList)
			return;
		if (null != loadingTip) {
			EventMgr.Instance.PushEvent(EEventType.DragPanelLoadTip, dragPanel);
			// A non-empty batch re-arms the tip to offer more.
			loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RANK_CHECK_MORE_INFO);
			loadingTip.CanWaiting = true;
			// An empty batch switches the tip to the end-of-list message and turns waiting off.
			if (gList.Count == 0) {
				loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.RANK_MAX_COUNT_TIP);
				loadingTip.CanWaiting = false;
			}
		}
		AddPresentList(gList);
	}

	private void OnDragFinished() {
		presentListCtrl.IsInBottom();

		long charId = BusinessCardMgr.Instance.CharId;
		// Only the Gift and DonateDetail pages send a request. Other pages do nothing.
		if (PresentSystem.Instance.CurrShowPage == EPresentUIPage.Gift)
			PresentSystem.Instance.QueryMyGiftsMsg(charId);
		else if (PresentSystem.Instance.CurrShowPage == EPresentUIPage.DonateDetail)
			PresentSystem.Instance.QueryMyDonateDetailMsg(charId);
	}
}
