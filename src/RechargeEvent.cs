/*
 * UI event handlers for the recharge screen. Each forwards to RechargeSystem or the dynamic UI
 * manager, and mInfo and ListSelectIndex must be set before OnCheck or OnUserRecharge read them.
 */
using UnityEngine;

public class RechargeEvent : MonoBehaviour
{
    public ZenmeTec.TransactionInfo mInfo;
    /// <summary>
    /// Starts at -1, which reaches Click unchanged if nothing has been selected.
    /// </summary>
    public int ListSelectIndex = -1;

    void OnClose()
    {
        RechargeSystem.Instance.CloseRechargeUI();
    }

    void OnWebRecharge()
    {
    }

    void OnUserRecharge()
    {
        RechargeSystem.Instance.Click(ListSelectIndex);
    }

    void OnClickRecrod()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.RechargeRecord, GUIBase.EUIShowType.PopMain);
    }


    void OnCheck()
    {//充值状态确认
        RechargeSystem.Instance.Check(mInfo);
    }
    void OnCloseRecord()
    {//关闭充值记录界面
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.RechargeRecord);
    }
}
