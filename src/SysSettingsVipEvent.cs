/*
 * A Unity component that stores a VIP resource ID and style; OnSelRes passes only the ID to
 * VMIPMgr to select that resource.
 */
using UnityEngine;

/// <summary>
/// sys settings vip event.
/// </summary>
public class SysSettingsVipEvent : MonoBehaviour 
{
    int m_iId;
    EVipResStyle m_eStyle;

    public int ID
    {
        get { return this.m_iId; }
        set { this.m_iId = value; }
    }

    public EVipResStyle Style
    {
        get { return this.m_eStyle; }
        set { this.m_eStyle = value; }
    }

    void OnSelRes()
    {
        VMIPMgr.Instance.SelectVipRes(this.ID);
    }
}
