/*
 * Displays one donor's entry, a player info block plus Ib and Coupon totals, and remembers across
 * all instances which entry was clicked last.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Present/PresentSendInfoSummary")]
public class PresentSendInfoSummary : MonoBehaviour
{
	/// <summary>
	/// Shared by every instance; OnClick sets it, so only the most recent click is kept.
	/// </summary>
	private static PresentSendInfoSummary lastSelectedSummary = null;
	public static Donate LastSelectDonateInfo
	{
		get
		{
			// Unity's overloaded comparison also treats a destroyed row as null, so this yields
			// null when nothing was clicked or the clicked row is gone.
			return null == lastSelectedSummary ? null: lastSelectedSummary.presentInfo;
		}
	}
	
	Donate presentInfo;
	PlayerBaseInfoSummay	playerBaseInfoSummay;
	UILabel	txtTotalDiamondValue;
	UILabel	txtTotalTicketValue;
	
	public Donate PresentInfo
	{
		get
		{
			return presentInfo;
		}
	}
	
	public void SetPresentInfo(Donate info)
	{
		presentInfo = info;
		playerBaseInfoSummay.SetBaseInfo(info.CharId, info.Name, info.Sex, info.HeadIconId);
		txtTotalDiamondValue.text = info.Ib.ToString();
		txtTotalTicketValue.text = info.Coupon.ToString();
	}
	
	// Use this for initialization
	void Awake ()
	{
		playerBaseInfoSummay = NGUITools.FindChildComponent<PlayerBaseInfoSummay>(gameObject,"MyInfo");
		txtTotalDiamondValue = NGUITools.FindChildComponent<UILabel>(gameObject,"TotalPrice/MoneyArea/GoldCoin/Label");
		txtTotalTicketValue = NGUITools.FindChildComponent<UILabel>(gameObject,"TotalPrice/MoneyArea/Ticket/Label");
	}
	
	private void OnClick()
	{
		lastSelectedSummary = this;
	}
}
