using UnityEngine;

/// <summary>
/// Vm ip btn lst event.
/// </summary>
public class VMIPBtnLstEvent : MonoBehaviour 
{
    public EVMIP_PAGE_TYPE Lvl1;
    public EVMIP_CHILDPAGE_TYPE Lvl2;

    void OnClick()
    {
        VMIPMgr.Instance.SwitchPage(Lvl1, Lvl2);
    }
}
