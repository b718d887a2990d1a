/*
 * Shows up to five icons of presents a character received on the business card. ShowDetail asks
 * PresentSystem for the list only when the section is visible and that character has not been
 * answered yet. The reply arrives through the BusinessCardInfo_ShowPresentList event in
 * RecvDetail, which shows one slot per gift and hides the rest. Awake collects the slots and
 * registers the handler. OnDestroy removes it.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/GroupPresentWidget")]
public class GroupPresentWidget : MonoBehaviour {
	/// <summary>
	/// Slot count, matching children Grid/Item0 through Grid/Item4.
	/// </summary>
	const int MAX_SHOW_WIDGET_COUNT = 5;
	private UIPanel panel;
	private long queryCharId;
	private bool isQueried;
	private UIWidget txtPresentTotal;
	private UILabel txtCardTotal;
	private UILabel txtDiamonTotal;
	private UILabel txtNoPresentTip;
	private UISprite spPresentTip;
	private GameObject objNoPresentTip;

	/// <summary>
	/// Write-only. Does nothing if the NoPresentTip child was not found.
	/// </summary>
	private bool ShowNoPresentTip {
		set {
			if (null != objNoPresentTip) {
				objNoPresentTip.SetActive(value);
			}
		}
	}

	private System.Collections.Generic.List<PresentSimpleSummary> listPresentSimpleSummary = new System.Collections.Generic.List<PresentSimpleSummary>();

	// 查询显示数据
	public void ShowDetail(long charId) {
		// isQueried is set only in RecvDetail, so calls made before a reply arrives query again.
		if (isQueried && queryCharId == charId)
			return;
		// 如果看不到界面，就不去查
		if(null == panel || null == txtPresentTotal)
			return;
		// Queries if either the top label or the first slot's icon is visible. Indexing slot 0
		// assumes Awake found at least one slot.
		if(!panel.IsVisible(txtPresentTotal) && !panel.IsVisible(listPresentSimpleSummary[0].TexWidget))
			return;
		queryCharId = charId;
		// Requests from offset 0 as many entries as there are slots, normally 5.
		PresentSystem.Instance.QueryPresentMsg(charId, 0, listPresentSimpleSummary.Count);
	}

	// 异步返回查询数据
	public void RecvDetail(object param) {
		// A parameter of any other type is ignored.
		ZenmeTec.SCMyGiftsMsg msg = param as ZenmeTec.SCMyGiftsMsg;
		if (null == msg)
			return;
		// 设置背景贴图
		if (null != spPresentTip)
			spPresentTip.spriteName = BusinessCardMgr.Instance.isSelf ? "MyPresent" : "OtherPresent";
		// Lets ShowDetail skip the same character from now on.
		isQueried = true;
		// 查询过
		System.Collections.Generic.List<ZenmeTec.Wish> giftList = msg.Datas;
		if (null == giftList)
			giftList = new System.Collections.Generic.List<ZenmeTec.Wish>();
		if (null != giftList) {
			int giftLenh = giftList.Count;
			bool isSelf = BusinessCardMgr.Instance.isSelf;
			ShowNoPresentTip = (giftLenh == 0);	// 如果里面的花礼品数量为0，显示没有文字提示
			for (int i = 0, iMax = listPresentSimpleSummary.Count; i < iMax; ++i) {
				PresentSimpleSummary sum = listPresentSimpleSummary[i];
				if (null == sum)
					continue;
				// With 2 gifts and 5 slots, slots 0–1 are shown and 2–4 hidden. A shown gift with
				// no items keeps whatever icon the slot had before.
				sum.Show = (giftLenh > i);
				if (giftLenh > i && null != giftList[i].Items && giftList[i].Items.Count > 0)
					sum.LoadIcon(giftList[i].Items[0].ItemId, giftList[i].Items[0].Count);
			}
		}
	}

	void Awake() {
		panel = NGUITools.FindInParents<UIPanel>(gameObject);
		for (int i = 0; i < MAX_SHOW_WIDGET_COUNT; ++i) {
			// Missing children are skipped, so the list can hold fewer than five and positions can
			// differ from child numbers.
			PresentSimpleSummary sum = NGUITools.FindChildComponent<PresentSimpleSummary>(gameObject, "Grid/Item" + i);
			if (null == sum)
				continue;
			// These slots do not open the present tip when clicked.
			sum.SendClickMsg = false;
			sum.Show = false;
			listPresentSimpleSummary.Add(sum);
		}
		txtPresentTotal = NGUITools.FindChildComponent<UIWidget>(gameObject, "TopLabel/MyPresent");
		txtCardTotal = NGUITools.FindChildComponent<UILabel>(gameObject, "Nophoto");
		txtDiamonTotal = NGUITools.FindChildComponent<UILabel>(gameObject, "PhotoAlbumGrid");
		txtNoPresentTip = NGUITools.FindChildComponent<UILabel>(gameObject, "NoPresentTip/Label");
		objNoPresentTip = NGUITools.FindChild(gameObject, "NoPresentTip");
		if (null != txtNoPresentTip)
			txtNoPresentTip.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PRESENT_NO_RECV_PRESENT_TIP);
		// The no-present tip starts visible until a reply reports gifts.
		ShowNoPresentTip = true;
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_ShowPresentList, RecvDetail);
		// Same child as txtPresentTotal. Its sprite switches between own and other card in
		// RecvDetail.
		spPresentTip = NGUITools.FindChildComponent<UISprite>(gameObject, "TopLabel/MyPresent");
	}

	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_ShowPresentList, RecvDetail);
	}
}
