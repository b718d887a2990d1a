/*
 * Captures the text typed into a password field: init hooks the input's focus callback, and when
 * the field loses focus its text is stored in InputPasswordMgr.Instance.Password.
 */
using UnityEngine;

public class GUIPasswordInput : GUIBase
{
    UIInput        		        m_input = null;
    
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        GameObject obj = null;

        obj = GameObject.Find(m_strUIRoot + "/Main/Input");
        if (null != obj)
        {
            m_input = obj.GetComponent<UIInput>();
            if (null != m_input)
            {
                m_input.onFocus = OnFocus;
            }
        }
    }
    public override void OnDestroyUI()
    {
    }

    public override void OnFocus(object obj)
    {

    }
    //焦点时间
    void OnFocus(bool bIsSelect, string str)
    {
        if (!bIsSelect)
        {
            InputPasswordMgr.Instance.Password = str;
        }
    }
}
