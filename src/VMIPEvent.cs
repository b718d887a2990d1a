/*
 * A Unity component whose handlers pass UI actions on to VMIPMgr and RechargeSystem: opening the
 * VMIP UI, opening or closing an award bag, claiming a prize, and opening recharge. Type and Param
 * are set from outside and identify which bag or prize is meant. The level buttons step the open
 * page's SelLvl directly.
 */
using UnityEngine;

/// <summary>
/// Vm ip event.
/// </summary>
public class VMIPEvent : MonoBehaviour 
{
    public EVMIP_AWARDBAG_TYPE Type;
    int m_iParam;

    void Open()
    {
        VMIPMgr.Instance.OpenVMIPUI(EVMIP_PAGE_TYPE.VMIP, EVMIP_CHILDPAGE_TYPE.MAX);
    }

    void OnPrevVipLv()
    {
        // Does nothing when the VMIP UI or its page has not been created yet, and applies no
        // bounds to SelLvl itself.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI == null ||
            GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage == null) return;
        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage.SelLvl--;
    }

    void OnNextVipLv()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI == null ||
            GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage == null) return;
        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage.SelLvl++;
    }

    public int Param
    {
        get { return this.m_iParam; }
        set { this.m_iParam = value; }
    }

    void OpenAwardBag()
    {
        VMIPMgr.Instance.OpenAwardBag(this.Type, this.Param);
    }

    void CloseAwardBag()
    {
        VMIPMgr.Instance.CloseAwardBag();
    }

    void GetAward()
    {
        VMIPMgr.Instance.GetPrize(this.Type, this.Param);
    }

    void OpenRechargeUI()
    {
        RechargeSystem.Instance.OpenRechargeUI();
    }
}
