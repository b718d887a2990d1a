/*
 * Recharge activity button handlers that forward to RechargeActiveMgr. In offline play, opening
 * the UI is refused with a tip.
 */
using UnityEngine;

public class RechargeActiveEvent : MonoBehaviour
{
	/// <summary>
	/// Index passed to OnRecieveClick, set per button instance.
	/// </summary>
	public byte nIndex;
	/// <summary>
	/// Tab this button selects; it stays EActiveTitle_Max until set.
	/// </summary>
	public ActiveTitle EActiveTitle = ActiveTitle.EActiveTitle_Max;
	public void OnClickTab()
	{
		RechargeActiveMgr.Instance.OnClickTab(EActiveTitle);
	}

	public void OpenActiveRechargeUI()
	{
		if (OfflinePlay.Offline)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
			return;
		}
		RechargeActiveMgr.Instance.OpenActiveRechargeUI();
	}

	public void CloseUI()
	{
		RechargeActiveMgr.Instance.CloseUI();
	}

	public void OnRecieveClick()
	{
		RechargeActiveMgr.Instance.OnRecieveClick(nIndex);
	}
}
