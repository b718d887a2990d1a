/*
 * Sets up the couple-level window when its UI loads. It finds the two header labels and the list
 * panel, shows the level name and raw value for the current lover's LoveVal, and then fills the
 * level list.
 */
using UnityEngine;

public class GUIWeddingAgeList : GUIBase
{
    //等级的文字标签
    private UILabel txtAge = null;
    private UILabel txtVal = null;
    //等级面板
    private WeddingAgeListPanel weddingAgeListPanel = null;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }
        txtAge = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/TopInformation/Info1/Label");
        txtVal = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/TopInformation/Info2/Label");
        weddingAgeListPanel = NGUITools.FindChildComponent<WeddingAgeListPanel>(m_UIObject, "Main/WeddingAgePanel");
        ZenmeTec.CloseFriendInfo relation = LoverLogicMain.Instance.MyLoverInfo;
        // Without lover info, the labels keep their template text and the level list is never
        // filled.
        if (null == relation)
        {
            return;
        }
        // The header name comes from the level that GetSpouseExpByVal matches to the current
        // value. If no level is found, only the number is shown.
        SpouseExp exp = GlobalScriptInstanceMgr.Instance._DataLoader.GetSpouseExpByVal(relation.LoveVal);
        if (null != exp && null != txtAge)
        {
            txtAge.text = exp.Name;
        }
        if (null != txtVal)
        {
            txtVal.text = relation.LoveVal.ToString();
        }

        if (null != weddingAgeListPanel)
        {
            weddingAgeListPanel.RefreshList();
        }
    }

    public override void OnDestroyUI()
    {
        
    }

    public override void OnFocus(object obj)
    {
    }
}
