/*
 * A popup that shows details of a clicked present slot. Awake hides it and registers for
 * BusinessCardInfo_ShowPresentSimpleTip. A null event parameter hides it. A PresentSimpleSummary
 * fills the name, price, currency sprite, head icon and date, using received or sent wording by
 * the current page, then places the popup under the slot and shows it.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/PresentSimpleTip")]
public class PresentSimpleTip : MonoBehaviour {
	UILabel txtName;
	UILabel txtPrice;
	UILabel txtSendTime;
	UISprite spPriceType;
	UITexture texHeadIcon;
	UserHeadIconWidget headIconWidget;

	/// <summary>
	/// Fills the tip with the sender wording. OnShowPresentSimpleTip uses it for any page other
	/// than Gift.
	/// </summary>
	public void SetSendPresentInfo(ZenmeTec.Wish present) {
		if (null == present)
			return;
		SetBaseInfo(present);
		string szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PRESENT_SENDER_TIP);
		// Inserts the other character's name into the message template.
		szTip = StringFormat.Format(szTip, present.OverCharName);
		if (null != txtName)
			txtName.text = szTip;
		// 获得日期
		System.DateTime sendTime = MathUtility.TransSrvTimeStampToLocalTime(present.OverTime);
		// Month and day are not zero-padded, so month 3 day 7 shows as "-3-7" after the year.
		string date = StringFormat.Format("{0}-{1}-{2}", sendTime.Year, sendTime.Month, sendTime.Day);
		szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PRESENT_SENDER_TIME_TIP);
		szTip = StringFormat.Format(szTip, date);
		if (null != txtSendTime)
			txtSendTime.text = szTip;
	}
	/// <summary>
	/// Fills the tip with the receiver wording, used on the Gift page.
	/// </summary>
	public void SetRecvPresentInfo(ZenmeTec.Wish present) {
		if (null == present)
			return;
		SetBaseInfo(present);
		string szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PRESENT_RECIVER_TIP);
		szTip = StringFormat.Format(szTip, present.OverCharName);
		if (null != txtName)
			txtName.text = szTip;
		// 获得日期
		System.DateTime sendTime = MathUtility.TransSrvTimeStampToLocalTime(present.OverTime);
		string date = StringFormat.Format("{0}-{1}-{2}", sendTime.Year, sendTime.Month, sendTime.Day);
		szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PRESENT_RECIVER_TIME_TIP);
		szTip = StringFormat.Format(szTip, date);
		if (null != txtSendTime)
			txtSendTime.text = szTip;
	}
	/// <summary>
	/// Sets the head icon, price and currency sprite shared by both wordings. The caller has
	/// already checked the present for null.
	/// </summary>
	private void SetBaseInfo(ZenmeTec.Wish present) {
		// 设置头像
		headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, present.OverHeadIconId, texHeadIcon);
		
		if (null != present.Items && present.Items.Count > 0) {
			ZenmeTec.SimpleMallItem item = present.Items[0];
			if (null != txtPrice)
				txtPrice.text = (item.Price * item.Count).ToString();
			if (null != spPriceType)
				spPriceType.spriteName = item.CurrencyType == 0 ? "GoldCoin" : "Ticket";
		}
	}

	void Awake() {
		txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name");
		txtPrice = NGUITools.FindChildComponent<UILabel>(gameObject, "Price");
		txtSendTime = NGUITools.FindChildComponent<UILabel>(gameObject, "Time");
		spPriceType = NGUITools.FindChildComponent<UISprite>(gameObject, "Gold");
		texHeadIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Head");
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_ShowPresentSimpleTip, OnShowPresentSimpleTip);
		// 开始一定要隐藏
		gameObject.SetActiveRecursively(false);
	}
	
	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_ShowPresentSimpleTip, OnShowPresentSimpleTip);
		UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
	}

	void OnShowPresentSimpleTip(object param) {
		if (null == param) {
			// A null parameter hides the tip, as sent by PresentEvent.
			gameObject.SetActiveRecursively(false);
			return;
		}
		PresentSimpleSummary sum = (param as PresentSimpleSummary);
		// Other parameter types are ignored, so the tip stays as it was.
		if (null == sum)
			return;
		// 设置礼物信息
		if (PresentSystem.Instance.CurrShowPage == EPresentUIPage.Gift)
			SetRecvPresentInfo(sum.PresentInfo);
		else
			SetSendPresentInfo(sum.PresentInfo);
		// 设置显示位置
		GameObject objClick = sum.gameObject;
		Bounds clickBounds = NGUIMath.CalculateRelativeWidgetBounds(objClick.transform);
		Vector3 pos = objClick.transform.localPosition;
		// Moves down by half the slot's bounds height, for example from y 0 to -40 for a slot 80
		// high.
		pos.y -= clickBounds.size.y * 0.5f;
		// Converted through the slot's parent because pos is in that parent's local space.
		Vector3 worldPos = objClick.transform.parent.TransformPoint(pos);
		// Keeps the tip's own depth instead of the slot's.
		worldPos.z = gameObject.transform.position.z;	// 为了显示效果
		gameObject.transform.position = worldPos;
		gameObject.SetActiveRecursively(true);
	}
}
