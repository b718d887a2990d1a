/*
 * Click handlers for the present module on a business card. Each handler fires events to open or
 * close the present list panel and pick its page. The two list handlers also ask PresentSystem to
 * load data for the current card's character.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/PresentEvent")]
public class PresentEvent : MonoBehaviour {
	////////////////////////////////////////////
	// 个人名片界面的赠送礼物模块
	////////////////////////////////////////////

	void OnPresentWidgetClick()
	{
		// 跳转界面到礼物显示界面
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentListPanel, true);	// 显示礼物列表栏
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentListPanelTip, EPresentUIPage.Gift);	// 跳转到收到的礼物
		// Runs after the panel and page events, so the data request is for the page just selected.
		PresentSystem.Instance.ShowPresentUI(BusinessCardMgr.Instance.CharId, EPresentUIPage.Gift);	// 创建客户端数据
	}

	void OnSendPresentWidgetClick()
	{
		// 跳转界面到赠礼明细
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentListPanel, true);	// 显示礼物列表栏
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentListPanelTip, EPresentUIPage.DonateDetail);	// 跳转到赠送明细界面
		// Same order as the received-present handler, for the donation detail page.
		PresentSystem.Instance.ShowPresentUI(BusinessCardMgr.Instance.CharId, EPresentUIPage.DonateDetail);	// 创建客户端数据
	}

	void OnPresentSimpleTipClick() {
		// A null parameter makes PresentSimpleTip hide itself.
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentSimpleTip, null);
	}

	void OnReturnClick()
	{
		// False hides the present list panel.
		EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentListPanel, false);
	}
}
